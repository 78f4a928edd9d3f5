/*
 * Modal dialog that shows which data row serves as round row for a row manager, offering a
 * value-column choice in YearComboBox and a shared round row option in SameRoundRowCheckBox.
 * Execute creates the form and calls Init to fill the column list and label captions from the
 * manager. It then shows the form modally, calls SetRoundRow only when the result is mrYes, and
 * frees the form. UpdateSelectedText refreshes CurrentRowLabel whenever the checkbox or the column
 * selection changes.
 */
namespace SelectRowManagerRoundRowFormUnit
{
    using System;
    using Borland.Delphi;
    using Borland.Vcl;
    using Borland.Vcl.Units;
    using CustomDataRows;
    using CustomVisualRows;

    [Borland.Delphi.TUnitNameAttribute("SelectRowManagerRoundRowFormUnit")]
    public partial class TSelectRowManagerRoundRowForm : Borland.Vcl.TForm
    {
        public Borland.Vcl.TCheckBox SameRoundRowCheckBox;
        public Borland.Vcl.TComboBox YearComboBox;
        public Borland.Vcl.TLabel RowDescriptionLabel;
        public Borland.Vcl.TLabel Label2;
        public Borland.Vcl.TButton YesButton;
        public Borland.Vcl.TButton NoButton;
        public Borland.Vcl.TLabel CurrentRowLabel;
        internal CustomDataRows.TCustomDataRowManager FRowManager;
        internal CustomVisualRows.TCustomVisualDataRow FSelectedRow;
        /// <summary>
        /// Design-time caption of CurrentRowLabel, captured once in Init and used as the format
        /// string on every refresh, because the label's caption is overwritten each time.
        /// </summary>
        internal System.String FCurrentRowLabelOriginal;
        public void SameRoundRowCheckBoxClick(System.Object Sender)
        {
            this.YearComboBox.Enabled = !SameRoundRowCheckBox.Checked;
            this.UpdateSelectedText();
        }

        public void YearComboBoxChange(System.Object Sender)
        {
            this.UpdateSelectedText();
        }

        internal void UpdateSelectedText()
        {
            CustomDataRows.TCustomDataRow vDataRow;
            System.String vLanguage;
            // Row captions are shown in the manager's first language.
            if (this.FRowManager.Languages.Count > 0) {
                vLanguage = FRowManager.Languages.get_Strings(0);
            } else {
                vLanguage = "";
            }
            System.String vLoadYear;
            // With one round row shared by all columns, the row at index 0 is shown; otherwise the
            // row at the selected combo index is shown, labelled with the combo text.
            if (this.FRowManager.SameRoundRow) {
                vDataRow = FRowManager[0];
                vLoadYear = AccountRowManagerStrings.Units.AccountRowManagerStrings.AccountRowManagerStrings_AllYearsRoundRowSelectedStr;
            } else {
                vDataRow = FRowManager[this.YearComboBox.ItemIndex];
                vLoadYear = YearComboBox.Text;
            }
            // With no row at that index, the label shows the NoRoundRowSelected text instead of a
            // caption.
            if (vDataRow != null) {
                this.CurrentRowLabel.Caption = Borland.Vcl.Units.SysUtils.Format(FCurrentRowLabelOriginal, new System.Object[] {vLoadYear, vDataRow[vLanguage]});
            } else {
                this.CurrentRowLabel.Caption = Borland.Vcl.Units.SysUtils.Format(FCurrentRowLabelOriginal, new System.Object[] {vLoadYear, AccountRowManagerStrings.Units.AccountRowManagerStrings.AccountRowManagerStrings_NoRoundRowSelectedStr});
            }
        }

        internal void Init(CustomDataRows.TCustomDataRowManager aRowManager, CustomVisualRows.TCustomVisualDataRow aSelectedRow)
        {
            this.FRowManager = aRowManager;
            this.FSelectedRow = aSelectedRow;
            // Must run before UpdateSelectedText, which formats with this captured caption.
            this.FCurrentRowLabelOriginal = this.CurrentRowLabel.Caption;
            this.YearComboBox.Items.Clear();
            // One entry per value column: index 0 closing balance, index 1 opening balance, then
            // numbered balances from 2. For example, four value columns give closing, opening,
            // balance 2 and balance 3, so combo indices match column indices.
            if (aRowManager.ValueColumnCount > 0) {
                YearComboBox.Items.Add(AccountRowManagerStrings.Units.AccountRowManagerStrings.AccountRowManagerStrings_ClosingBalanceStr);
            }
            if (aRowManager.ValueColumnCount > 1) {
                YearComboBox.Items.Add(AccountRowManagerStrings.Units.AccountRowManagerStrings.AccountRowManagerStrings_OpeningBalanceStr);
            }
            System.Int32 vLooper = 2;
            System.Int32 stop = aRowManager.ValueColumnCount - 1;
            // The bound is raised by one so that the do-while stops after adding column
            // ValueColumnCount - 1; with fewer than three columns the loop is skipped.
            if (vLooper <= stop) {
                stop++;
                do {
                    this.YearComboBox.Items.Add(Borland.Vcl.Units.SysUtils.Format(AccountRowManagerStrings.Units.AccountRowManagerStrings.AccountRowManagerStrings_BalanceStr, new System.Object[] {Borland.Vcl.Units.SysUtils.IntToStr(vLooper)}));
                    vLooper++;
                } while (!(vLooper == stop));
            }
            if (YearComboBox.Items.Count > 0) {
                YearComboBox.ItemIndex = 0;
            }
            this.UpdateSelectedText();
            // RowDescriptionLabel's design-time caption is itself the format string, so it is
            // formatted only once per form.
            this.RowDescriptionLabel.Caption = Borland.Vcl.Units.SysUtils.Format(RowDescriptionLabel.Caption, new System.Object[] {aSelectedRow.Caption});
            this.SameRoundRowCheckBox.Checked = aRowManager.SameRoundRow;
            // Called explicitly so that the combo's enabled state and the label match the checkbox
            // after Init.
            this.SameRoundRowCheckBoxClick(this);
        }

        public static void Execute(CustomDataRows.TCustomDataRowManager aRowManager, CustomVisualRows.TCustomVisualDataRow aSelectedRow)
        {
            TSelectRowManagerRoundRowForm vInstance;
            vInstance = new TSelectRowManagerRoundRowForm(null);
            try {
                vInstance.Init(aRowManager, aSelectedRow);
                // SetRoundRow runs only on mrYes; any other modal result skips it.
                if (vInstance.ShowModal() == Borland.Vcl.Units.Controls.mrYes) {
                    vInstance.SetRoundRow();
                }
            } finally {
                vInstance.Free();
            }
        }
        
        public TSelectRowManagerRoundRowForm(System.ComponentModel.Component AOwner) : base(AOwner)
        {
        }
    }
} // "SelectRowManagerRoundRowFormUnit"
