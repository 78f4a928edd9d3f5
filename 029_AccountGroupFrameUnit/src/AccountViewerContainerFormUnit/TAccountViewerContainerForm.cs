/*
 * Opens a modal window showing account data for one financial year. ShowDialog creates the form
 * without an owner, fills it with a TAccountViewerContainer, configures the container, shows the
 * form modally and frees it afterwards. The container is passed the form as its owner and made its
 * child, so it goes away with the form.
 */
namespace AccountViewerContainerFormUnit {
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using AccountsManagerInterfaceUnit;
using Borland.Delphi;
using AccountGroupFrameUnit;
using AccountViewerContainerUnit;
using Borland.Vcl.Units;
using Borland.Vcl;
using AccountViewerContainerFormUnit.Units;
using System.ComponentModel;

[TUnitNameAttribute(@"AccountViewerContainerFormUnit")]
public class TAccountViewerContainerForm : TForm
{
    public static void ShowDialog(IAccountsManager AccountsManager, int FinancialYearUniqueId,
    [In]
    string AccountIdList,
    [DefaultParameterValue(false), Optional]
    bool AllAccounts,
    [DefaultParameterValue(TAccountGroupColumns.agcFinancialYearDebitCredit), Optional]
    TAccountGroupColumns ShowColumnData,
    [DefaultParameterValue(true), Optional]
    bool UseAccountGroup)
    {
        TAccountViewerContainer AVC;
        TAccountViewerContainerForm AccountViewer = new TAccountViewerContainerForm(null);
        try
        {
            // The manager and year are assigned before accounts are added; the column and grouping
            // options are set afterwards.
            AVC = new TAccountViewerContainer(AccountViewer);
            AVC.Parent = AccountViewer;
            AVC.Align = TAlign.alClient;
            AVC.AccountsManager = AccountsManager;
            AVC.FinancialYearUniqueId = FinancialYearUniqueId;
            // When AllAccounts is true, AccountIdList is ignored.
            if (AllAccounts)
            {
                AVC.AddAllAccounts();
            }
            else
            {
                AVC.AddAccountIdList(AccountIdList);
            }
            AVC.ShowColumnData = ShowColumnData;
            AVC.UseAccountGroup = UseAccountGroup;
            AccountViewer.ShowModal();
        }
        finally
        {
            // Freed in finally, so the form is released even if configuration or ShowModal throws.
            AccountViewer.Free();
        }
    }

    static TAccountViewerContainerForm()
    {
        RuntimeHelpers.RunClassConstructor(typeof(global::AccountViewerContainerFormUnit.Units.AccountViewerContainerFormUnit)
        .TypeHandle);
    }
    public TAccountViewerContainerForm(System.ComponentModel.Component AOwner) : base(AOwner)
    {
    }
    
    /// <summary>
    /// Forwards Dummy and Signature unchanged to the matching base constructor.
    /// </summary>
    [TIdentifierAttribute(@"CreateNew")]
    public TAccountViewerContainerForm(System.ComponentModel.Component AOwner,
    [DefaultParameterValue(0), Optional]
    int Dummy, 
    [In, Optional, DefaultParameterValue(TCustomForm.__n0be0df517a220723ab663310.None)]
    TCustomForm.__n0be0df517a220723ab663310 Signature) : base(AOwner, Dummy, 
    Signature)
    {
    }
}
}
