// ReFileImportFormUnit (001): the import manager's constructor (the base's accounts and financial-years managers) and the
// import manager's class reference under the name (TRe.Files) that the form passes to StripOrgNo.
namespace ReFileImportFormUnit
{
  partial class TReFileImportManager
  {
    public TReFileImportManager(AccountsManagerInterfaceUnit.IAccountsManager AAccountsManager, FinancialYearsManagerUnit.TFinancialYearsManager AFinancialYearsManager) : base(AAccountsManager, AFinancialYearsManager) { }
    public static class TRe { public static readonly RenviMex.MetaTCyveviaImportManager Files = new RenviMex.MetaTCyveviaImportManager(); }
  }
}
namespace RenviMex
{
  // The import manager instance passed as StripOrgNo's Self (ImportCompleted); Self is not used.
  partial class TCyveviaImportManager { public static string StripOrgNo(TCyveviaImportManager Self, string OrgNo) => StripOrgNo((MetaTCyveviaImportManager)null, OrgNo); }
}
