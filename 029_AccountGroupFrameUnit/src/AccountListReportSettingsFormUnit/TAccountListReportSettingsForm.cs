/*
 * Runs a modal dialog that edits an account-list report's settings object. Execute creates the
 * form; Init copies the settings into the controls and hides panels according to the option flags.
 * After ShowModal, GetData writes the control values back only when the user confirmed, and the
 * form is freed in every case. The financial-year combo box owns one TIntegerObject per year
 * holding that year's unique id; these objects are freed whenever the box is cleared, including on
 * Destroy. OK closes the dialog only when both account-id bounds pass validation through the
 * accounts manager that Init stores in FAM.
 */
namespace AccountListReportSettingsFormUnit
{
    using AccountsManagerInterfaceUnit;
    using Borland.Delphi;
    using Borland.Vcl;
    using Borland.Vcl.Units;
    using CYVEVIAMessagesUnit;
    using System;
    using System.ComponentModel;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [TUnitName("AccountListReportSettingsFormUnit")]
    public class TAccountListReportSettingsForm : TForm
    {
        /// <summary>
        /// TOptions is the flag set matching TOption: each flag is 1 shifted left by the TOption
        /// ordinal. For example, hiding financial years and the application option gives 1 | 4 = 5.
        /// </summary>
        public enum TOption : byte {
            oHideFinancialYears = 0,
            oHideIncludeEmptyAccounts = 1,
            oHideApplicationOption = 2
        }
        
        [Serializable, Flags, TSetElementType(typeof(TAccountListReportSettingsForm.TOption))]
        public enum TOptions : byte {
            oHideFinancialYears = 1,
            oHideIncludeEmptyAccounts = 2,
            oHideApplicationOption = 4
        }
    
        public EnterPanel.TEnterPanel EnterPanel;
        public TBevel Bevel1;
        public TPanel FinancialYearPanel;
        public TLabel Label1;
        public TComboBox FinancialYearComboBox;
        public TPanel Panel1;
        public TLabel Label2;
        public TLabel Label3;
        public TLabel Label4;
        public TEdit AsFromEdit;
        public TEdit UpToEdit;
        public TButton OkButton;
        public TButton CancelButton;
        public TPanel EmptyAccountsPanel;
        public TCheckBox EmptyAccountsCheckBox;
        public TPanel ApplicationPanel;
        public TCheckBox ApplicationCheckBox;
        public TPanel Panel2;
        public TLabel Label5;
        public TComboBox SortingByComboBox;
        /// <summary>
        /// Assigned in Init and read by fu, so the account-id checks use the manager passed to
        /// Execute.
        /// </summary>
        internal IAccountsManager FAM;

        public void OkButtonClick(object Sender)
        {
            // An empty bound is accepted. Because && short-circuits, the upper bound is not
            // checked once the lower one fails, so at most one error message appears. On failure
            // ModalResult stays unset and the dialog remains open.
            if (fu(this, SysUtils.Trim(AsFromEdit.Text)) && fu(this, SysUtils.Trim(UpToEdit.Text)))
            {
                base.ModalResult = TModalResult.mrOk;
            }
        }

        public void FormShow(object Sender)
        {
        }

        /// <summary>
        /// Lists the years newest first by begin date, shows each as "begin - end" text, and
        /// attaches a TIntegerObject holding the year's id. The year whose id equals
        /// Settings.FinancialYearUniqueId is selected; if none matches, index 0 (the newest year)
        /// is selected.
        /// </summary>
        internal void InitFinancialYearComboBox([In] IAccountsManager AM, AccountListReportDataProviderItemUnit.TAccountListReportDataProviderItem.TSettings Settings)
        {
            int num2;
            // Frees the objects from any earlier fill before adding new ones.
            this.ClearFinancialYearComboBox();
            int num = 0;
            IFinancialYearQuery query = AM.NewFinancialYearQuery();
            query.SetSortOrder(TFinancialYearSortOrder.fysoBeginDate);
            query.SetSortDirection(TSortDirection.sdDescending);
            IFinancialYearList list = AM.GetFinancialYearList(query);
            int num3 = 0;
            // The upper bound is count - 1 and is then bumped to count, so the do-while visits
            // 0..count-1. The loop is skipped entirely when the list is empty.
            num2 = list.GetCount() - 1;
            int index = num3;
            if (num2 >= index)
            {
                num2++;
                do
                {
                    SimpleObjects.TIntegerObject item = new SimpleObjects.TIntegerObject(list.GetFinancialYear(index).GetUniqueId());
                    this.FinancialYearComboBox.Items.AddObject(SysUtils.DateToStr(list.GetFinancialYear(index).GetBeginDate()) + " - " + SysUtils.DateToStr(list.GetFinancialYear(index).GetEndDate()), item);
                    if (list.GetFinancialYear(index).GetUniqueId() == Settings.FinancialYearUniqueId)
                    {
                        num = index;
                    }
                    index++;
                }
                while (index != num2);
            }
            // With no years, ItemIndex is left untouched rather than set to 0 on an empty box.
            if (this.FinancialYearComboBox.Items.Count > 0)
            {
                this.FinancialYearComboBox.ItemIndex = num;
            }
        }

        internal void ClearFinancialYearComboBox()
        {
            int num2;
            int num = 0;
            num2 = this.FinancialYearComboBox.Items.Count - 1;
            int index = num;
            if (num2 >= index)
            {
                num2++;
                do
                {
                    // VCL's Items.Clear does not free attached objects, so each one is freed here
                    // first.
                    TObjectHelper.Free(this.FinancialYearComboBox.Items.get_Objects(index));
                    index++;
                }
                while (index != num2);
            }
            this.FinancialYearComboBox.Clear();
        }

        /// <summary>
        /// Each hidden panel's height is subtracted from the form height so no blank gap remains.
        /// The checkbox values are still loaded for hidden panels, which lets GetData write them
        /// back unchanged.
        /// </summary>
        internal void Init(AccountListReportDataProviderItemUnit.TAccountListReportDataProviderItem.TSettings Settings, [In] IAccountsManager AM, [In] TOptions Options)
        {
            this.FAM = AM;
            if ((Options & TOptions.oHideFinancialYears) != 0)
            {
                base.Height -= this.FinancialYearPanel.Height;
                this.FinancialYearPanel.Visible = false;
            }
            else
            {
                // When financial years are hidden the combo stays empty, and GetData skips that
                // field.
                this.InitFinancialYearComboBox(AM, Settings);
            }
            this.AsFromEdit.Text = Settings.AccountIdAsFrom;
            this.UpToEdit.Text = Settings.AccountIdUpTo;
            if ((Options & TOptions.oHideIncludeEmptyAccounts) != 0)
            {
                base.Height -= this.EmptyAccountsPanel.Height;
                this.EmptyAccountsPanel.Visible = false;
            }
            this.EmptyAccountsCheckBox.Checked = Settings.IncludeEmptyAccounts;
            if ((Options & TOptions.oHideApplicationOption) != 0)
            {
                base.Height -= this.ApplicationPanel.Height;
                this.ApplicationPanel.Visible = false;
            }
            this.ApplicationCheckBox.Checked = Settings.UseJournalEntryOriginIds;
            TCheckBox applicationCheckBox = this.ApplicationCheckBox;
            TCheckBox local2 = this.ApplicationCheckBox;
            object[] args = new object[] { Settings.JournalEntryOriginIdsCaption };
            // The design-time checkbox caption is used as a Format pattern, with
            // JournalEntryOriginIdsCaption as its argument.
            applicationCheckBox.Caption = SysUtils.Format(local2.Caption, args);
            // Any other SortingBy value leaves the combo's design-time selection.
            switch (Settings.SortingBy)
            {
                case AccountListReportDataProviderItemUnit.TAccountListReportDataProviderItem.TSettings.TSortingBy.sbJournalId:
                    this.SortingByComboBox.ItemIndex = 0;
                    break;

                case AccountListReportDataProviderItemUnit.TAccountListReportDataProviderItem.TSettings.TSortingBy.sbDate:
                    this.SortingByComboBox.ItemIndex = 1;
                    break;
            }
        }

        internal void GetData(AccountListReportDataProviderItemUnit.TAccountListReportDataProviderItem.TSettings Settings, [In] TOptions Options)
        {
            // The id is written only when the panel is shown and a year is selected; otherwise
            // Settings keeps its previous FinancialYearUniqueId.
            if (((Options & TOptions.oHideFinancialYears) == 0) && (this.FinancialYearComboBox.ItemIndex != -1))
            {
                Settings.FinancialYearUniqueId = ((SimpleObjects.TIntegerObject) this.FinancialYearComboBox.Items.get_Objects(this.FinancialYearComboBox.ItemIndex)).Value;
            }
            Settings.AccountIdAsFrom = this.AsFromEdit.Text;
            Settings.AccountIdUpTo = this.UpToEdit.Text;
            Settings.IncludeEmptyAccounts = this.EmptyAccountsCheckBox.Checked;
            Settings.UseJournalEntryOriginIds = this.ApplicationCheckBox.Checked;
            // Mirrors Init: index 0 maps to sbJournalId and 1 to sbDate. Any other index, such as
            // -1, leaves SortingBy unchanged.
            switch (this.SortingByComboBox.ItemIndex)
            {
                case 0:
                    Settings.SortingBy = AccountListReportDataProviderItemUnit.TAccountListReportDataProviderItem.TSettings.TSortingBy.sbJournalId;
                    break;

                case 1:
                    Settings.SortingBy = AccountListReportDataProviderItemUnit.TAccountListReportDataProviderItem.TSettings.TSortingBy.sbDate;
                    break;
            }
        }

        /// <summary>
        /// The Disposed_ flag makes a second call a no-op. The combo objects are freed before
        /// base.Destroy, while the combo box still exists.
        /// </summary>
        public override void Destroy()
        {
            if (!this.Disposed_)
            {
                this.ClearFinancialYearComboBox();
                base.Destroy();
                this.Disposed_ = true;
            }
        }

        /// <summary>
        /// Returns true only when the user pressed OK with valid bounds, and only then is Settings
        /// changed. The form has no owner, so the finally block is the only place it is freed.
        /// </summary>
        public static bool Execute(AccountListReportDataProviderItemUnit.TAccountListReportDataProviderItem.TSettings Settings, [In] IAccountsManager AccountsManager, [In] TOptions Options)
        {
            TAccountListReportSettingsForm form = new TAccountListReportSettingsForm(null);
            try
            {
                form.Init(Settings, AccountsManager, Options);
                if (form.ShowModal() == (int) TModalResult.mrOk)
                {
                    form.GetData(Settings, Options);
                    return true;
                }
            }
            finally
            {
                form.Free();
            }
            return false;
        }
        
        /// <summary>
        /// Runs the unit's class constructor before this type is first used.
        /// </summary>
        static TAccountListReportSettingsForm() {
            RuntimeHelpers.RunClassConstructor(typeof(AccountListReportSettingsFormUnit.Units.AccountListReportSettingsFormUnit).TypeHandle);
        }

        public TAccountListReportSettingsForm(Component AOwner) : base(AOwner)
        {
        }

        [TIdentifier("CreateNew")]
        public TAccountListReportSettingsForm(Component AOwner, [DefaultParameterValue(0)] int Dummy, [In, DefaultParameterValue(TCustomForm.__n0be0df517a220723ab663310.None)] TCustomForm.__n0be0df517a220723ab663310 Reserved) : base(AOwner, Dummy, Reserved)
        {
        }

        /// <summary>
        /// Returns true for a null or empty id. Otherwise it checks the characters first and then
        /// the length, shows one error message for the first check that fails, and returns false.
        /// </summary>
        private static bool fu([In] TAccountListReportSettingsForm Self, [In] string AccountId)
        {
            bool flag;
            if (!string.IsNullOrEmpty(AccountId)) {
                flag = false;
                if (!Self.FAM.AccountIdContainsValidCharacters(AccountId)) {
                    TMEPMessages.ErrMsg(TErrMsgKind.mkError, 2546, Borland.Delphi.Units.System.__n1ed976cf218efd4876055e6d(typeof(AccountsManagerUIStrings.Units.AccountsManagerUIStrings), "AccountsManagerUIStrings:AccountIdContainsInvalidCharactersMsgStr"), "", "");
                }
                else if (!Self.FAM.AccountIdHasValidLength(AccountId)) {
                    TMEPMessages.ErrMsg(TErrMsgKind.mkError, 2547, Borland.Delphi.Units.System.__n1ed976cf218efd4876055e6d(typeof(AccountsManagerUIStrings.Units.AccountsManagerUIStrings), "AccountsManagerUIStrings:AccountIdHasInvalidLengthMsgStr"), "", "");
                }
                else {
                    flag = true;
                }
            }
            else {
                flag = true;
            }
            return flag;
        }
    }
}
