/*
 * Asks whether a missing account id should be added or the company chart of accounts used, and
 * returns the answer. ShowDlg formats the id into the label caption, shows the form modally, maps
 * ModalResult onto TChooseOrAddAccountButtonSelected and frees the form. The key handler and Help
 * button share one help topic.
 */
namespace ChooseOrAddAccountFormUnit {
using Borland.Vcl;
using Borland.Vcl.Units;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using HelpSystemUnit;
using ChooseOrAddAccountFormUnit.Units;
using System.ComponentModel;
using Borland.Delphi;

[TUnitNameAttribute(@"ChooseOrAddAccountFormUnit")]
public class TChooseOrAddAccountForm : TForm
{
    public TLabel AccountWasNotFoundLabel;
    public TLabel QuestionLabel;
    public TButton CompanyChartOfAccountsButton;
    public TButton YesButton;
    public TButton NoButton;
    public TButton HelpButton;
    /// <summary>
    /// Key code 112 with an empty shift state routes to HelpButtonClick; other keys pass through.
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
        THelpSystem.ShowHelp(@"ChooseOrAddAccount_DLG");
    }
    public static TChooseOrAddAccountButtonSelected ShowDlg(string aAccountId)
    {
        TChooseOrAddAccountButtonSelected Result;
        TChooseOrAddAccountForm Form = new TChooseOrAddAccountForm(null);
        try
        {
            // The designed caption acts as a format string, with the account id as its only
            // argument.
            Form.AccountWasNotFoundLabel.Caption = SysUtils.Format(Form.AccountWasNotFoundLabel.Caption, new object[]{
            aAccountId});
            Form.ShowModal();
            // Both mrCancel and mrNo count as No, mrOk picks the company chart, and any other
            // result, such as mrYes, counts as Yes.
            if (Form.ModalResult == TModalResult.mrCancel || Form.ModalResult == TModalResult.mrNo)
            {
                Result = TChooseOrAddAccountButtonSelected.coaabsNo;
            }
            else if (Form.ModalResult == TModalResult.mrOk)
            {
                Result = TChooseOrAddAccountButtonSelected.coaabsCompanyChartOfAccounts;
            }
            else
            {
                Result = TChooseOrAddAccountButtonSelected.coaabsYes;
            }
        }
        finally
        {
            // Freed in finally even if ShowModal throws; Result is already set by then.
            Form.Free();
        }
        return Result;
    }

    static TChooseOrAddAccountForm()
    {
        RuntimeHelpers.RunClassConstructor(typeof(global::ChooseOrAddAccountFormUnit.Units.ChooseOrAddAccountFormUnit)
        .TypeHandle);
    }
    public TChooseOrAddAccountForm(System.ComponentModel.Component AOwner) : base(AOwner)
    {
    }
    
    [TIdentifierAttribute(@"CreateNew")]
    public TChooseOrAddAccountForm(System.ComponentModel.Component AOwner,
    [DefaultParameterValue(0), Optional]
    int Dummy, 
    [In, Optional, DefaultParameterValue(TCustomForm.__n0be0df517a220723ab663310.None)]
    TCustomForm.__n0be0df517a220723ab663310 Signature) : base(AOwner, Dummy, 
    Signature)
    {
    }
}
}
