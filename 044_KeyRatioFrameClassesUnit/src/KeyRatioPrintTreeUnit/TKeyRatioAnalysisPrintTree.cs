/*
 * A print-tree node for the key ratio analysis report. It holds the same provider, model manager,
 * options and report type as the comparative node, plus an optional TAction exposed read-only
 * through Action. SetSettingsString lists which print options are switched on. It runs in the
 * constructor and after a confirmed settings dialog, which also saves the options. Print passes
 * the draft flag on and calls TKeyRatioReport, and Destroy frees the options object the node was
 * given.
 */
namespace KeyRatioPrintTreeUnit
{
  using System;
  using System.ComponentModel;
  using Borland.Delphi;
  using Borland.Vcl;
  using DataProviderInterfaceUnit;
  using MvModelUnit;
  using KeyRatioPrintSettingsDetailedDlgUnit;
  using KeyRatioReportsUnit;
  using KeyRatioUtilityClassesUnit;
  using KeyRatioEngineModelUnit;
  using KeyRatioComparativeValuesReportsSettingsDlgUnit;
  using PrintTreeUnit;

  [TUnitNameAttribute("KeyRatioPrintTreeUnit")]
  public partial class TKeyRatioAnalysisPrintTree : TPrintNode
  {
    #region Static code
    static TKeyRatioAnalysisPrintTree()
    {
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(KeyRatioPrintTreeUnit.Units.KeyRatioPrintTreeUnit).TypeHandle);
    }

    [TMethodAttribute(4)]
    public static object GetTreeNode(TKeyRatioAnalysisPrintTree.TMetaClass Self, IDataProvider aDataProvider, TKeyRatioVisualOptions aKeyRatioFrameOptions, TModelManager aModelManager, TKeyRatioReportType aKeyRatioReportType, [System.Runtime.InteropServices.DefaultParameterValue(null)] TAction aAction)
    {
      // aAction defaults to null, in which case Action returns null.
      return new TKeyRatioAnalysisPrintTree(aDataProvider, aKeyRatioFrameOptions.ReportName, aKeyRatioFrameOptions, aModelManager, aKeyRatioReportType, 0, aAction);
    }

    /// <summary>
    /// Returns ", " when str already holds text and "" otherwise, so the first item in the list
    /// gets no leading comma.
    /// </summary>
    private static string Separator(string str)
    {
      string result;
      if (!str.Equals(""))
      {
        result = ", ";
      }
      else
      {
        result = "";
      }

      return result;
    }
    #endregion

    #region Fields
    internal IDataProvider FDataProvider;
    internal TModelManager FModelManager;
    internal TKeyRatioVisualOptions FKeyRatioVisualOptions;
    internal TKeyRatioReportType FKeyRatioReportType;
    internal TAction FAction;
    #endregion

    #region Properties
    [Browsable(false)]
    public TAction Action
    {
      get
      {
        return FAction;
      }
    }
    #endregion

    #region Methods
    internal void SetSettingsString()
    {
      // Builds the summary from six flags in a fixed order: term, definition, meaning, comments,
      // our comments, user comments. Example: with term and comments on, the result is rsPrint +
      // rsPrintTerm + ", " + rsPrintComments.
      FSettingsString = "";
      if (FKeyRatioVisualOptions.PrintKeyRatioTermGlobal)
      {
        FSettingsString = KeyRatioPrintTreeUnit.Units.KeyRatioPrintTreeUnit.rsPrintTerm;
      }

      if (FKeyRatioVisualOptions.PrintDefinitionGlobal)
      {
        FSettingsString = FSettingsString + Separator(FSettingsString) + KeyRatioPrintTreeUnit.Units.KeyRatioPrintTreeUnit.rsPrintDefinition;
      }

      if (FKeyRatioVisualOptions.PrintMeaningGlobal)
      {
        FSettingsString = FSettingsString + Separator(FSettingsString) + KeyRatioPrintTreeUnit.Units.KeyRatioPrintTreeUnit.rsPrintMeaning;
      }

      if (FKeyRatioVisualOptions.PrintCommentsGlobal)
      {
        FSettingsString = FSettingsString + Separator(FSettingsString) + KeyRatioPrintTreeUnit.Units.KeyRatioPrintTreeUnit.rsPrintComments;
      }

      if (FKeyRatioVisualOptions.PrintOurCommentsGlobal)
      {
        FSettingsString = FSettingsString + Separator(FSettingsString) + KeyRatioPrintTreeUnit.Units.KeyRatioPrintTreeUnit.rsPrintOurComments;
      }

      if (FKeyRatioVisualOptions.PrintUserCommentsGlobal)
      {
        FSettingsString = FSettingsString + Separator(FSettingsString) + KeyRatioPrintTreeUnit.Units.KeyRatioPrintTreeUnit.rsPrintUserComments;
      }

      // The rsPrint prefix is added only when at least one flag was set, so with every flag off
      // the settings string stays empty.
      if (!FSettingsString.Equals(""))
      {
        FSettingsString = KeyRatioPrintTreeUnit.Units.KeyRatioPrintTreeUnit.rsPrint + FSettingsString;
      }
    }

    public TKeyRatioAnalysisPrintTree(IDataProvider aDataProvider, string aCaption, TKeyRatioVisualOptions aKeyRatioFrameOptions, TModelManager aModelManager, TKeyRatioReportType aKeyRatioReportType, [System.Runtime.InteropServices.DefaultParameterValue(0)] int NoOfPrintOuts, [System.Runtime.InteropServices.DefaultParameterValue(null)] TAction aAction) : 
        base(aCaption, false, NoOfPrintOuts, TReportGeneratorPrintTreeGroupManager.GroupId())
    {
      FDataProvider = aDataProvider;
      FModelManager = aModelManager;
      FKeyRatioVisualOptions = aKeyRatioFrameOptions;
      FKeyRatioReportType = aKeyRatioReportType;
      FAction = aAction;
      // Runs after every field is assigned, since it reads FKeyRatioVisualOptions.
      SetSettingsString();
    }

    public override void Destroy()
    {
      // The options object is owned by the node, and Disposed_ prevents freeing it twice if
      // Destroy is called again.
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
        // Refreshed on each print so the report uses the node's draft setting at that time.
        FKeyRatioVisualOptions.IsDraft = IsDraft;
        TKeyRatioReport.Print(FDataProvider, FModelManager, FKeyRatioVisualOptions, FKeyRatioReportType, "", aPreview, NumberOfPrintOuts);
      }
    }

    public override bool HasSettingsDialog()
    {
      return true;
    }

    public override bool OpenSettingsDialog()
    {
      bool result;
      // On true, the summary is rebuilt from the options and the options are saved; on false,
      // neither step runs. The comparative node, by contrast, never calls Save after its dialog.
      result = TKeyRatioPrintSettingsDetailed.Excecute(TKeyRatioPrintSettingsDetailed.TMetaClass.Instance, FKeyRatioVisualOptions);
      if (result)
      {
        SetSettingsString();
        FKeyRatioVisualOptions.Save();
      }

      return result;
    }
    #endregion
  }
}
