/*
 * Runs a modal settings dialog for comparative values reports and writes the user's choices back
 * into a TKeyRatioVisualOptions object. ShowDlg is the entry point: it optionally loads the
 * options, skips the dialog unless the options ask for it or the caller forces it, fills the
 * form's four internal fields, and shows the form. FormShow uses those fields to fill the
 * comparative-file and financial-year lists and to hide controls that do not apply. After OK,
 * ShowDlg maps both selections back to option values and copies the check boxes, saving only when
 * aUseRegistry is set.
 */
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Windows.Forms;

using Borland.Vcl;
using Borland.Delphi.Classes;

using Borland.Delphi.Units;
using Borland.Vcl.Units;

using Borland.Delphi;

using KeyRatioComparativeFileModelUnit;
using KeyRatioEngineModelUnit;
using KeyRatioUtilityClassesUnit;
using HelpSystemUnit;
using CYVEVIADateUnit;


namespace KeyRatioComparativeValuesReportsSettingsDlgUnit
{
    [TUnitName("KeyRatioComparativeValuesReportsSettingsDlgUnit")]
    public partial class TComparativeValuesReportSettingsForm : TForm
    {
        public TButton OKButton;
        public TButton CancelButton;
        public TButton HelpButton;
        public TBevel Bevel;
        public TLabel Label1;
        public TComboBox ComparativeYearsComboBox;
        public TLabel FinancialYearsLabel;
        public TComboBox FinancialYearsComboBox;
        public TCheckBox ShowOnlyMedianCheckBox;
        public TCheckBox ShowDlgBeforePrintoutCheckBox;
        /// <summary>
        /// ShowDlg sets these four fields before ShowModal because FormShow reads all of them.
        /// ShowCheckBoxDlgBeforePrint carries aUseRegistry.
        /// </summary>
        internal TKeyRatioEngineModel KeyRatioEngineModel;
        internal TKeyRatioVisualOptions KeyRatioVisualOptions;
        internal TKeyRatioReportType KeyRatioReportType;
        internal bool ShowCheckBoxDlgBeforePrint;

        public void HelpButtonClick(object Sender)
        {
            THelpSystem.ShowHelp("DLG_KeyRatioComparativeValuesReportSettings");
        }

        /// <summary>
        /// A key code of 112 opens the same help topic as the Help button; other keys pass through
        /// unchanged.
        /// </summary>
        public void FormKeyDown(object Sender, ref ushort Key, TShiftState Shift)
        {
            if (Key == 112)
            {
                this.HelpButtonClick(Sender);
            }
        }

        public void FormShow(object Sender)
        {
            int firstFileIndex = 0;
            {
                // Counted loop over indices 0 to ModelCount-1. With 3 files, fileCount is 2,
                // becomes 3, and the body runs for 0, 1 and 2; with no files the guard fails and
                // the list stays empty.
                int fileCount = this.KeyRatioEngineModel.ComparativeFiles.ModelCount() - 1;
                TKeyRatioComparativeFileModel tempComparativeFileValues;
                int index = firstFileIndex;
                if (fileCount >= index)
                {
                    fileCount++;
                    do
                    {
                        tempComparativeFileValues = (TKeyRatioComparativeFileModel)(this.KeyRatioEngineModel.ComparativeFiles.GetModel(index));
                        // Each item shows "year, type" and carries the file model as its object,
                        // which ShowDlg reads back after OK.
                        this.ComparativeYearsComboBox.Items.AddObject(tempComparativeFileValues.Year.ToString() + ", " + this.KeyRatioEngineModel.ComparativeFiles.TypeOfComparativeValuesToStr(tempComparativeFileValues.TypeOfComparativeValues), tempComparativeFileValues);
                        // If several entries match, the last one stays selected. If none matches,
                        // this loop selects nothing, and ShowDlg keeps the saved year and type
                        // unless the user picks an entry.
                        if (tempComparativeFileValues.Year == this.KeyRatioVisualOptions.ComparativeYear && tempComparativeFileValues.TypeOfComparativeValues == this.KeyRatioVisualOptions.ComparativeType)
                        {
                            this.ComparativeYearsComboBox.ItemIndex = this.ComparativeYearsComboBox.Items.Count - 1;
                        }
                        index++;
                    }
                    while (index != fileCount);
                }
            }

            TCyveviaDate RefCyveviaDate = new TCyveviaDate();
            TCyveviaDate IndexCyveviaDate = new TCyveviaDate();
            try
            {
                int firstYearIndex = 0;
                {
                    int yearCount = this.KeyRatioEngineModel.Years.ModelCount() - 1;
                    int index = firstYearIndex;
                    if (yearCount >= index)
                    {
                        yearCount++;
                        do
                        {
                            // Each row index equals the engine year index, which lets ShowDlg pass
                            // the selected ItemIndex straight back to
                            // FindFinancialYearStartFromIndex.
                            RefCyveviaDate.DelphiDateFactor = this.KeyRatioEngineModel.FindFinancialYearStartFromIndex(index);
                            IndexCyveviaDate.DelphiDateFactor = this.KeyRatioEngineModel.FindFinancialYearEndFromIndex(index);
                            this.FinancialYearsComboBox.Items.Add(RefCyveviaDate.ToString() + " - " + IndexCyveviaDate.ToString());
                            index++;
                        }
                        while (index != yearCount);
                    }
                }
            }
            finally
            {
                RefCyveviaDate.Free();
                IndexCyveviaDate.Free();
            }
            // The combo lists the years in the engine's order (latest first), so the saved year is
            // found there; a saved year that no financial year starts in selects the latest year.
            this.FinancialYearsComboBox.ItemIndex = System.Math.Max(0, this.KeyRatioEngineModel.FindFinancialYearStartingAtYear(this.KeyRatioVisualOptions.CompareToKeyRatioYear));
            TCheckBox medianCheckBox = this.ShowOnlyMedianCheckBox;
            int medianChecked;
            // ShowDlg writes this box back on OK, so confirming the dialog for any report type
            // other than detailed stores false for ShowOnlyMiddleValue.
            if (this.KeyRatioVisualOptions.ShowOnlyMiddleValue && this.KeyRatioReportType == TKeyRatioReportType.krtDetailed)
            {
                medianChecked = 1;
            }
            else
            {
                medianChecked = 0;
            }
            medianCheckBox.Checked = medianChecked != 0;
            this.ShowDlgBeforePrintoutCheckBox.Checked = this.KeyRatioVisualOptions.ShowDlgBeforePrintoutCheckBox;
            // Shrinks the form by the gap between the combo's top and the bevel's top, so tops of
            // 80 and 140 remove 60. The hidden combo keeps its selection, so OK still writes back
            // a starting year.
            if (this.KeyRatioReportType == TKeyRatioReportType.krtSummaryReport)
            {
                this.FinancialYearsLabel.Visible = false;
                this.FinancialYearsComboBox.Visible = false;
                this.ShowOnlyMedianCheckBox.Visible = false;
                this.Height -= this.Bevel.Top - this.FinancialYearsComboBox.Top;
            }
            // The hidden box keeps the value set from the options above, so ShowDlg copies that
            // value back unchanged.
            if (this.ShowCheckBoxDlgBeforePrint == false)
            {
                this.ShowDlgBeforePrintoutCheckBox.Visible = false;
                this.Height -= this.ShowDlgBeforePrintoutCheckBox.Height;
                this.Bevel.Top += this.ShowDlgBeforePrintoutCheckBox.Height;
            }
        }

        /// <summary>
        /// Returns true when the dialog is skipped or confirmed with OK, and false when it is
        /// closed any other way. The options change only on OK, and Load and Save run only when
        /// aUseRegistry is true.
        /// </summary>
        [TMethod(4u)]
        public static bool ShowDlg(TComparativeValuesReportSettingsForm.TMetaClass Self, TKeyRatioVisualOptions aKeyRatioVisualOptions, TKeyRatioEngineModel aKeyRatioEngineModel, TKeyRatioReportType aKeyRatioReportType, [DefaultParameterValue(true)] bool aUseRegistry, [DefaultParameterValue(false)] bool aForceDlgOpen)
        {
            bool dispatchResult = true;
            TComparativeValuesReportSettingsForm ComparativeValuesReportSettingsForm;
            if (aUseRegistry)
            {
                aKeyRatioVisualOptions.Load();
            }
            if (aKeyRatioVisualOptions.ShowDlgBeforePrintoutCheckBox || aForceDlgOpen)
            {
                ComparativeValuesReportSettingsForm = new TComparativeValuesReportSettingsForm(null);
                ComparativeValuesReportSettingsForm.KeyRatioEngineModel = aKeyRatioEngineModel;
                ComparativeValuesReportSettingsForm.KeyRatioVisualOptions = aKeyRatioVisualOptions;
                ComparativeValuesReportSettingsForm.KeyRatioReportType = aKeyRatioReportType;
                ComparativeValuesReportSettingsForm.ShowCheckBoxDlgBeforePrint = aUseRegistry;
                dispatchResult = (ComparativeValuesReportSettingsForm.ShowModal() == Borland.Vcl.Units.Controls.mrOk);
                if (dispatchResult)
                {
                    if (ComparativeValuesReportSettingsForm.ComparativeYearsComboBox.ItemIndex >= 0)
                    {
                        TKeyRatioComparativeFileModel tempComparativeFileValues = (TKeyRatioComparativeFileModel)(ComparativeValuesReportSettingsForm.ComparativeYearsComboBox.Items.get_Objects(ComparativeValuesReportSettingsForm.ComparativeYearsComboBox.ItemIndex));
                        aKeyRatioVisualOptions.ComparativeYear = tempComparativeFileValues.Year;
                        aKeyRatioVisualOptions.ComparativeType = tempComparativeFileValues.TypeOfComparativeValues;
                    }
                    TCyveviaDate tempCyveviaRefDate = new TCyveviaDate();
                    try
                    {
                        // Stores only the calendar year of the chosen financial year's start date,
                        // so a year starting in year Y stores Y. FormShow finds it again with
                        // FindFinancialYearStartingAtYear.
                        tempCyveviaRefDate.DelphiDateFactor = ComparativeValuesReportSettingsForm.KeyRatioEngineModel.FindFinancialYearStartFromIndex(ComparativeValuesReportSettingsForm.FinancialYearsComboBox.ItemIndex);
                        aKeyRatioVisualOptions.CompareToKeyRatioYear = tempCyveviaRefDate.Year;
                    }
                    finally
                    {
                        tempCyveviaRefDate.Free();
                    }
                    aKeyRatioVisualOptions.ShowOnlyMiddleValue = ComparativeValuesReportSettingsForm.ShowOnlyMedianCheckBox.Checked;
                    aKeyRatioVisualOptions.ShowDlgBeforePrintoutCheckBox = ComparativeValuesReportSettingsForm.ShowDlgBeforePrintoutCheckBox.Checked;
                    if (aUseRegistry)
                    {
                        ComparativeValuesReportSettingsForm.KeyRatioVisualOptions.Save();
                    }
                }
                ComparativeValuesReportSettingsForm.Free();
            }
            return dispatchResult;
        }
        /// <summary>
        /// Runs the class constructor of KeyRatioComparativeValuesReportsSettingsDlgUnit.Units
        /// before this form type is first used.
        /// </summary>
        static TComparativeValuesReportSettingsForm()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(KeyRatioComparativeValuesReportsSettingsDlgUnit.Units.KeyRatioComparativeValuesReportsSettingsDlgUnit).TypeHandle);
        }

        public TComparativeValuesReportSettingsForm(System.ComponentModel.Component AOwner)
            : base(AOwner)
        {
        }

        [TIdentifier("CreateNew")]
        public TComparativeValuesReportSettingsForm(System.ComponentModel.Component AOwner, [DefaultParameterValue(0)]int Dummy, [In, DefaultParameterValue(default(TCustomForm.__n0be0df517a220723ab663310))] TCustomForm.__n0be0df517a220723ab663310 CreateOptions)
            : base(AOwner, Dummy, CreateOptions)
        {
        }
    }
}
