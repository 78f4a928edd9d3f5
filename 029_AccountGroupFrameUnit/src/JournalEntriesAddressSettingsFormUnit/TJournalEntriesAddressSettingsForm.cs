/*
 * A modal dialog that edits journal-entries report settings. Execute creates the form, Init copies
 * a TSettings object into the controls and builds a six-column grid model of accounting object
 * types, and ShowModal runs the dialog. GetData copies the controls back into the same settings
 * only when the dialog closes with OK. OkButtonClick lets the dialog close only when Validate
 * succeeds; Validate runs GetData against a throwaway settings object, so bad dates are reported
 * without touching the caller's settings. Grid and checkbox events recompute how many millimetres
 * remain on a portrait (210) and landscape (297) page, and the portrait panel's bevel later
 * decides LandscapeReport.
 */
using System;
using System.Runtime.InteropServices;

namespace JournalEntriesAddressSettingsFormUnit
{
    [Borland.Delphi.TUnitNameAttribute("JournalEntriesAddressSettingsFormUnit")]
    public class TJournalEntriesAddressSettingsForm : Borland.Vcl.TForm
    {
        public Borland.Vcl.TPanel JournalPanel;
        public Borland.Vcl.TRadioButton AllJournalsRadioButton;
        public Borland.Vcl.TRadioButton SelectJournalsRadioButton;
        public Borland.Vcl.TEdit JournalStartEdit;
        public Borland.Vcl.TEdit JournalEndEdit;
        public Borland.Vcl.TLabel Label3;
        public Borland.Vcl.TPanel Panel2;
        public Borland.Vcl.TPanel JournalEntriesPanel;
        public Borland.Vcl.TLabel Label4;
        public Borland.Vcl.TRadioButton AllEntriesRadioButton;
        public Borland.Vcl.TRadioButton SelectEntriesRadioButton;
        public Borland.Vcl.TEdit JournalEntryStartEdit;
        public Borland.Vcl.TEdit JournalEntryStopEdit;
        public Borland.Vcl.TPanel DatesPanel;
        public Borland.Vcl.TLabel Label5;
        public Borland.Vcl.TEdit DateStartEdit;
        public Borland.Vcl.TEdit DateEndEdit;
        public Borland.Vcl.TLabel Label6;
        public Borland.Vcl.TPanel CompressPanel;
        public Borland.Vcl.TCheckBox CompressedCheckBox;
        public Borland.Vcl.TPanel ApplicationPanel;
        public Borland.Vcl.TCheckBox ApplicationCheckBox;
        public Borland.Vcl.TPanel ButtonPanel;
        public Borland.Vcl.TButton OkButton;
        public Borland.Vcl.TButton CancelButton;
        public Borland.Vcl.TPanel ChooseAccountingObjectTypesPanel;
        public Borland.Vcl.TLabel Label1;
        public MvModelUnit.TModelManager ModelManager;
        public MvViewUnit.TView View1;
        public MvEndlessControlUnit.TMvEndless AccountingObjectTypeMvEndless;
        public MvModelViewControlsUnit.TMvCheckBox OnMvCheckBox;
        public MvModelViewControlsUnit.TStrMvEdit AccountingObjectTextOnReportStrMvEdit;
        public MvModelViewControlsUnit.TMvLabel AccountingObjectTextMvLabel;
        public MvModelViewControlsUnit.TStrMvComboBox ColumnAlignmentStrMvComboBox;
        public MvModelViewControlsUnit.TIntMvEdit WidthIntMvEdit;
        public Borland.Vcl.TPanel PortraitPanel;
        public Borland.Vcl.TPanel LandscapePanel;
        public Borland.Vcl.TLabel PortraitLabel;
        public Borland.Vcl.TLabel LandscapeLabel;
        public Borland.Vcl.TLabel PortraitLeftMMLabel;
        public Borland.Vcl.TLabel LandscapeLeftMMLabel;
        public Borland.Vcl.TPanel ShowLongNameOnObjectsPanel;
        public Borland.Vcl.TCheckBox ShowLongNameOnObjectsCheckBox;
        /// <summary>
        /// Width already used by the report outside the object-type columns; set by Init and
        /// subtracted in CalculateLeftOfReport.
        /// </summary>
        internal int FUsedWidthOfReportMM;
        /// <summary>
        /// FPortraitText and FLandscapeText hold the labels' original captions as format templates,
        /// because CalculateLeftOfReport overwrites the captions on every call and would otherwise
        /// lose the placeholder after the first Format.
        /// </summary>
        internal string FPortraitText;
        internal string FLandscapeText;

        /// <summary>
        /// ModalResult stays unset when Validate fails, so the dialog stays open after the date
        /// warning has been shown.
        /// </summary>
        public void OkButtonClick(object Sender)
        {
            if (Validate())
            {
                base.ModalResult = Borland.Vcl.TModalResult.mrOk;
            }
        }

        /// <summary>
        /// Selection changes, leaving the grid and toggling the on checkbox all recompute the
        /// remaining widths from the grid model's current values.
        /// </summary>
        public void AccountingObjectTypeMvEndlessSelectCell(object Sender, int ACol, int ARow, ref bool CanSelect)
        {
            CalculateLeftOfReport();
        }

        public void AccountingObjectTypeMvEndlessExit(object Sender)
        {
            CalculateLeftOfReport();
        }

        public void OnMvCheckBoxClick(object Sender)
        {
            CalculateLeftOfReport();
        }

        /// <summary>
        /// The four radio handlers all go through UpdateEnabled, so the range edits follow
        /// whichever radio button is checked.
        /// </summary>
        public void AllJournalsRadioButtonClick(object Sender)
        {
            UpdateEnabled();
        }

        public void SelectJournalsRadioButtonClick(object Sender)
        {
            UpdateEnabled();
        }

        public void AllEntriesRadioButtonClick(object Sender)
        {
            UpdateEnabled();
        }

        public void SelectEntriesRadioButtonClick(object Sender)
        {
            UpdateEnabled();
        }

        /// <summary>
        /// Must run once before ShowModal. It assumes the form's Height still includes every
        /// optional panel, because each hidden panel's height is subtracted from it.
        /// </summary>
        internal void Init([In] AccountsManagerInterfaceUnit.IAccountsManager AM, int UsedWidthOfReportMM, JournalEntriesDataProviderItemUnit.TJournalEntriesDataProviderItem.TSettings Settings, [In] TOptions Options)
        {
            int AccountingObjectTypeCounter;
            int LoopUntilValue;
            MvModelUnit.TGridMd GridModel;
            AccountsManagerInterfaceUnit.IAccountingObjectTypeQuery AccountingObjectTypeQuery;
            AccountsManagerInterfaceUnit.IAccountingObjectTypeList AccountingObjectTypeList;
            JournalEntriesDataProviderItemUnit.TJournalEntriesDataProviderItem.TAccountingObjectTypeInfo AccountingObjectTypeInfo;

            // The captions are saved before CalculateLeftOfReport runs near the end of Init.
            FUsedWidthOfReportMM = UsedWidthOfReportMM;
            FPortraitText = PortraitLeftMMLabel.Caption;
            FLandscapeText = LandscapeLeftMMLabel.Caption;
            // Range texts are loaded only when a range was stored; otherwise the edits keep their
            // designer text. Unchecking the All button does not check its sibling, so the Select
            // button is checked explicitly.
            AllJournalsRadioButton.Checked = Settings.AllJournals;
            if (!Settings.AllJournals)
            {
                JournalStartEdit.Text = Settings.JournalIdAsFrom;
                JournalEndEdit.Text = Settings.JournalIdUpTo;
                SelectJournalsRadioButton.Checked = true;
            }
            AllEntriesRadioButton.Checked = Settings.AllJournalEntries;
            if (!Settings.AllJournalEntries)
            {
                JournalEntryStartEdit.Text = Settings.JournalEntryIdAsFrom;
                JournalEntryStopEdit.Text = Settings.JournalEntryIdUpTo;
                SelectEntriesRadioButton.Checked = true;
            }
            // Dates are not restored from Settings: they default to the begin and end of the
            // latest financial year, and keep their designer text when there is no financial year.
            AccountsManagerInterfaceUnit.IFinancialYearList FinancialYearList = AM.GetLastXFinancialYearList(1);
            if (FinancialYearList.GetCount() > 0)
            {
                DateStartEdit.Text = CYVEVIADateUnit.TDateRules.GetInstance().ConvertDateToMask(FinancialYearList.GetFinancialYear(0).GetBeginDate(), 2);
                DateEndEdit.Text = CYVEVIADateUnit.TDateRules.GetInstance().ConvertDateToMask(FinancialYearList.GetFinancialYear(0).GetEndDate(), 2);
            }
            // Options is a flag set. Each hidden panel's height is removed from the form so no gap
            // is left. The checkbox is still loaded from Settings, so GetData writes the incoming
            // value back unchanged.
            if ((Options & TOptions.oHideCompressedOption) != 0)
            {
                base.Height -= CompressPanel.Height;
                CompressPanel.Visible = false;
            }
            CompressedCheckBox.Checked = Settings.CompressReport;
            if ((Options & TOptions.oHideApplicationOption) != 0)
            {
                base.Height = base.Height - ApplicationPanel.Height;
                ApplicationPanel.Visible = false;
            }
            ApplicationCheckBox.Checked = Settings.UseJournalEntryOriginIds;
            // The caption is used as a format string, and its placeholder is filled with the
            // origin-id caption from Settings.
            ApplicationCheckBox.Caption = Borland.Vcl.Units.SysUtils.Format(ApplicationCheckBox.Caption, new object[] { Settings.JournalEntryOriginIdsCaption });
            ShowLongNameOnObjectsCheckBox.Checked = Settings.ShowLongNameForObjects;
            // Fixed column order: 0 on, 1 text, 2 text-on-report, 3 width (default 20), 4
            // alignment, 5 unique-id. CalculateLeftOfReport and GetData read cells by these
            // indices, so reordering the AddModel calls breaks both.
            GridModel = new MvModelUnit.TGridMd("list");
            GridModel.AddModel(new MvModelUnit.TColMd("on", new MvModelUnit.TBoolMd("", false, true)), true);
            GridModel.AddModel(new MvModelUnit.TColMd("text", new MvModelUnit.TStrMd("", "")), true);
            GridModel.AddModel(new MvModelUnit.TColMd("text-on-report", new MvModelUnit.TStrMd("", "")), true);
            GridModel.AddModel(new MvModelUnit.TColMd("width", new MvModelUnit.TIntMd("", 20)), true);
            GridModel.AddModel(new MvModelUnit.TColMd("alignment", new MvModelUnit.TStrMd("", "")), true);
            GridModel.AddModel(new MvModelUnit.TColMd("unique-id", new MvModelUnit.TIntMd("", -1)), true);
            ModelManager.Model = GridModel;
            // One row is added per accounting object type, in list order, so a row index equals
            // the list index used in the loop.
            AccountingObjectTypeQuery = AM.NewAccountingObjectTypeQuery();
            AccountingObjectTypeList = AM.GetAccountingObjectTypeList(AccountingObjectTypeQuery);
            LoopUntilValue = AccountingObjectTypeList.GetCount() - 1;
            for (AccountingObjectTypeCounter = 0; AccountingObjectTypeCounter <= LoopUntilValue; AccountingObjectTypeCounter++)
            {
                GridModel.AddRow();
                // A type found in Settings by unique id comes back checked, with its saved
                // caption, width and alignment. Any other type is unchecked, its report caption is
                // its type name, its width is 20 and it takes alignment item 0. Alignment is
                // stored as combo-box text: item 0 for LeftAlign, item 1 otherwise.
                if (GetAccountingObjectTypeInfoForUniqueId(Settings, AccountingObjectTypeList.GetAccountingObjectType(AccountingObjectTypeCounter).GetUniqueId(), out AccountingObjectTypeInfo))
                {
                    ((GridModel.GetModel(0) as MvModelUnit.TColMd).GetModel(AccountingObjectTypeCounter) as MvModelUnit.TBoolMd).Value = true;
                    ((GridModel.GetModel(1) as MvModelUnit.TColMd).GetModel(AccountingObjectTypeCounter) as MvModelUnit.TStrMd).Value = AccountingObjectTypeList.GetAccountingObjectType(AccountingObjectTypeCounter).GetObjectTypeName();
                    ((GridModel.GetModel(2) as MvModelUnit.TColMd).GetModel(AccountingObjectTypeCounter) as MvModelUnit.TStrMd).Value = AccountingObjectTypeInfo.Caption;
                    ((GridModel.GetModel(3) as MvModelUnit.TColMd).GetModel(AccountingObjectTypeCounter) as MvModelUnit.TIntMd).Value = AccountingObjectTypeInfo.WidthMM;
                    ((GridModel.GetModel(4) as MvModelUnit.TColMd).GetModel(AccountingObjectTypeCounter) as MvModelUnit.TStrMd).Value = Borland.Vcl.Units.StrUtils.IfThen(AccountingObjectTypeInfo.LeftAlign, ColumnAlignmentStrMvComboBox.Items.get_Strings(0), ColumnAlignmentStrMvComboBox.Items.get_Strings(1));
                    ((GridModel.GetModel(5) as MvModelUnit.TColMd).GetModel(AccountingObjectTypeCounter) as MvModelUnit.TIntMd).Value = AccountingObjectTypeList.GetAccountingObjectType(AccountingObjectTypeCounter).GetUniqueId();
                }
                else
                {
                    ((GridModel.GetModel(0) as MvModelUnit.TColMd).GetModel(AccountingObjectTypeCounter) as MvModelUnit.TBoolMd).Value = false;
                    ((GridModel.GetModel(1) as MvModelUnit.TColMd).GetModel(AccountingObjectTypeCounter) as MvModelUnit.TStrMd).Value = AccountingObjectTypeList.GetAccountingObjectType(AccountingObjectTypeCounter).GetObjectTypeName();
                    ((GridModel.GetModel(2) as MvModelUnit.TColMd).GetModel(AccountingObjectTypeCounter) as MvModelUnit.TStrMd).Value = AccountingObjectTypeList.GetAccountingObjectType(AccountingObjectTypeCounter).GetObjectTypeName();
                    ((GridModel.GetModel(3) as MvModelUnit.TColMd).GetModel(AccountingObjectTypeCounter) as MvModelUnit.TIntMd).Value = 20;
                    ((GridModel.GetModel(4) as MvModelUnit.TColMd).GetModel(AccountingObjectTypeCounter) as MvModelUnit.TStrMd).Value = ColumnAlignmentStrMvComboBox.Items.get_Strings(0);
                    ((GridModel.GetModel(5) as MvModelUnit.TColMd).GetModel(AccountingObjectTypeCounter) as MvModelUnit.TIntMd).Value = AccountingObjectTypeList.GetAccountingObjectType(AccountingObjectTypeCounter).GetUniqueId();
                }
            }
            OnMvCheckBox.Caption = "";
            CalculateLeftOfReport();
            // With no accounting object types, the chooser panel is hidden and its height is taken
            // off the form.
            ChooseAccountingObjectTypesPanel.Visible = GridModel.RowCount() > 0;
            if (!ChooseAccountingObjectTypesPanel.Visible)
            {
                base.Height -= ChooseAccountingObjectTypesPanel.Height;
            }
            UpdateEnabled();
        }

        /// <summary>
        /// The edits are disabled but keep their text when All is chosen; GetData still writes that
        /// text into Settings.
        /// </summary>
        internal void UpdateEnabled()
        {
            JournalStartEdit.Enabled = SelectJournalsRadioButton.Checked;
            JournalEndEdit.Enabled = SelectJournalsRadioButton.Checked;
            JournalEntryStartEdit.Enabled = SelectEntriesRadioButton.Checked;
            JournalEntryStopEdit.Enabled = SelectEntriesRadioButton.Checked;
        }

        /// <summary>
        /// Example: FUsedWidthOfReportMM 150 with checked rows of widths 20 and 25 gives 45.
        /// Portrait has 210-150-45 = 15 left, so its panel is lowered; landscape has 102 left but
        /// is raised because portrait fits. With 100 mm of columns, portrait has -40 (raised) and
        /// landscape 47 (lowered). A lowered panel marks the orientation that will be used. When
        /// neither fits, both panels are raised.
        /// </summary>
        internal void CalculateLeftOfReport()
        {
            int AccountingObjectTypeCounter;
            MvModelUnit.TGridMd GridModel;
            int UsedWidthMM;
            int PortraitLeftMM;
            int LandscapeLeftMM;

            // Requires Init to have set ModelManager.Model to the grid built there.
            GridModel = ModelManager.Model as MvModelUnit.TGridMd;
            UsedWidthMM = 0;
            // Only checked rows add their width; unchecked rows do not count, whatever width they
            // hold.
            for (AccountingObjectTypeCounter = 0; AccountingObjectTypeCounter <= (GridModel.RowCount() - 1); AccountingObjectTypeCounter++)
            {
                if ((GridModel.GetCell(0, AccountingObjectTypeCounter) as MvModelUnit.TBoolMd).Value)
                {
                    UsedWidthMM += (GridModel.GetCell(3, AccountingObjectTypeCounter) as MvModelUnit.TIntMd).Value;
                }
            }
            PortraitLeftMM = 210 - FUsedWidthOfReportMM - UsedWidthMM;
            PortraitLeftMMLabel.Caption = Borland.Vcl.Units.SysUtils.Format(FPortraitText, new object[] { PortraitLeftMM });
            if (PortraitLeftMM < 0)
            {
                PortraitPanel.BevelOuter = Borland.Vcl.TBevelCut.bvRaised;
            }
            else
            {
                PortraitPanel.BevelOuter = Borland.Vcl.TBevelCut.bvLowered;
            }
            LandscapeLeftMM = 297 - FUsedWidthOfReportMM - UsedWidthMM;
            LandscapeLeftMMLabel.Caption = Borland.Vcl.Units.SysUtils.Format(FLandscapeText, new object[] { LandscapeLeftMM });
            if ((PortraitLeftMM >= 0) || (LandscapeLeftMM < 0))
            {
                LandscapePanel.BevelOuter = Borland.Vcl.TBevelCut.bvRaised;
            }
            else
            {
                LandscapePanel.BevelOuter = Borland.Vcl.TBevelCut.bvLowered;
            }
        }

        /// <summary>
        /// Writes every field into Settings even when a date is invalid, and returns only whether
        /// the dates parsed. If the start date fails, the end date is not parsed and
        /// JournalEntryDateUpTo keeps its previous value.
        /// </summary>
        internal bool GetData(JournalEntriesDataProviderItemUnit.TJournalEntriesDataProviderItem.TSettings Settings)
        {
            bool OK = default;
            MvModelUnit.TGridMd GridModel;
            int AccountingObjectTypeCounter;
            int UniqueId;

            Settings.AllJournals = AllJournalsRadioButton.Checked;
            Settings.JournalIdAsFrom = Borland.Vcl.Units.SysUtils.Trim(JournalStartEdit.Text);
            Settings.JournalIdUpTo = Borland.Vcl.Units.SysUtils.Trim(JournalEndEdit.Text);
            Settings.AllJournalEntries = AllEntriesRadioButton.Checked;
            Settings.JournalEntryIdAsFrom = Borland.Vcl.Units.SysUtils.Trim(JournalEntryStartEdit.Text);
            Settings.JournalEntryIdUpTo = Borland.Vcl.Units.SysUtils.Trim(JournalEntryStopEdit.Text);
            // OK starts false, but StrToDateException always assigns it.
            Settings.JournalEntryDateAsFrom = StrToDateException(Borland.Vcl.Units.SysUtils.Trim(DateStartEdit.Text), ref OK);
            if (OK)
            {
                Settings.JournalEntryDateUpTo = StrToDateException(Borland.Vcl.Units.SysUtils.Trim(DateEndEdit.Text), ref OK);
            }
            Settings.CompressReport = CompressedCheckBox.Checked;
            Settings.UseJournalEntryOriginIds = ApplicationCheckBox.Checked;
            Settings.ShowLongNameForObjects = ShowLongNameOnObjectsCheckBox.Checked;
            // The list is rebuilt from checked rows only, in grid order, so captions and widths
            // edited on unchecked rows are not kept.
            Settings.AccountingObjectTypeInfoList.Clear();
            GridModel = ModelManager.Model as MvModelUnit.TGridMd;
            for (AccountingObjectTypeCounter = 0; AccountingObjectTypeCounter <= (GridModel.RowCount() - 1); AccountingObjectTypeCounter++)
            {
                if ((GridModel.GetCell(0, AccountingObjectTypeCounter) as MvModelUnit.TBoolMd).Value)
                {
                    UniqueId = (GridModel.GetCell(5, AccountingObjectTypeCounter) as MvModelUnit.TIntMd).Value;
                    string Caption = (GridModel.GetCell(2, AccountingObjectTypeCounter) as MvModelUnit.TStrMd).Value;
                    int WidthMM = (GridModel.GetCell(3, AccountingObjectTypeCounter) as MvModelUnit.TIntMd).Value;
                    // Case-sensitive comparison with combo-box item 0; any other text, including
                    // item 1, means right alignment.
                    bool LeftAlign = Borland.Vcl.Units.SysUtils.CompareStr((GridModel.GetCell(4, AccountingObjectTypeCounter) as MvModelUnit.TStrMd).Value, ColumnAlignmentStrMvComboBox.Items.get_Strings(0)) == 0;
                    Settings.AccountingObjectTypeInfoList.Add(new JournalEntriesDataProviderItemUnit.TJournalEntriesDataProviderItem.TAccountingObjectTypeInfo(UniqueId, Caption, WidthMM, LeftAlign));
                }
            }
            // A raised portrait bevel means portrait overflows, so landscape is chosen even when
            // landscape overflows as well.
            Settings.LandscapeReport = PortraitPanel.BevelOuter == Borland.Vcl.TBevelCut.bvRaised;
            return OK;
        }

        /// <summary>
        /// Validation is GetData run against a temporary TSettings with a null owner, which is
        /// disposed in finally. Only the date check can fail, and at most one warning appears
        /// because the end date is skipped after a bad start date.
        /// </summary>
        internal bool Validate()
        {
            bool Result;
            JournalEntriesDataProviderItemUnit.TJournalEntriesDataProviderItem.TSettings TempSettings;

            TempSettings = new JournalEntriesDataProviderItemUnit.TJournalEntriesDataProviderItem.TSettings(null);
            try
            {
                Result = GetData(TempSettings);
            }
            finally
            {
                TempSettings.Dispose();
            }
            return Result;
        }

        /// <summary>
        /// The caller's Settings are changed only when the dialog ends with OK; Cancel leaves them
        /// as they were. GetData's result is ignored here because Validate already passed before OK
        /// could close the form. The form is freed in finally even if Init or ShowModal throws.
        /// </summary>
        public static bool Execute([In] AccountsManagerInterfaceUnit.IAccountsManager AccountsManager, int UsedWidthOfReportMM, JournalEntriesDataProviderItemUnit.TJournalEntriesDataProviderItem.TSettings Settings, [In] TJournalEntriesAddressSettingsForm.TOptions Options)
        {
            bool Result;
            TJournalEntriesAddressSettingsForm Form;

            Form = new TJournalEntriesAddressSettingsForm(null);
            try
            {
                Form.Init(AccountsManager, UsedWidthOfReportMM, Settings, Options);
                Result = Form.ShowModal() == (int)Borland.Vcl.TModalResult.mrOk;
                if (Result)
                {
                    Form.GetData(Settings);
                }
            }
            finally
            {
                Form.Free();
            }
            return Result;
        }

        /// <summary>
        /// Each TOptions value is 1 shifted left by the matching TOption ordinal (1 and 2), so
        /// options combine with | and are tested with &amp;.
        /// </summary>
        public enum TOption : byte { oHideCompressedOption, oHideApplicationOption };

        [System.Flags, Borland.Delphi.TSetElementType(typeof(TOption))]
        [Serializable]
        public enum TOptions : byte { oHideCompressedOption = 1, oHideApplicationOption = 2 };

        /// <summary>
        /// Returns the default TDateTime when parsing fails, sets OK from the parser's result, and
        /// shows a warning whose text includes the rejected input.
        /// </summary>
        private static Borland.Delphi.TDateTime StrToDateException([In] string DateStr, ref bool OK)
        {
            Borland.Delphi.TDateTime Result = default;

            OK = CYVEVIADateUnit.TDateRules.GetInstance().GetDate(ref Result, DateStr, "");
            if (!OK)
            {
                CYVEVIAMessagesUnit.TMEPMessages.ErrMsg(CYVEVIAMessagesUnit.TErrMsgKind.mekWarning, 2548, Borland.Vcl.Units.SysUtils.Format(Borland.Delphi.Units.System.LoadResString(typeof(AccountsManagerUIStrings.Units.AccountsManagerUIStrings), "AccountsManagerUIStrings:JournalEntriesReportInvalidDate"), new object[] { DateStr }), "", "");
            }
            return Result;
        }

        /// <summary>
        /// Linear search by UniqueId. On duplicate ids the first match wins; when nothing matches
        /// it returns false and sets the out value to null.
        /// </summary>
        private static bool GetAccountingObjectTypeInfoForUniqueId(JournalEntriesDataProviderItemUnit.TJournalEntriesDataProviderItem.TSettings Settings, int AccountingObjectTypeUniqueId, out JournalEntriesDataProviderItemUnit.TJournalEntriesDataProviderItem.TAccountingObjectTypeInfo AccountingObjectTypeInfo)
        {
            bool Found = false;
            int AccountingObjectTypeCounter;

            AccountingObjectTypeInfo = null;
            for (AccountingObjectTypeCounter = 0; AccountingObjectTypeCounter <= (Settings.AccountingObjectTypeInfoList.Count - 1); AccountingObjectTypeCounter++)
            {
                if ((Settings.AccountingObjectTypeInfoList.get_Items(AccountingObjectTypeCounter) as JournalEntriesDataProviderItemUnit.TJournalEntriesDataProviderItem.TAccountingObjectTypeInfo).UniqueId == AccountingObjectTypeUniqueId)
                {
                    AccountingObjectTypeInfo = Settings.AccountingObjectTypeInfoList.get_Items(AccountingObjectTypeCounter) as JournalEntriesDataProviderItemUnit.TJournalEntriesDataProviderItem.TAccountingObjectTypeInfo;
                    Found = true;
                    break;
                }
            }
            return Found;
        }

        /// <summary>
        /// Execute passes a null owner here and then frees the form itself.
        /// </summary>
        public TJournalEntriesAddressSettingsForm(System.ComponentModel.Component AOwner) : base(AOwner)
        {
        }

        [Borland.Delphi.TIdentifier("CreateNew")]
        public TJournalEntriesAddressSettingsForm(System.ComponentModel.Component AOwner, int Dummy = default(int), [In] Borland.Vcl.TCustomForm.TCreateMode @__42 = default(Borland.Vcl.TCustomForm.TCreateMode)) : base(AOwner, Dummy, @__42)
        {
        }
    }
}
