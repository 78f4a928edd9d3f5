/*
 * A print-tree node for the comparative values report that keeps the data provider, model manager,
 * visual options and report type it was built with. SetSettingsString turns the options into a
 * one-line summary in FSettingsString. It runs at construction and again after the settings dialog
 * returns true. Print copies the node's draft flag into the options before calling the report, and
 * Destroy frees the options object.
 */
namespace KeyRatioPrintTreeUnit
{
  using Borland.Delphi;
  using Borland.Vcl;
  using Borland.Vcl.Units;
  using DataProviderInterfaceUnit;
  using MvModelUnit;
  using KeyRatioPrintSettingsDetailedDlgUnit;
  using KeyRatioReportsUnit;
  using KeyRatioUtilityClassesUnit;
  using KeyRatioEngineModelUnit;
  using KeyRatioComparativeValuesReportsSettingsDlgUnit;
  using PrintTreeUnit;
  using KeyRatioResourceStrings.Units;

  [TUnitNameAttribute("KeyRatioPrintTreeUnit")]
  public partial class TComparativeValuesPrintTree : TPrintNode
  {
    #region Static code
    static TComparativeValuesPrintTree()
    {
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(KeyRatioPrintTreeUnit.Units.KeyRatioPrintTreeUnit).TypeHandle);
    }

    [TMethodAttribute(4)]
    public static object GetTreeNode(TComparativeValuesPrintTree.TMetaClass Self, IDataProvider aDataProvider, TKeyRatioVisualOptions aKeyRatioFrameOptions, TModelManager aModelManager, TKeyRatioReportType aKeyRatioReportType)
    {
      // The options object passed in becomes owned by the node, which frees it in Destroy, so the
      // caller must not free or reuse it afterwards.
      return new TComparativeValuesPrintTree(aDataProvider, aKeyRatioFrameOptions.ReportName, aKeyRatioFrameOptions, aModelManager, aKeyRatioReportType, 0);
    }
    #endregion

    #region Fields
    internal IDataProvider FDataProvider;
    internal TModelManager FModelManager;
    internal TKeyRatioVisualOptions FKeyRatioVisualOptions;
    internal TKeyRatioReportType FKeyRatioReportType;
    #endregion

    #region Methods
    internal void SetSettingsString()
    {
      TKeyRatioEngineModel lKeyRatioModel;
      // The cast assumes the manager's current model is a TKeyRatioEngineModel; any other model
      // type throws InvalidCastException.
      lKeyRatioModel = (TKeyRatioEngineModel)FModelManager.Model;
      FSettingsString = "";
      // Only the detailed report names a comparative year. Every report type then gets the
      // financial year and the type of comparative values, joined by ", " and ending with ".".
      if (FKeyRatioReportType == TKeyRatioReportType.krtDetailed)
      {
        FSettingsString = KeyRatioResourceStrings.rsComparativeValuesYear + ": " + SysUtils.IntToStr(FKeyRatioVisualOptions.ComparativeYear) + ", ";
      }

      FSettingsString = FSettingsString + KeyRatioResourceStrings.rsFinancialYear + ": " + SysUtils.IntToStr(FKeyRatioVisualOptions.CompareToKeyRatioYear) + ", " + KeyRatioResourceStrings.rsTypeOfComparativeValues + ": " + lKeyRatioModel.ComparativeFiles.TypeOfComparativeValuesToStr(FKeyRatioVisualOptions.ComparativeType) + ".";
    }

    public TComparativeValuesPrintTree(IDataProvider aDataProvider, string aCaption, TKeyRatioVisualOptions aKeyRatioFrameOptions, TModelManager aModelManager, TKeyRatioReportType aKeyRatioReportType, [System.Runtime.InteropServices.DefaultParameterValue(0)] int NoOfPrintOuts) : 
        base(aCaption, false, NoOfPrintOuts, TReportGeneratorPrintTreeGroupManager.GroupId())
    {
      FDataProvider = aDataProvider;
      FModelManager = aModelManager;
      FKeyRatioVisualOptions = aKeyRatioFrameOptions;
      FKeyRatioReportType = aKeyRatioReportType;
      // Called last because it reads the option and report-type fields just assigned.
      SetSettingsString();
    }

    public override void Destroy()
    {
      // Disposed_ keeps a second Destroy from freeing the options twice.
      if (!Disposed_)
      {
        FKeyRatioVisualOptions.Free();
        base.Destroy();
        Disposed_ = true;
      }
    }

    public override void Print(bool aPreview)
    {
      base.Print(aPreview);

      if (NumberOfPrintOuts > 0)
      {
        // Copied on each print so the report sees the draft setting that is current at that
        // moment.
        FKeyRatioVisualOptions.IsDraft = IsDraft;
        TKeyRatioComparativeValuesReport.Print(FDataProvider, FModelManager, FKeyRatioVisualOptions, FKeyRatioReportType, "", aPreview, NumberOfPrintOuts);
      }
    }

    public override bool HasSettingsDialog()
    {
      return true;
    }

    public override bool OpenSettingsDialog()
    {
      bool result;
      TAddress lAddress;
      TKeyRatioEngineModel lKeyRatioEngineModel;
      lAddress = new TAddress("", "key-ratio-engine");
      // Unlike SetSettingsString, which reads FModelManager.Model, the dialog gets the engine
      // model looked up by address.
      lKeyRatioEngineModel = (TKeyRatioEngineModel)FModelManager.GetModelWithAddress(lAddress);
      result = TComparativeValuesReportSettingsForm.ShowDlg(TComparativeValuesReportSettingsForm.TMetaClass.Instance, FKeyRatioVisualOptions, lKeyRatioEngineModel, FKeyRatioReportType, false, true);
      if (result)
      {
        SetSettingsString();
      }

      return result;
    }
    #endregion
  }
}
