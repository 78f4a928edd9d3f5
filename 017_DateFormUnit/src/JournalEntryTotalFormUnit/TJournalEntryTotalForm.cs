/*
 * Lets the user edit a journal-entry-total condition: a comparison operator picked from
 * OperatorComboBox plus up to two currency amounts. ShowJournalEntryTotalForm creates the dialog,
 * calls Init to load the expression into the controls, shows it modally, and calls GetData only
 * when the result is OK. The table Units.JournalEntryTotalFormUnit.OperatorComboBoxParameterCount,
 * indexed by the combo box's ItemIndex, gives how many amounts each operator needs. That count
 * decides which edits are visible, which ones OKButtonClick validates, and which ones GetData
 * reads. Init must store the label positions before OperatorComboBoxChange runs, because that
 * handler moves CurrencyLabel to them.
 */
using System;
using Borland.Delphi;
using Borland.Vcl;
namespace JournalEntryTotalFormUnit {
    using HelpSystemUnit;
    using JournalEntryTotalExpressionUnit;
    using CYVEVIAMessagesUnit;
    using TaExpressionUnit;
    using TaQueryManagerUnit;
    using TaQueryMiscellaneousRoutinesUnit.Units;
    [TUnitName("JournalEntryTotalFormUnit")]
    public class TJournalEntryTotalForm : Borland.Vcl.TForm {
        public Borland.Vcl.TLabel JournalEntryTotalLabel;
        public Borland.Vcl.TComboBox OperatorComboBox;
        public Borland.Vcl.TEdit JournalEntryTotalEdit1;
        public Borland.Vcl.TLabel ToLabel;
        public Borland.Vcl.TEdit JournalEntryTotalEdit2;
        public Borland.Vcl.TLabel CurrencyLabel;
        public Borland.Vcl.TButton OKButton;
        public Borland.Vcl.TButton CancelButton;
        public Borland.Vcl.TButton HelpButton;
        internal TTaQueryManager FTaQueryManager;
        // Stored labels places
        internal int FCurrencyLabelPlace1;
        /// <summary>
        /// The designed Left of CurrencyLabel, restored when two amounts are shown. Init captures
        /// both values before any call to OperatorComboBoxChange.
        /// </summary>
        internal int FCurrencyLabelPlace2;
        // Event handlers
        public void FormKeyDown(System.Object Sender, ref ushort Key, Borland.Vcl.TShiftState Shift) {
            // 112 is the Windows virtual-key code for F1. An empty shift set means Shift, Ctrl and
            // Alt are all released, so only a plain F1 opens help.
            const ushort VK_F1 = 112;
            if (Key == VK_F1 && Shift == default(Borland.Vcl.TShiftState)) {
                this.HelpButtonClick(Sender);
            }
        }
        // Event handlers
        public void HelpButtonClick(System.Object Sender) {
            THelpSystem.ShowHelp("Query_EditJournalEntryTotalExpression");
        }
        // Event handlers
        public void OperatorComboBoxChange(System.Object Sender) {
            // The parameter count for the selected operator drives the layout. With 0, both edits
            // and the currency label are hidden. With 1, only the first edit and the label show.
            // With 2 or more, ToLabel and the second edit also appear.
            if (Units.JournalEntryTotalFormUnit.OperatorComboBoxParameterCount[this.OperatorComboBox.ItemIndex] > 0) {
                this.JournalEntryTotalEdit1.Visible = true;
                this.CurrencyLabel.Visible = true;
            }
            else {
                this.JournalEntryTotalEdit1.Visible = false;
                this.CurrencyLabel.Visible = false;
            }
            if (Units.JournalEntryTotalFormUnit.OperatorComboBoxParameterCount[this.OperatorComboBox.ItemIndex] > 1) {
                this.ToLabel.Visible = true;
                this.JournalEntryTotalEdit2.Visible = true;
                // With two amounts the label keeps its designed place. Otherwise it moves left to
                // where ToLabel sits.
                this.CurrencyLabel.Left = this.FCurrencyLabelPlace2;
            }
            else {
                this.ToLabel.Visible = false;
                this.JournalEntryTotalEdit2.Visible = false;
                this.CurrencyLabel.Left = this.FCurrencyLabelPlace1;
            }
        }
        // Event handlers
        public void OKButtonClick(System.Object Sender) {
            // Operators that take no amount skip validation entirely, so OK closes the dialog with
            // nothing to check.
            if (Units.JournalEntryTotalFormUnit.OperatorComboBoxParameterCount[this.OperatorComboBox.ItemIndex] != 0) {
                this.OKButton.SetFocus();
                // AmountIsOK is cleared by a failure in the first edit. Amount1IsOK is cleared
                // only by a parse failure or negative value in the second edit. The branch chain
                // below combines the two flags.
                bool AmountIsOK = true;
                bool Amount1IsOK = true;
                Borland.Delphi.Currency Amount1 = (Borland.Delphi.Currency)0;
                Borland.Delphi.Currency Amount2 = (Borland.Delphi.Currency)0;
                // s stays empty unless an amount is negative. In that case it holds a leading
                // space plus the negative-not-allowed text, which some messages below append.
                string s = Borland.Vcl.Units.SysUtils.EmptyStr;
                var StrL = new Borland.Vcl.TStringList();
                try {
                    // Each line of this string becomes one StrL item. Items 0 to 3 are used as
                    // format arguments in the messages below.
                    StrL.Text = TransactionAnalysisStrings.Units.TransactionAnalysisStrings.cMessageStrAmount;
                    try {
                        // Thousand separators are removed before parsing. Blank or non-numeric
                        // text makes StrToCurr throw; the catch marks the edit bad but leaves s
                        // empty. A negative value parses but still fails, and it fills s.
                        Amount1 = Borland.Vcl.Units.SysUtils.StrToCurr(TaQueryMiscellaneousRoutinesUnit.DeleteThousandSeparators(this.JournalEntryTotalEdit1.Text));
                        if (Amount1 < 0) {
                            AmountIsOK = false;
                            s = " " + Borland.Vcl.Units.SysUtils.Format(TransactionAnalysisUIStrings.Units.TransactionAnalysisUIStrings.cMessageStrNegativeNotAllowed, new Object[] { StrL[0] });
                        }
                    }
                    catch (System.Exception) {
                        AmountIsOK = false;
                    }
                    // The second edit is parsed and checked only for operators that take two
                    // amounts. Otherwise Amount1IsOK stays true and Amount2 stays 0.
                    if (Units.JournalEntryTotalFormUnit.OperatorComboBoxParameterCount[this.OperatorComboBox.ItemIndex] > 1) {
                        try {
                            Amount2 = Borland.Vcl.Units.SysUtils.StrToCurr(TaQueryMiscellaneousRoutinesUnit.DeleteThousandSeparators(this.JournalEntryTotalEdit2.Text));
                            if (Amount2 < 0) {
                                Amount1IsOK = false;
                                s = " " + Borland.Vcl.Units.SysUtils.Format(TransactionAnalysisUIStrings.Units.TransactionAnalysisUIStrings.cMessageStrNegativeNotAllowed, new Object[] { StrL[0] });
                            }
                        }
                        catch (System.Exception) {
                            Amount1IsOK = false;
                        }
                    }
                    // Errors in the first edit are reported first, and focus moves to that edit.
                    // The message is chosen by which edits are blank, so an empty edit gets a "not
                    // stated" style text rather than the invalid-value one.
                    if (!AmountIsOK) {
                        this.JournalEntryTotalEdit1.SetFocus();
                        // Both edits failed. There are four cases: both blank, only the first
                        // blank, only the second blank, or neither blank but both invalid or
                        // negative.
                        if (!Amount1IsOK) {
                            if (TaQueryMiscellaneousRoutinesUnit.IsEmpty(this.JournalEntryTotalEdit1.Text, true)) {
                                if (TaQueryMiscellaneousRoutinesUnit.IsEmpty(this.JournalEntryTotalEdit2.Text, true)) {
                                    TMEPMessages.ErrMsg(TErrMsgKind.ErrOk, 1001, Borland.Vcl.Units.SysUtils.Format(TransactionAnalysisUIStrings.Units.TransactionAnalysisUIStrings.cMessageStrYouHaveNotStatedAny, new Object[] { StrL[2] }), "", "");
                                }
                                else {
                                    TMEPMessages.ErrMsg(TErrMsgKind.ErrOk, 1001, Borland.Vcl.Units.SysUtils.Format(TransactionAnalysisStrings.Units.TransactionAnalysisStrings.cMessageStr55, new Object[] { StrL[1], s }), "", "");
                                }
                            }
                            else if (TaQueryMiscellaneousRoutinesUnit.IsEmpty(this.JournalEntryTotalEdit2.Text, true)) {
                                TMEPMessages.ErrMsg(TErrMsgKind.ErrOk, 1001, Borland.Vcl.Units.SysUtils.Format(TransactionAnalysisStrings.Units.TransactionAnalysisStrings.cMessageStr56, new Object[] { StrL[1], s }), "", "");
                            }
                            else {
                                TMEPMessages.ErrMsg(TErrMsgKind.ErrOk, 1001, Borland.Vcl.Units.SysUtils.Format(TransactionAnalysisStrings.Units.TransactionAnalysisStrings.cMessageStr57, new Object[] { StrL[3], s }), "", "");
                            }
                        }
                        else {
                            // Only the first edit failed. The message differs between two-amount
                            // and one-amount operators, and between a blank first edit and an
                            // invalid or negative one.
                            if (Units.JournalEntryTotalFormUnit.OperatorComboBoxParameterCount[this.OperatorComboBox.ItemIndex] > 1) {
                                if (TaQueryMiscellaneousRoutinesUnit.IsEmpty(this.JournalEntryTotalEdit1.Text, true)) {
                                    TMEPMessages.ErrMsg(TErrMsgKind.ErrOk, 1001, Borland.Vcl.Units.SysUtils.Format(TransactionAnalysisStrings.Units.TransactionAnalysisStrings.cMessageStr58, new Object[] { StrL[1] }), "", "");
                                }
                                else {
                                    TMEPMessages.ErrMsg(TErrMsgKind.ErrOk, 1001, Borland.Vcl.Units.SysUtils.Format(TransactionAnalysisStrings.Units.TransactionAnalysisStrings.cMessageStr59, new Object[] { StrL[1], s }), "", "");
                                }
                            }
                            else {
                                if (TaQueryMiscellaneousRoutinesUnit.IsEmpty(this.JournalEntryTotalEdit1.Text, true)) {
                                    TMEPMessages.ErrMsg(TErrMsgKind.ErrOk, 1001, Borland.Vcl.Units.SysUtils.Format(TransactionAnalysisStrings.Units.TransactionAnalysisStrings.cMessageStr60, new Object[] { StrL[0] }), "", "");
                                }
                                else {
                                    TMEPMessages.ErrMsg(TErrMsgKind.ErrOk, 1001, Borland.Vcl.Units.SysUtils.Format(TransactionAnalysisStrings.Units.TransactionAnalysisStrings.cMessageStr61, new Object[] { TaQueryMiscellaneousRoutinesUnit.MakeFirstLetterUpperCase(StrL[1]), s }), "", "");
                                }
                            }
                        }
                    }
                    else if (!Amount1IsOK) {
                        this.JournalEntryTotalEdit2.SetFocus();
                        if (TaQueryMiscellaneousRoutinesUnit.IsEmpty(this.JournalEntryTotalEdit2.Text, true)) {
                            TMEPMessages.ErrMsg(TErrMsgKind.ErrOk, 1001, Borland.Vcl.Units.SysUtils.Format(TransactionAnalysisStrings.Units.TransactionAnalysisStrings.cMessageStr62, new Object[] { StrL[1] }), "", "");
                        }
                        else {
                            TMEPMessages.ErrMsg(TErrMsgKind.ErrOk, 1001, Borland.Vcl.Units.SysUtils.Format(TransactionAnalysisStrings.Units.TransactionAnalysisStrings.cMessageStr63, new Object[] { StrL[1], s }), "", "");
                        }
                    }
                    else if (Units.JournalEntryTotalFormUnit.OperatorComboBoxParameterCount[this.OperatorComboBox.ItemIndex] > 1 && Amount1 > Amount2) {
                        AmountIsOK = false;
                        this.JournalEntryTotalEdit1.SetFocus();
                        TMEPMessages.ErrMsg(TErrMsgKind.ErrOk, 1001, Borland.Vcl.Units.SysUtils.Format(TransactionAnalysisUIStrings.Units.TransactionAnalysisUIStrings.cMessageStr64, new Object[] { StrL[1] }), "", "");
                    }
                    // Resetting ModalResult to its default keeps the modal dialog open after any
                    // error, so the user can correct the input.
                    if (!(AmountIsOK && Amount1IsOK)) {
                        this.ModalResult = default(Borland.Vcl.TModalResult);
                    }
                }
                finally {
                    // The list is freed in finally, so it is released even when a message call
                    // throws.
                    StrL.Free();
                }
            }
        }
        /// <summary>
        /// Loads an existing expression into the controls. An expression that contains nothing
        /// opens with greater-than-or-equal selected and both edits blank.
        /// </summary>
        internal void Init(TTaQueryManager TaQueryManager, TJournalEntryTotalExpression AExpression) {
            this.FTaQueryManager = TaQueryManager;
            TOperatorInExpression OperatorInExpression;
            if (AExpression.ContainsSomething()) {
                OperatorInExpression = AExpression.Operator;
            }
            else {
                OperatorInExpression = TaExpressionUnit.TOperatorInExpression.oieGreatherThanOrEqualTo;
            }
            // These positions are read from the designed layout before OperatorComboBoxChange at
            // the end of Init moves CurrencyLabel.
            this.FCurrencyLabelPlace1 = this.ToLabel.Left;
            this.FCurrencyLabelPlace2 = this.CurrencyLabel.Left;
            // Maps the operator to its combo box position. GetData applies the reverse mapping, so
            // both switches and the item order in OperatorComboBoxParameterCount must change
            // together.
            switch (OperatorInExpression) {
                case TaExpressionUnit.TOperatorInExpression.oieEqualTo:
                    this.OperatorComboBox.ItemIndex = 1;
                    break;
                case TaExpressionUnit.TOperatorInExpression.oieNotEqualTo:
                    this.OperatorComboBox.ItemIndex = 2;
                    break;
                case TaExpressionUnit.TOperatorInExpression.oieGreatherThan:
                    this.OperatorComboBox.ItemIndex = 3;
                    break;
                case TaExpressionUnit.TOperatorInExpression.oieGreatherThanOrEqualTo:
                    this.OperatorComboBox.ItemIndex = 4;
                    break;
                case TaExpressionUnit.TOperatorInExpression.oieLessThan:
                    this.OperatorComboBox.ItemIndex = 5;
                    break;
                case TaExpressionUnit.TOperatorInExpression.oieLessThanOrEqualTo:
                    this.OperatorComboBox.ItemIndex = 6;
                    break;
                case TaExpressionUnit.TOperatorInExpression.oieInInterval:
                    this.OperatorComboBox.ItemIndex = 7;
                    break;
                case TaExpressionUnit.TOperatorInExpression.oieNotInInterval:
                    this.OperatorComboBox.ItemIndex = 8;
                    break;
                case TaExpressionUnit.TOperatorInExpression.oieUnbalancedJournalEntry:
                    this.OperatorComboBox.ItemIndex = 9;
                    break;
                case TaExpressionUnit.TOperatorInExpression.oieNoExpression:
                default:
                    this.OperatorComboBox.ItemIndex = 0;
                    break;
            }
            // Both edits are cleared first. Then only the amounts the operator uses are filled, so
            // stale text never appears in a hidden edit.
            this.JournalEntryTotalEdit1.Text = Borland.Vcl.Units.SysUtils.EmptyStr;
            this.JournalEntryTotalEdit2.Text = Borland.Vcl.Units.SysUtils.EmptyStr;
            if (AExpression.ContainsSomething() && Units.JournalEntryTotalFormUnit.OperatorComboBoxParameterCount[this.OperatorComboBox.ItemIndex] > 0) {
                this.JournalEntryTotalEdit1.Text = Borland.Vcl.Units.SysUtils.CurrToStr(AExpression.JournalEntryTotal1);
                if (Units.JournalEntryTotalFormUnit.OperatorComboBoxParameterCount[this.OperatorComboBox.ItemIndex] > 1) {
                    this.JournalEntryTotalEdit2.Text = Borland.Vcl.Units.SysUtils.CurrToStr(AExpression.JournalEntryTotal2);
                }
            }
            // Applies visibility and label position for the selected operator. No sender is needed
            // because the handler only reads ItemIndex.
            this.OperatorComboBoxChange(null);
        }
        /// <summary>
        /// Writes the dialog state back into the expression. It is called only after OK, so the
        /// text has already passed OKButtonClick's checks and is parsed here without a catch.
        /// </summary>
        internal void GetData(TJournalEntryTotalExpression AExpression) {
            switch (this.OperatorComboBox.ItemIndex) {
                case 1:
                    AExpression.Operator = TaExpressionUnit.TOperatorInExpression.oieEqualTo;
                    break;
                case 2:
                    AExpression.Operator = TaExpressionUnit.TOperatorInExpression.oieNotEqualTo;
                    break;
                case 3:
                    AExpression.Operator = TaExpressionUnit.TOperatorInExpression.oieGreatherThan;
                    break;
                case 4:
                    AExpression.Operator = TaExpressionUnit.TOperatorInExpression.oieGreatherThanOrEqualTo;
                    break;
                case 5:
                    AExpression.Operator = TaExpressionUnit.TOperatorInExpression.oieLessThan;
                    break;
                case 6:
                    AExpression.Operator = TaExpressionUnit.TOperatorInExpression.oieLessThanOrEqualTo;
                    break;
                case 7:
                    AExpression.Operator = TaExpressionUnit.TOperatorInExpression.oieInInterval;
                    break;
                case 8:
                    AExpression.Operator = TaExpressionUnit.TOperatorInExpression.oieNotInInterval;
                    break;
                case 9:
                    AExpression.Operator = TaExpressionUnit.TOperatorInExpression.oieUnbalancedJournalEntry;
                    break;
                case 0:
                default:
                    AExpression.Operator = TaExpressionUnit.TOperatorInExpression.oieNoExpression;
                    break;
            }
            // Both totals are zeroed first, so an operator with fewer amounts never keeps values
            // from the previous expression.
            AExpression.JournalEntryTotal1 = (Borland.Delphi.Currency)0;
            AExpression.JournalEntryTotal2 = (Borland.Delphi.Currency)0;
            if (Units.JournalEntryTotalFormUnit.OperatorComboBoxParameterCount[this.OperatorComboBox.ItemIndex] > 0) {
                AExpression.JournalEntryTotal1 = Borland.Vcl.Units.SysUtils.StrToCurr(TaQueryMiscellaneousRoutinesUnit.DeleteThousandSeparators(this.JournalEntryTotalEdit1.Text));
                if (Units.JournalEntryTotalFormUnit.OperatorComboBoxParameterCount[this.OperatorComboBox.ItemIndex] > 1) {
                    AExpression.JournalEntryTotal2 = Borland.Vcl.Units.SysUtils.StrToCurr(TaQueryMiscellaneousRoutinesUnit.DeleteThousandSeparators(this.JournalEntryTotalEdit2.Text));
                    // Equal bounds collapse an interval into a single value. In interval 100 to
                    // 100 becomes equal to 100, and not in interval 100 to 100 becomes not equal
                    // to 100.
                    if (AExpression.JournalEntryTotal1 == AExpression.JournalEntryTotal2) {
                        if (AExpression.Operator == TaExpressionUnit.TOperatorInExpression.oieInInterval) {
                            AExpression.Operator = TaExpressionUnit.TOperatorInExpression.oieEqualTo;
                        }
                        if (AExpression.Operator == TaExpressionUnit.TOperatorInExpression.oieNotInInterval) {
                            AExpression.Operator = TaExpressionUnit.TOperatorInExpression.oieNotEqualTo;
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Runs the whole edit cycle and returns the ShowModal result. AExpression is changed only
        /// when that result is 1, the VCL value for OK; on cancel it is left as it was.
        /// </summary>
        public static int ShowJournalEntryTotalForm(TTaQueryManager TaQueryManager, TJournalEntryTotalExpression AExpression) {
            const int mrOk = 1;
            int result;
            // The form is created with no owner, so the finally block must free it whatever Init,
            // ShowModal or GetData does.
            var JournalEntryTotalForm = new TJournalEntryTotalForm(null);
            try {
                JournalEntryTotalForm.Init(TaQueryManager, AExpression);
                result = JournalEntryTotalForm.ShowModal();
                if (result == mrOk) {
                    JournalEntryTotalForm.GetData(AExpression);
                }
            }
            finally {
                JournalEntryTotalForm.Free();
            }
            return result;
        }
        public TJournalEntryTotalForm(System.ComponentModel.Component AOwner) : base(AOwner) {
        }
    }
}
