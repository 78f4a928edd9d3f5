/*
 * Asks the user what to do about an account id that was not found and reports the choice. ShowDlg
 * inserts the id into the label caption, shows the form modally, maps its ModalResult onto
 * TChooseOrAddAccountButtonSelected2 and frees the form. FormKeyDown and HelpButtonClick open the
 * same help topic.
 */
namespace ChooseOrAddAccountForm2Unit {
using Borland.Delphi;
using Borland.Vcl;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Borland.Vcl.Units;
using HelpSystemUnit;
using ChooseOrAddAccountForm2Unit.Units;
using System.ComponentModel;

[TUnitNameAttribute(@"ChooseOrAddAccountForm2Unit")]
public class TChooseOrAddAccountForm2 : TForm
{
    public TLabel AccountWasNotFoundLabel;
    public TLabel QuestionLabel;
    public TButton BackgroundChartOfAccountsButton;
    public TButton CompanyChartOfAccountsButton;
    public TButton AddAccountButton;
    public TButton CancelButton;
    public TButton HelpButton;
    /// <summary>
    /// Key code 112 with no shift-state keys held opens help, just as clicking the Help button
    /// does; any other key is left alone.
    /// </summary>
    public void FormKeyDown(object Sender, ref ushort Key, TShiftState Shift)
    {
        if (Key == 112 && Shift == 0)
        {
            HelpButtonClick(Sender);
        }
    }
    
    public void HelpButtonClick(object Sender)
    {
        THelpSystem.ShowHelp(@"ChooseOrAddAccount2_DLG");
    }
    public static TChooseOrAddAccountButtonSelected2 ShowDlg(string aAccountId)
    {
        TChooseOrAddAccountButtonSelected2 Result;
        TChooseOrAddAccountForm2 Form = new TChooseOrAddAccountForm2(null);
        try
        {
            // The label's designed caption is used as a format string, with the account id as its
            // only argument.
            Form.AccountWasNotFoundLabel.Caption = SysUtils.Format(Form.AccountWasNotFoundLabel.Caption, new object[]{
            aAccountId});
            Form.ShowModal();
            // mrCancel gives Cancel, mrRetry the background chart of accounts, and mrOk the
            // company chart; every other result counts as AddAccount.
            if (Form.ModalResult == TModalResult.mrCancel)
            {
                Result = TChooseOrAddAccountButtonSelected2.coaabs2Cancel;
            }
            else if (Form.ModalResult == TModalResult.mrRetry)
            {
                Result = TChooseOrAddAccountButtonSelected2.coaabs2BackgroundChartOfAccounts;
            }
            else if (Form.ModalResult == TModalResult.mrOk)
            {
                Result = TChooseOrAddAccountButtonSelected2.coaabs2CompanyChartOfAccounts;
            }
            else
            {
                Result = TChooseOrAddAccountButtonSelected2.coaabs2AddAccount;
            }
        }
        finally
        {
            // Result is already set when the form is freed; freeing in finally releases the form
            // even if ShowModal throws.
            Form.Free();
        }
        return Result;
    }

    static TChooseOrAddAccountForm2()
    {
        RuntimeHelpers.RunClassConstructor(typeof(global::ChooseOrAddAccountForm2Unit.Units.ChooseOrAddAccountForm2Unit)
        .TypeHandle);
    }
    public TChooseOrAddAccountForm2(System.ComponentModel.Component AOwner) : base(AOwner)
    {
    }
    
    /// <summary>
    /// Forwards the extra Dummy and Signature arguments unchanged to the base constructor.
    /// </summary>
    [TIdentifierAttribute(@"CreateNew")]
    public TChooseOrAddAccountForm2(System.ComponentModel.Component AOwner,
    [DefaultParameterValue(0), Optional]
    int Dummy, 
    [In, Optional, DefaultParameterValue(TCustomForm.__n0be0df517a220723ab663310.None)]
    TCustomForm.__n0be0df517a220723ab663310 Signature) : base(AOwner, Dummy, 
    Signature)
    {
    }
}
}
