using Borland.Delphi;
using Borland.Vcl;
using ReportTypesUnit;
using Controls;
using Forms;
using Classes;
using SysUtils;
using Graphics;
using Windows;
using Dialogs;
using Buttons;
using Menus;
using MVMotherModelUnit;
using KeyRatioDataStoreUnit;
using KeyRatioEngineUnit;
using KeyRatioEngineModelUnit;
using KeyRatioSettingsDlgUnit;
using KeyRatioUtilityClassesUnit;
using KeyRatioPrintSettingsDlgUnit;
using FormFileUtilities;
using CYVEVIASettingsUnit;
using KeyRatioReportsUnit;
using KeyRatioUnitVCLFormsUnit;
using KeyRatioUnit;
using KeyRatioResourceStrings;
using MvGridRBSetttingsManagerUnit;
using DynamicCaptionUnit;
using Math;
using UserSettings;
using System.Runtime.InteropServices;
using Borland.Vcl.Units;
using VersionInfoUnit;
using Textbearbeitung;
using Borland.Vcl.Samples.Spin;
using AddressManagerUnit;
using AdjustableListsManagerUnit;
using AdjListFormHandlerUnit;
using AdjustableListsFormUnit;
using AdjustableListsItemUnit;
using AdjListOrPankTrResourceStrings;
using AddressRowUnit;
using AddressRowVCLUnit;
using APPCONST;
using AssetAccountUnit;
using AssetAccountVCLUnit;
using AssetEngineModelUnit;
using AssetEngineUnit;
using AssetFormUnit;
using AssetUtilityClassesUnit;
using BalanceItemUnit;
using BalanceModelUnit;
using BalanceUnit;
using BankGirotRowVCLUnit;
using BasChgVCLUnit;
using BasePanelFormUnit;
using ChartngUnit;
using ClearingAccountUnit;
using ClearingModelUnit;
using ClientDataModelUnit;
using ClientDataUnit;
using COACodesFormUnit;
using COACodesUnit;
using COAEngineUnit;
using COAFormUnit;
using COAResourceStrings;
using COATableUnit;
using COATableVCLUnit;
using HelpUnitVcl.Consts;
using HelpFile;
using HistoryModelUnit;
using HistoryRowUnit;
using HistoryRowVCLUnit;
using HistoryScriptRowVCLUnit;
using KeyRatioComparativeFileModelUnit;
using KeyRatioComparativeValueModelUnit;
using KeyRatioCompressorUnit;
using KeyRatioEngineUtilityClassesUnit;
using KeyRatioFailedDownloadsModelUnit;
using KeyRatioFailedDownloadsUnit;
using KeyRatioFailedDownloadsUtilityClassesUnit;
using KeyRatioFormUnit;
using KeyRatioInstructionModelUnit;
using KeyRatioInstructionUnit;
using KeyRatioModelUnit;
using KeyRatioOldParametersModelUnit;
using KeyRatioOldParametersUnit;
using KeyRatioParametersAndDataYearUnit;
using KeyRatioParametersModelUnit;
using KeyRatioParametersUnit;
using KeyRatioReportSelectListsFormUnit;
using KeyRatioYearCheckerFrameOptionsDlgUnit;
using KeyRatioYearCheckerOneYearOptionsDlgUnit;
using KeyRatioYearCheckerFrameUnit;
using KeyRatioYearCheckerVCLManagerUnit;
using KeyRatioDataIndexesUtilityModelUnit;
using KeyRatioDataIndexesUtilityUnit;
using KeyRatioDataIndexHandlerUnit;
using RecordsMergeUnit;
using CheckMergeDlgUnit;
using KeyRatioRecordsMergeUnit;
using CloseCompanyDlgUnit;
using KeyRatioCloseYearUnit;
using KeyRatioOperationsUnit;
using KeyRatioRecordFixerUnit;
using KeyRatioDisplayFormatsModelUnit;
using KeyRatioDisplayFormatsUnit;
using KeyRatioMainClasses;
using KeyRatioMainClassesModelUnit;
using KeyRatioMainLoop;
using KeyRatioUnitVCL;
using AddFilesToDatabasesOptionsDlgUnit;
using UpdateEngineUnit;
using UpdateEngineModelUnit;
using UpdateEngineDownloadUnit;
using KeyRatioIndexImportDialogUnit;
using LocalizeDictionary;
using KeyRatioFinancialRatioGraphDlgUnit;
using KeyRatioFinancialRatioDataSeriePanelUnit;
using KeyRatioFinancialRatioDlgUnit;
using KeyRatioSupervisorFormUnit;
using KeyRatioSupervisorSolveTasksUnit;
using KeyRaWebImportDataFormUnit;
using UpdateEngineLoginFormUnit;
using KeyRatioFailedDownLoadRecovererFormUnit;
using AssetCompanyUnit;
using AssetPlanningPeriodUnit;
using COACodesFormInterfaceUnit;
using COACodesFormHandlerUnit;
using COACodesFormDLLHandlerUnit;
using COAEngineVCLUnit;
using COAMessageDLLUnit;
using COAResourceModuleUnit;
using COATableModelUnit;
using COATableVCLChgHandlerUnit;
using CurrencyListUnit;
using CurrencyListModelUnit;
using DotNetUtilsUnit;
using CodeForm;
using CodeInstructionFormUnit;
using CodeInstructionModelUnit;
using CodeInstructionUnit;
using CodeInstructionVCLUnit;
using Contnrs;
using Controls.Consts;
using Controls.rsControls;
using DepreciationPlanDocumentDifferenceModelUnit;
using DepreciationPlanItemUnit;
using dmFolder;
using DSiWin32;
using DSiWin32.Consts;
using DynamicCaptionModelUnit;
using ExportKeyRatioDataExcelFileUnit;
using KeyRatioExcelSheetUnit;
using ExportImportSubUnit;
using System.ComponentModel;
using FileInformationModelUnit;
using KeyRaFileInfBackupFormUnit;
using KeyRaFileInfImportFormUnit;
using KeyRaFileInfUnit;
using KeyRaFileInfRestoreFormUnit;
using KeyRaFileInformationFormUnit;
using KeyRaSearchDlgUnit;
using OpenEasyUnitVcl;
using OpenEasyConstants;
using VCDefs;
using VisualChartUnitVCL;
using EditSniCodesDlgUnit;
using KeyRatioMReportConstantsUnit;
using KeyRatioMultipleReportInfoModelUnit;
using KeyRatioMultipleReportRowUnit;
using KeyRatioMultipleReportUnit;
using KeyRatioMultipleReportVCLUnit;
using KeyRatioReportSelectListsDlgUnit;
using KeyRatioReportSelectListsProfileFormUnit;
using KeyRatioMultipleSettings;
using LockCYVEVIAProgramUnit;
using MultipleReportSettingsDlgUnit;
using MultiReportPrintUnitVCL;
using ProfileInfoUnit;
using SelectProfileFormUnit;
using NonVisualQuickChartUnit;
using KeyRatioVisualQuickChartUnit;
using KeyraQuickChartFormUnit;
using KeyraQuickChartSettingsFormUnit;
using QuickChartDlgUnit;
using KeyRatioEngineQuickChartPartUnit;
using KeyRatioReportsCoverPageUnit;
using SendKRByMailUnit;
using KeyRatioSplashDlgUnit;
using KeyRatioMultipleSettings.Units;
using KeyRatioReportMainDlgUnit;
using KeyRatioCoverPageUnit;
using ConfigurationModelUnit;
using RegisterManagementModelUnit;
using ConfigurationSelectCodeFormUnit;
using RegisterTemplateDefinitionModelUnit;
using KrAnalysExportUnit;
using KeyRatioListsHandlerUnit;
using ProgressUpdateValuesUnit;
using KeyRatioAddYearConsolidationModelUnit;
using KeyRatioAddYearConsolidationPanelUnit;
using KeyRatioAddYearConsolidationUnit;
using KeyRatioOneYearAndFilesDownloadModelUnit;
using KeyraRiskInspectorDownloadData;

namespace KeyRatioPrintSettingsDetailedDlgUnit
{
  [TUnitNameAttribute("KeyRatioPrintSettingsDetailedDlgUnit")]
  public partial class TKeyRatioPrintSettingsDetailed : Borland.Vcl.TForm
  {
    public Borland.Vcl.TButton OKButton;
    public Borland.Vcl.TButton CancelButton;
    public Borland.Vcl.TCheckBox TermCheckBox;
    public Borland.Vcl.TCheckBox DefinitionCheckBox;
    public Borland.Vcl.TCheckBox MeaningCheckBox;
    public Borland.Vcl.TCheckBox CommentsCheckBox;
    public Borland.Vcl.TCheckBox OurCommentsCheckBox;
    public Borland.Vcl.TCheckBox UserCommentsCheckBox;
    public Borland.Vcl.TLabel Label1;
    public Borland.Vcl.TLabel Label2;
    public Borland.Vcl.TLabel Label3;
    public Borland.Vcl.TSpinEdit DecimalsCurrencySpinEdit;
    public Borland.Vcl.TSpinEdit DecimalsPercentSpinEdit;
    public Borland.Vcl.TSpinEdit DecimalsOthersSpinEdit;
    
    /// <summary>
    /// Loads the text sections to print and the decimal counts for money, percent and other values
    /// into the controls.
    /// </summary>
    internal void Init(KeyRatioUtilityClassesUnit.TKeyRatioVisualOptions KeyRatioVisualOptions)
    {
      TermCheckBox.Checked = KeyRatioVisualOptions.PrintKeyRatioTermGlobal;
      DefinitionCheckBox.Checked = KeyRatioVisualOptions.PrintDefinitionGlobal;
      MeaningCheckBox.Checked = KeyRatioVisualOptions.PrintMeaningGlobal;
      CommentsCheckBox.Checked = KeyRatioVisualOptions.PrintCommentsGlobal;
      OurCommentsCheckBox.Checked = KeyRatioVisualOptions.PrintOurCommentsGlobal;
      UserCommentsCheckBox.Checked = KeyRatioVisualOptions.PrintUserCommentsGlobal;
      DecimalsCurrencySpinEdit.Value = KeyRatioVisualOptions.NumberOfDecimalsMoney;
      DecimalsPercentSpinEdit.Value = KeyRatioVisualOptions.NumberOfDecimalsPercent;
      DecimalsOthersSpinEdit.Value = KeyRatioVisualOptions.NumberOfDecimalsOthers;
    }

    /// <summary>
    /// Mirrors Init exactly, so each control writes back the option it was loaded from.
    /// </summary>
    internal void GetSettings(KeyRatioUtilityClassesUnit.TKeyRatioVisualOptions KeyRatioVisualOptions)
    {
      KeyRatioVisualOptions.PrintKeyRatioTermGlobal = TermCheckBox.Checked;
      KeyRatioVisualOptions.PrintDefinitionGlobal = DefinitionCheckBox.Checked;
      KeyRatioVisualOptions.PrintMeaningGlobal = MeaningCheckBox.Checked;
      KeyRatioVisualOptions.PrintCommentsGlobal = CommentsCheckBox.Checked;
      KeyRatioVisualOptions.PrintOurCommentsGlobal = OurCommentsCheckBox.Checked;
      KeyRatioVisualOptions.PrintUserCommentsGlobal = UserCommentsCheckBox.Checked;
      KeyRatioVisualOptions.NumberOfDecimalsMoney = DecimalsCurrencySpinEdit.Value;
      KeyRatioVisualOptions.NumberOfDecimalsPercent = DecimalsPercentSpinEdit.Value;
      KeyRatioVisualOptions.NumberOfDecimalsOthers = DecimalsOthersSpinEdit.Value;
    }

    [TMethodAttribute(4)]
    public static bool Excecute(MetaClass Self, KeyRatioUtilityClassesUnit.TKeyRatioVisualOptions KeyRatioVisualOptions)
    {
      bool Result;
      KeyRatioPrintSettingsDetailedDlgUnit.TKeyRatioPrintSettingsDetailed KeyRatioPrintSettingsDetailed;
      KeyRatioPrintSettingsDetailed = new KeyRatioPrintSettingsDetailedDlgUnit.TKeyRatioPrintSettingsDetailed(((System.ComponentModel.Component) (null)));
      try
      {
        KeyRatioPrintSettingsDetailed.Init(KeyRatioVisualOptions);
        Result = KeyRatioPrintSettingsDetailed.ShowModal() == Borland.Vcl.Units.Controls.mrOk;
        if (Result)
        {
          KeyRatioPrintSettingsDetailed.GetSettings(KeyRatioVisualOptions);
        }
      }
      finally
      {
        KeyRatioPrintSettingsDetailed.Free();
      }

      return Result;
    }

    public TKeyRatioPrintSettingsDetailed(System.ComponentModel.Component AOwner) : base(AOwner)
    {
    }
    
    [TIdentifierAttribute("CreateNew")]
    public TKeyRatioPrintSettingsDetailed(System.ComponentModel.Component AOwner, [DefaultParameterValue(0)] int Dummy, [In] [DefaultParameterValue(default(Borland.Vcl.TCustomForm.__n0be0df517a220723ab663310))] TCustomForm.__n0be0df517a220723ab663310 b) : base(AOwner, Dummy, b)
    {
      
    }
  }
  
}
