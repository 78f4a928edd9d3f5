/*
 * Starts up the AptaTestReportUnit unit. It forces, in list order, the static constructors of
 * itself and each unit it depends on, then calls InitializeTestReport, whose body is empty. It
 * also declares four resource key strings for the report's message, wait form and report name.
 */
namespace AptaTestReportUnit.Units
{
  #region Unit
  public sealed class AptaTestReportUnit {
    #region Unit Initialization
    static AptaTestReportUnit() {
      System.Type[] usedUnits = new System.Type[] {
        typeof(AptaTestReportUnit),
        typeof(Borland.Delphi.Units.System),
        typeof(AptaTestTypesUnit.Units.AptaTestTypesUnit),
        typeof(AlreVia.Units.AlreVia),
        typeof(ReportTypesUnit.Units.ReportTypesUnit),
        typeof(TaStatementUnit.Units.TaStatementUnit),
        typeof(JournalEntryStatementUnit.Units.JournalEntryStatementUnit),
        typeof(TaBaseReportUnit.Units.TaBaseReportUnit),
        typeof(DataProviderInterfaceUnit.Units.DataProviderInterfaceUnit),
        typeof(AccountIdExpressionUnit.Units.AccountIdExpressionUnit),
        typeof(Borland.Vcl.Units.SysUtils),
        typeof(Borland.Vcl.Units.Math),
        typeof(SortedObjectListUnit.Units.SortedObjectListUnit),
        typeof(TransactionAnalysisTypes.Units.TransactionAnalysisTypes),
        typeof(TaExpressionUnit.Units.TaExpressionUnit),
        typeof(WaitFormUnit.Units.WaitFormUnit),
        typeof(SuperAccountIdExpressionUnit.Units.SuperAccountIdExpressionUnit),
        typeof(Borland.Vcl.Units.ComCtrls),
        typeof(Borland.Vcl.Units.Forms),
        typeof(Borland.Vcl.Units.Controls),
        typeof(Borland.Vcl.Units.StdCtrls),
        typeof(LedgerEntryRelationshipExpressionUnit.Units.LedgerEntryRelationshipExpressionUnit),
        typeof(JournalIdExpressionUnit.Units.JournalIdExpressionUnit),
        typeof(DateExpressionUnit.Units.DateExpressionUnit),
        typeof(AmountExpressionUnit.Units.AmountExpressionUnit),
        typeof(RendableReportUnit.Units.RendableReportUnit)
      };
      // The runtime skips a unit already initialised. The entry for this type itself returns at
      // once, because its class constructor is the one running.
      foreach (System.Type unit in usedUnits)
        System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(unit.TypeHandle);
      InitializeTestReport();
    }
    public static void InitializeTestReport() {
    }
    #endregion
    #region Local Types
    /// <summary>
    /// Holds one TAptaTestReport reference inside a class instance.
    /// </summary>
    private class ReportHolder {
      public TAptaTestReport TAptaTestReport;
    }
    #endregion
    #region Resource strings
    /// <summary>
    /// Each value is a key built from the unit name, a colon and the constant's own name, e.g.
    /// "AptaTestReportUnit:AllJournalEntriesAreOk", rather than the text shown to users; the
    /// attribute marks it as such a key.
    /// </summary>
    [Borland.Delphi.TResourceKeyString]
    public const string AllJournalEntriesAreOk = "AptaTestReportUnit:AllJournalEntriesAreOk";
    [Borland.Delphi.TResourceKeyString]
    public const string WaitFormCaption = "AptaTestReportUnit:WaitFormCaption";
    [Borland.Delphi.TResourceKeyString]
    public const string WaitFormMessage = "AptaTestReportUnit:WaitFormMessage";
    [Borland.Delphi.TResourceKeyString]
    public const string CyveviaReportName = "AptaTestReportUnit:CyveviaReportName";
    #endregion
  }
  #endregion
}
