/*
 * Starts up the AptaTestQueryFormUnit unit. Its static constructor forces, in list order, the
 * static constructors of every unit type it depends on, then calls InitializeTestQueryForm. The
 * unit also holds fixed Swedish captions: account choices tied to two chart-of-accounts versions,
 * and an amount override read from a field.
 */
namespace AptaTestQueryFormUnit.Units
{
  #region Unit
  public sealed class AptaTestQueryFormUnit {
    #region Unit Initialization
    static AptaTestQueryFormUnit() {
      // The array starts with this type itself. Asking the runtime to run a class constructor that
      // the current thread is already running returns at once, so that entry does not recurse.
      System.Type[] usedUnits = new System.Type[] {
        typeof(AptaTestQueryFormUnit),
        typeof(Borland.Delphi.Units.System),
        typeof(Borland.Vcl.Units.Windows),
        typeof(Borland.Vcl.Units.Messages),
        typeof(Borland.Vcl.Units.SysUtils),
        typeof(Borland.Vcl.Units.Variants),
        typeof(Borland.Vcl.Units.Classes),
        typeof(Borland.Vcl.Units.Graphics),
        typeof(Borland.Vcl.Units.Controls),
        typeof(Borland.Vcl.Units.Forms),
        typeof(Borland.Vcl.Units.Dialogs),
        typeof(Borland.Vcl.Units.StdCtrls),
        typeof(AptaTestTypesUnit.Units.AptaTestTypesUnit),
        typeof(Borland.Vcl.Units.Buttons),
        typeof(AmountExpressionUnit.Units.AmountExpressionUnit),
        typeof(DataProviderInterfaceUnit.Units.DataProviderInterfaceUnit),
        typeof(JournalIdFormUnit.Units.JournalIdFormUnit),
        typeof(TaQueryManagerUnit.Units.TaQueryManagerUnit),
        typeof(PelviZo.Units.PelviZo),
        typeof(AccountsFrameUnit.Units.AccountsFrameUnit),
        typeof(Borland.Vcl.Units.ExtCtrls),
        typeof(AccountIdExpressionUnit.Units.AccountIdExpressionUnit),
        typeof(HelpSystemUnit.Units.HelpSystemUnit),
        typeof(SuperAccountIdExpressionUnit.Units.SuperAccountIdExpressionUnit),
        typeof(AmountOptionFormUnit.Units.AmountOptionFormUnit),
        typeof(AccountIdFormUnit.Units.AccountIdFormUnit),
        typeof(TaExpressionUnit.Units.TaExpressionUnit),
        typeof(AptaSelectionQueryFormUnit.Units.AptaSelectionQueryFormUnit),
        typeof(CYVEVIAMessagesUnit.Units.CYVEVIAMessagesUnit),
        typeof(AptaQueryManagerStringsUnit.Units.AptaQueryManagerStringsUnit),
        typeof(AccountsManagerInterfaceUnit.Units.AccountsManagerInterfaceUnit),
        typeof(TaQueryConstantsNotLocalizableUnit.Units.TaQueryConstantsNotLocalizableUnit),
        typeof(TransactionAnalysisStrings.Units.TransactionAnalysisStrings),
        typeof(TaQueryMiscellaneousRoutinesUnit.Units.TaQueryMiscellaneousRoutinesUnit),
        typeof(IxreVo.Units.IxreVo),
        typeof(TaStatementUnit.Units.TaStatementUnit)
      };
      // Order matters when one unit's static setup reads another's: units listed earlier are
      // initialised first, and a unit already initialised is not run again.
      foreach (System.Type unit in usedUnits)
        System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(unit.TypeHandle);
      InitializeTestQueryForm();
    }
    public static void InitializeTestQueryForm() {
    }
    #endregion
    #region Local Types
    private class FormHolder {
      public TAptaTestQueryForm TAptaTestQueryForm;
    }
    #endregion
    #region Constants
    /// <summary>
    /// These are const, so code in other assemblies copies the text in at build time and sees a
    /// change only after it is rebuilt.
    /// </summary>
    public const string cBaseAccountsNewCOATText = "Grundkonto (BAS 20XX)";
    public const string cBaseAccountsOldCOATText = "Grundkonto (BAS 96)";
    public const string cContraAccountsNewCOATText = "Motkonto (BAS 20XX)";
    public const string cContraAccountsOldCOATText = "Motkonto (BAS 96)";
    public const string cOverrideAmountFromFieldCaption = "Värde från fält på Väsentlighetstal";
    #endregion
  }
  #endregion
}
