/*
 * A print-tree node that stands for one key ratio report. It holds the data provider, model
 * manager, visual options, report type and an optional action, and keeps FSettingsString as a
 * one-line summary of the current options. Print hands the stored objects to TKeyRatioReport.Print
 * when there is at least one printout. OpenSettingsDialog lets the user edit the options through
 * TKeyRatioReportOptionForm; on OK it rebuilds the summary and saves the options. The node owns
 * the options object and frees it in Destroy. GetTreeNode is a factory that uses the options'
 * ReportName as the caption.
 */
using Borland.Delphi;
using System.Runtime.InteropServices;
using Borland.Vcl;
using ReportGeneratorManagerUnit;
using Borland.Vcl.Units;
using ReportTypesUnit;
using MemoTextSplitUnit;
using CYVEVIASettingsUnit;
using System.ComponentModel;
using KeyRatioReportsUnit;
using KeyRatioReportOptionFormUnit;

namespace KeyRatioPrintTreeUnit
{
  [TUnitNameAttribute("KeyRatioPrintTreeUnit")]
  public partial class TKeyRatioPrintTree : PrintTreeUnit.TPrintNode
  {
    internal DataProviderInterfaceUnit.IDataProvider FDataProvider;
    internal MvModelUnit.TModelManager FModelManager;
    internal KeyRatioUtilityClassesUnit.TKeyRatioVisualOptions FKeyRatioVisualOptions;
    internal KeyRatioUtilityClassesUnit.TKeyRatioReportType FKeyRatioReportType;
    internal Borland.Vcl.TAction FAction;
    
    /// <summary>
    /// Builds the summary in three steps: the row-scope text (selected rows or all rows), then the
    /// optional no-empty-rows clause, then the page orientation.
    /// </summary>
    internal void SetSettingsString()
    {
      if (FKeyRatioVisualOptions.PrintOnlySelectedRows)
      {
        FSettingsString = KeyRatioResourceStrings.Units.KeyRatioResourceStrings.rsSelectedRprtSettingsDlg;
      }
      else
      {
        FSettingsString = KeyRatioResourceStrings.Units.KeyRatioResourceStrings.rsAllRprtSettingsDlg;
      }
      if (FKeyRatioVisualOptions.PrintOnlyRowsWithValue)
      {
        int LastInStringCharacterPosition;
        LastInStringCharacterPosition = (FSettingsString?.Length ?? 0);
        if (((LastInStringCharacterPosition > 0) && (FSettingsString[LastInStringCharacterPosition - 1] != '.')))
        {
          LastInStringCharacterPosition++;
        }
        // The clause is inserted before a trailing period if there is one, and appended otherwise.
        // For example, "Abc." has length 4 and ends in '.', so the insert position is 3 and the
        // result is "Abc, …." with the period kept last. "Abc" has length 3 and no period, so the
        // position becomes 4, the insert goes at 3, which is the end. An empty string gives
        // Max(-1, 0) = 0.
        FSettingsString = (FSettingsString ?? "").Insert(System.Math.Max(LastInStringCharacterPosition - 1, 0), (", " + KeyRatioResourceStrings.Units.KeyRatioResourceStrings.rsNoEmptyRowsStr));
      }
      // The orientation text is always appended after a space, outside any trailing period.
      if (FKeyRatioVisualOptions.PortraitPage)
      {
        FSettingsString = (FSettingsString + " " + KeyRatioResourceStrings.Units.KeyRatioResourceStrings.rsPortraitPage);
      }
      else
      {
        FSettingsString = (FSettingsString + " " + KeyRatioResourceStrings.Units.KeyRatioResourceStrings.rsLandscapePage);
      }
    }

    public TKeyRatioPrintTree(DataProviderInterfaceUnit.IDataProvider aDataProvider, string aCaption, KeyRatioUtilityClassesUnit.TKeyRatioVisualOptions aKeyRatioFrameOptions, MvModelUnit.TModelManager aModelManager, KeyRatioUtilityClassesUnit.TKeyRatioReportType aKeyRatioReportType, [DefaultParameterValue(0)] int NoOfPrintOuts, [DefaultParameterValue(null)] Borland.Vcl.TAction aAction) : base(aCaption, false, NoOfPrintOuts, PrintTreeUnit.TReportGeneratorPrintTreeGroupManager.__nded81777d464d628d8941b4b.__nb235c1e93c71e7796b98d39c.GroupId())
    {
      FDataProvider = aDataProvider;
      FModelManager = aModelManager;
      FKeyRatioVisualOptions = aKeyRatioFrameOptions;
      FKeyRatioReportType = aKeyRatioReportType;
      FAction = aAction;
      // Called here so that the summary is valid as soon as the node exists.
      SetSettingsString();
    }
    
    public override void Destroy()
    {
      // The Disposed_ flag makes a repeated Destroy a no-op, so the options object is freed at
      // most once.
      if (!Disposed_)
      {
        // The options object passed to the constructor is owned by this node from then on. Callers
        // must not free it themselves or use it after the node is destroyed.
        FKeyRatioVisualOptions.Free();
        base.Destroy();
        Disposed_ = true;
      }
      
    }

    public override void Print(bool aPreview)
    {
      // base.Print always runs first. The key ratio report itself runs only when NumberOfPrintOuts
      // is above zero, and this holds for preview as well.
      base.Print(aPreview);
      if (NumberOfPrintOuts > 0)
      {
        // IsDraft is copied onto the options before printing so that the report sees the node's
        // current draft state.
        FKeyRatioVisualOptions.IsDraft = IsDraft;
        KeyRatioReportsUnit.TKeyRatioReport.Print(FDataProvider, FModelManager, FKeyRatioVisualOptions, FKeyRatioReportType, "", aPreview, NumberOfPrintOuts);
      }
    }

    public override bool HasSettingsDialog()
    {
      return true;
    }

    public override bool OpenSettingsDialog()
    {
      bool Result;
      // Passing false for UseRegistrySetting makes the dialog load and store only the options
      // object, and this overload also hides the Detailed choice.
      Result = KeyRatioReportOptionFormUnit.TKeyRatioReportOptionForm.Execute(FKeyRatioVisualOptions, false);
      if (Result)
      {
        // The summary is rebuilt before saving so that it matches the saved options. On Cancel
        // neither step runs.
        SetSettingsString();
        FKeyRatioVisualOptions.Save();
      }
      return Result;
    }

    [TMethodAttribute(4)]
    public static System.Object GetTreeNode(MetaClass Self, DataProviderInterfaceUnit.IDataProvider aDataProvider, KeyRatioUtilityClassesUnit.TKeyRatioVisualOptions aKeyRatioFrameOptions, MvModelUnit.TModelManager aModelManager, KeyRatioUtilityClassesUnit.TKeyRatioReportType aKeyRatioReportType, [DefaultParameterValue(null)] Borland.Vcl.TAction aAction)
    {
      System.Object Result;
      // The node starts with zero printouts, so Print produces no report until NumberOfPrintOuts
      // is raised.
      Result = new KeyRatioPrintTreeUnit.TKeyRatioPrintTree(aDataProvider, aKeyRatioFrameOptions.ReportName, aKeyRatioFrameOptions, aModelManager, aKeyRatioReportType, 0, aAction);
      return Result;
    }
    
    /// <summary>
    /// Returns the action given at construction, or null when none was passed. It is hidden from
    /// the designer.
    /// </summary>
    [Browsable(false)]
    public Borland.Vcl.TAction Action
    {
      get {
        return FAction;
      }
    }
  }
  
}
