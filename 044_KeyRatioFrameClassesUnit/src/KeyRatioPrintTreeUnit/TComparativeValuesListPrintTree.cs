/*
 * A print-tree node that produces the comparative values list report. GetTreeNode builds it with a
 * resource-string caption. Print hands the stored data provider and model manager to the report
 * after the base node has run.
 */
namespace KeyRatioPrintTreeUnit
{
  using Borland.Delphi;
  using DataProviderInterfaceUnit;
  using MvModelUnit;
  using KeyRatioPrintSettingsDetailedDlgUnit;
  using KeyRatioReportsUnit;
  using KeyRatioResourceStrings.Units;
  using KeyRatioUtilityClassesUnit;
  using KeyRatioEngineModelUnit;
  using KeyRatioComparativeValuesReportsSettingsDlgUnit;
  using PrintTreeUnit;

  [TUnitNameAttribute("KeyRatioPrintTreeUnit")]
  public partial class TComparativeValuesListPrintTree : TPrintNode
  {
    #region Static code
    static TComparativeValuesListPrintTree()
    {
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(KeyRatioPrintTreeUnit.Units.KeyRatioPrintTreeUnit).TypeHandle);
    }

    [TMethodAttribute(4)]
    public static object GetTreeNode(TComparativeValuesListPrintTree.TMetaClass Self, IDataProvider aDataProvider, TModelManager aModelManager)
    {
      return new TComparativeValuesListPrintTree(aDataProvider, KeyRatioResourceStrings.rsComparativeValuesList, aModelManager);
    }
    #endregion

    #region Fields
    internal IDataProvider FDataProvider;
    internal TModelManager FModelManager;
    #endregion

    #region Methods
    /// <summary>
    /// Passes 0 in the position where the other report nodes pass their printout count, so a new
    /// node starts with no printouts.
    /// </summary>
    public TComparativeValuesListPrintTree(IDataProvider aDataProvider, string aCaption, TModelManager aModelManager) : 
        base(aCaption, false, 0, TReportGeneratorPrintTreeGroupManager.GroupId())
    {
      FDataProvider = aDataProvider;
      FModelManager = aModelManager;
    }

    public override void Print(bool aPreview)
    {
      base.Print(aPreview);

      // NumberOfPrintOuts is read after base.Print, and a value of zero or less skips the report
      // entirely.
      if (NumberOfPrintOuts > 0)
      {
        TKeyRatioComparativeValuesListReport.Print(FDataProvider, FModelManager, "", aPreview, NumberOfPrintOuts);
      }
    }
    #endregion
  }
}
