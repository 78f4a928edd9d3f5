/*
 * Edits a journal id condition made of an operator and up to two id values. TJournalIdForm is a
 * modal dialog with the same flow as the journal entry id dialog: Init builds a
 * TJournalIdUiHandler over its controls, OK cannot close the dialog while OkPressedValidate fails,
 * and values are copied back through GetData only on OK. The handler maps each operator to a combo
 * index (1 to 8, with 0 for no expression) in Init and back in GetData. It shows the edits that
 * the selected index needs according to OperatorComboBoxParameterCount. GetData also simplifies
 * conditions whose values make the operator redundant, and OkPressedValidate checks value length
 * and interval order.
 */
namespace JournalIdFormUnit {
  using Borland.Delphi;
  using Borland.Vcl;
  using JournalIdExpressionUnit;
  using CYVEVIAMessagesUnit;
  using System;
  using System.ComponentModel;
  using System.Runtime;
  using System.Runtime.CompilerServices;
  using TaExpressionUnit;
  using TaQueryManagerUnit;
  using TransactionAnalysisStrings;
  using TransactionAnalysisUIStrings;
  using SysUtilsUnit = Borland.Vcl.Units.SysUtils;
  using SystemUnit = Borland.Delphi.Units.System;

  [TUnitName("JournalIdFormUnit")]
  public class TJournalIdForm : TForm {
    private const ushort VK_F1 = 112;

    public TLabel JournalIdLabel;
    public TComboBox OperatorComboBox;
    public TEdit JournalIdEdit1;
    public TLabel ToLabel;
    public TEdit JournalIdEdit2;
    public TButton OKButton;
    public TButton CancelButton;
    public TButton HelpButton;
    internal TTaQueryManager FTaQueryManager;
    internal TJournalIdUiHandler FUiHandler;

    public void FormKeyDown(object Sender, ref ushort Key, TShiftState Shift) {
      if (VK_F1 == Key && Shift == new TShiftState( )) {
        this.HelpButtonClick(Sender);
      }
    }

    public void HelpButtonClick(object Sender) {
      HelpSystemUnit.THelpSystem.ShowHelp("Query_EditJournalIdExpression");
    }

    public void OKButtonClick(object Sender) {
      this.OKButton.SetFocus();
      if ( ! this.FUiHandler.OkPressedValidate()) {
        this.ModalResult = TModalResult.mrNone;
      }
    }

    public void FormDestroy(object Sender) {
      {
        object tempref_FUiHandler = this.FUiHandler;
        SysUtilsUnit.FreeAndNil(ref tempref_FUiHandler);
        this.FUiHandler = tempref_FUiHandler as TJournalIdUiHandler;
      }
    }

    internal void Init(TTaQueryManager TaQueryManager, TJournalIdExpression AExpression) {
      this.FTaQueryManager = TaQueryManager;
      // Passing true makes an empty expression open with the equal-to operator instead of its
      // stored one.
      this.FUiHandler = new TJournalIdUiHandler(true, this.JournalIdLabel, this.OperatorComboBox, this.JournalIdEdit1, this.ToLabel, this.JournalIdEdit2);
      this.FUiHandler.Init(AExpression);
    }

    internal void GetData(TJournalIdExpression AExpression) {
      this.FUiHandler.GetData(AExpression);
    }

    public static int ShowJournalIdForm(TTaQueryManager TaQueryManager, TJournalIdExpression AExpression) {
      var Result = default(int);
      TJournalIdForm FormJournalIdForm = default(TJournalIdForm);

      FormJournalIdForm = new TJournalIdForm(null);
      try {
        FormJournalIdForm.Init(TaQueryManager, AExpression);
        Result = FormJournalIdForm.ShowModal();
        if ((int)TModalResult.mrOk == Result) {
          FormJournalIdForm.GetData(AExpression);
        }
      } finally {
        FormJournalIdForm.Free();
      }

      return Result;
    }

    static TJournalIdForm() {
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Units.JournalIdFormUnit).TypeHandle);
    }

    public TJournalIdForm(System.ComponentModel.Component AOwner) : base(AOwner) {
    }

  }

  [TUnitName("JournalIdFormUnit")]
  public class TJournalIdUiHandler {
    /// <summary>
    /// When true, Init selects equal-to for an expression that contains nothing instead of using
    /// its stored operator.
    /// </summary>
    internal bool FSetDefaultOperator;
    internal TLabel FJournalIdLabel;
    internal TComboBox FOperatorComboBox;
    internal TEdit FJournalIdEdit1;
    internal TLabel FToLabel;
    internal TEdit FJournalIdEdit2;

    public TJournalIdUiHandler(bool SetDefaultOperator, TLabel JournalIdLabel, TComboBox OperatorComboBox, TEdit JournalIdEdit1, TLabel ToLabel, TEdit JournalIdEdit2) {
      this.FSetDefaultOperator = SetDefaultOperator;
      this.FJournalIdLabel = JournalIdLabel;
      this.FOperatorComboBox = OperatorComboBox;
      this.FJournalIdEdit1 = JournalIdEdit1;
      this.FToLabel = ToLabel;
      this.FJournalIdEdit2 = JournalIdEdit2;
      // Wiring OnChange here means every user change of operator immediately shows or hides the
      // edits; Init calls the same method itself after setting the index.
      this.FOperatorComboBox.OnChange = this.OperatorComboBoxChange;
    }

    public void OperatorComboBoxChange(object Sender) {
      // The parameter count for the selected index decides visibility: 0 hides both edits, 1 shows
      // only the first, and 2 or more also shows the "to" label and the second edit.
      if (0 < Units.JournalIdFormUnit.OperatorComboBoxParameterCount[this.FOperatorComboBox.ItemIndex]) {
        this.FJournalIdEdit1.Visible = true;
      } else {
        this.FJournalIdEdit1.Visible = false;
      }

      if (1 < Units.JournalIdFormUnit.OperatorComboBoxParameterCount[this.FOperatorComboBox.ItemIndex]) {
        this.FToLabel.Visible = true;
        this.FJournalIdEdit2.Visible = true;
      } else {
        this.FToLabel.Visible = false;
        this.FJournalIdEdit2.Visible = false;
      }
    }

    public void Init(TJournalIdExpression AExpression) {
      // If the expression contains something, or defaults are off, its own operator picks the
      // index; otherwise equal-to is used, so a blank expression opened from TJournalIdForm
      // selects index 1.
      switch (AExpression.ContainsSomething() || ( ! this.FSetDefaultOperator) ? AExpression.Operator : TOperatorInExpression.oieEqualTo) {
        case TOperatorInExpression.oieEqualTo: {
          this.FOperatorComboBox.ItemIndex = 1;
          break;
        }
        case TOperatorInExpression.oieNotEqualTo: {
          this.FOperatorComboBox.ItemIndex = 2;
          break;
        }
        case TOperatorInExpression.oieGreatherThan: {
          this.FOperatorComboBox.ItemIndex = 3;
          break;
        }
        case TOperatorInExpression.oieGreatherThanOrEqualTo: {
          this.FOperatorComboBox.ItemIndex = 4;
          break;
        }
        case TOperatorInExpression.oieLessThan: {
          this.FOperatorComboBox.ItemIndex = 5;
          break;
        }
        case TOperatorInExpression.oieLessThanOrEqualTo: {
          this.FOperatorComboBox.ItemIndex = 6;
          break;
        }
        case TOperatorInExpression.oieInInterval: {
          this.FOperatorComboBox.ItemIndex = 7;
          break;
        }
        case TOperatorInExpression.oieNotInInterval: {
          this.FOperatorComboBox.ItemIndex = 8;
          break;
        }
        // Any operator without its own case, such as no expression, selects index 0.
        default: {
          this.FOperatorComboBox.ItemIndex = 0;
          break;
        }
      }

      // Both edits are cleared first so an edit the selected operator does not use shows no stale
      // value; for a one-operand index JournalId2 stays blank even if the expression holds one.
      this.FJournalIdEdit1.Text = SysUtilsUnit.EmptyStr;
      this.FJournalIdEdit2.Text = SysUtilsUnit.EmptyStr;
      if (0 < Units.JournalIdFormUnit.OperatorComboBoxParameterCount[this.FOperatorComboBox.ItemIndex]) {
        this.FJournalIdEdit1.Text = AExpression.JournalId1;
        if (1 < Units.JournalIdFormUnit.OperatorComboBoxParameterCount[this.FOperatorComboBox.ItemIndex]) {
          this.FJournalIdEdit2.Text = AExpression.JournalId2;
        }
      }

      // Called directly so edit visibility matches the index set above.
      this.OperatorComboBoxChange( null);
    }

    public void GetData(TJournalIdExpression AExpression) {
      // Reverses the mapping in Init; index 0 or any unlisted index, including -1 for no
      // selection, becomes no expression.
      switch (this.FOperatorComboBox.ItemIndex) {
        case 1: {
          AExpression.Operator = TOperatorInExpression.oieEqualTo;
          break;
        }
        case 2: {
          AExpression.Operator = TOperatorInExpression.oieNotEqualTo;
          break;
        }
        case 3: {
          AExpression.Operator = TOperatorInExpression.oieGreatherThan;
          break;
        }
        case 4: {
          AExpression.Operator = TOperatorInExpression.oieGreatherThanOrEqualTo;
          break;
        }
        case 5: {
          AExpression.Operator = TOperatorInExpression.oieLessThan;
          break;
        }
        case 6: {
          AExpression.Operator = TOperatorInExpression.oieLessThanOrEqualTo;
          break;
        }
        case 7: {
          AExpression.Operator = TOperatorInExpression.oieInInterval;
          break;
        }
        case 8: {
          AExpression.Operator = TOperatorInExpression.oieNotInInterval;
          break;
        }
        default: {
          AExpression.Operator = TOperatorInExpression.oieNoExpression;
          break;
        }
      }

      // Both values are cleared and then filled only for the operands the final operator uses, so
      // text left in a hidden edit is not stored.
      AExpression.JournalId1 = SysUtilsUnit.EmptyStr;
      AExpression.JournalId2 = SysUtilsUnit.EmptyStr;
      // With an empty first value the operator is simplified: greater-than becomes not-equal-to,
      // since every non-empty value is greater than empty; less-than-or-equal-to becomes equal-to;
      // greater-than-or-equal-to and less-than become no expression. Other operators are kept.
      if (0 == SystemUnit.StrCompS(this.FJournalIdEdit1.Text, SysUtilsUnit.EmptyStr)) {
        switch (AExpression.Operator) {
          case TOperatorInExpression.oieGreatherThan: {
            AExpression.Operator = TOperatorInExpression.oieNotEqualTo;
            break;
          }
          case TOperatorInExpression.oieGreatherThanOrEqualTo:
          case TOperatorInExpression.oieLessThan: {
            AExpression.Operator = TOperatorInExpression.oieNoExpression;
            break;
          }
          case TOperatorInExpression.oieLessThanOrEqualTo: {
            AExpression.Operator = TOperatorInExpression.oieEqualTo;
            break;
          }
        }
      }

      // The count is looked up by the possibly rewritten operator, not by combo index, so a
      // rewrite above can drop the stored values.
      if (0 < TaExpressionUnit.Units.TaExpressionUnit.OperatorParameterCount[
        (int                           )AExpression.Operator]) {
        AExpression.JournalId1 = this.FJournalIdEdit1.Text;
        if (1 < TaExpressionUnit.Units.TaExpressionUnit.OperatorParameterCount[
          (int                           )AExpression.Operator]) {
          AExpression.JournalId2 = this.FJournalIdEdit2.Text;
          // An interval whose ends are the same text collapses: in-interval "100" to "100" becomes
          // equal-to "100" and not-in-interval becomes not-equal-to; JournalId2 keeps its copy.
          if (0 == SystemUnit.StrCompS(AExpression.JournalId1, AExpression.JournalId2)) {
            if (TOperatorInExpression.oieInInterval == AExpression.Operator) {
              AExpression.Operator = TOperatorInExpression.oieEqualTo;
            }

            if (TOperatorInExpression.oieNotInInterval == AExpression.Operator) {
              AExpression.Operator = TOperatorInExpression.oieNotEqualTo;
            }
          }
        }
      }
    }

    /// <summary>
    /// Returns true at once when the selected operator takes no values. Otherwise it trims both
    /// edits in place and rejects values longer than 30 characters, showing one error for the
    /// failing case and focusing the offending edit. For two-value operators it also checks that
    /// the first value is not greater than the second.
    /// </summary>
    public bool OkPressedValidate() {
      var Result = default(bool);
      TStringList MessageList = default(TStringList);
      var Edit1OK = default(bool);
      var Edit2OK = default(bool);
      var TryIntCompare = default(bool);
      var Edit1Int = default(int);
      var Edit2Int = default(int);

      Result = true;
      if (0 != Units.JournalIdFormUnit.OperatorComboBoxParameterCount[this.FOperatorComboBox.ItemIndex]) {
        this.FJournalIdEdit1.Text = SysUtilsUnit.Trim(this.FJournalIdEdit1.Text);
        this.FJournalIdEdit2.Text = SysUtilsUnit.Trim(this.FJournalIdEdit2.Text);
        Edit1OK = true;
        Edit2OK = true;
        // The null-conditional treats a missing text as length 0, which always passes.
        if (30 < (this.FJournalIdEdit1.Text?.Length ?? 0)) {
          Edit1OK = false;
        }

        // The second edit's length is checked only when the operator uses it, so a long hidden
        // value is ignored.
        if (1 < Units.JournalIdFormUnit.OperatorComboBoxParameterCount[this.FOperatorComboBox.ItemIndex] && 30 < (this.FJournalIdEdit2.Text?.Length ?? 0)) {
          Edit2OK = false;
        }

        MessageList = new TStringList();
        try {
          MessageList.Text = SystemUnit.LoadResString(typeof(TransactionAnalysisUIStrings.Units.TransactionAnalysisUIStrings), "TransactionAnalysisUIStrings:cMessageStrJournal");
          // Message choice: when both are too long, cMessageStr57 is used. When only the first is
          // too long, cMessageStr71 is used for two-value operators and cMessageStr73 otherwise.
          // When only the second is too long, cMessageStr75 is used.
          if ( ! Edit1OK) {
            this.FJournalIdEdit1.SetFocus();
            if ( ! Edit2OK) {
              TMEPMessages.ErrMsg(TErrMsgKind.isImportant, 1001, SysUtilsUnit.Format(SystemUnit.LoadResString(typeof(TransactionAnalysisStrings.Units.TransactionAnalysisStrings), "TransactionAnalysisStrings:cMessageStr57"), new System.Object[
                ] {MessageList.get_Strings( 
                3), SysUtilsUnit.EmptyStr} ), "", "");
            } else {
              if (1 < Units.JournalIdFormUnit.OperatorComboBoxParameterCount[this.FOperatorComboBox.ItemIndex]) {
                TMEPMessages.ErrMsg(TErrMsgKind.isImportant, 1001, SysUtilsUnit.Format(SystemUnit.LoadResString(typeof(TransactionAnalysisStrings.Units.TransactionAnalysisStrings), "TransactionAnalysisStrings:cMessageStr71"), new System.Object[
                  ] {MessageList.get_Strings( 
                  1), SysUtilsUnit.EmptyStr} ), "", "");
              } else {
                TMEPMessages.ErrMsg(TErrMsgKind.isImportant, 1001, SysUtilsUnit.Format(SystemUnit.LoadResString(typeof(TransactionAnalysisStrings.Units.TransactionAnalysisStrings), "TransactionAnalysisStrings:cMessageStr73"), new System.Object[
                  ] {TaQueryMiscellaneousRoutinesUnit.Units.TaQueryMiscellaneousRoutinesUnit.MakeFirstLetterUpperCase(MessageList.get_Strings( 
                  1)), SysUtilsUnit.EmptyStr} ), "", "");
              }
            }
          } else {
            if ( ! Edit2OK) {
              this.FJournalIdEdit2.SetFocus();
              TMEPMessages.ErrMsg(TErrMsgKind.isImportant, 1001, SysUtilsUnit.Format(SystemUnit.LoadResString(typeof(TransactionAnalysisStrings.Units.TransactionAnalysisStrings), "TransactionAnalysisStrings:cMessageStr75"), new System.Object[
                ] {MessageList.get_Strings( 
                1), SysUtilsUnit.EmptyStr} ), "", "");
            } else {
              // The order check runs only when both lengths passed and the operator takes two
              // values.
              if (1 < Units.JournalIdFormUnit.OperatorComboBoxParameterCount[this.FOperatorComboBox.ItemIndex]) {
                TryIntCompare = false;
                Edit1Int = 0;
                Edit2Int = 0;
                // Numeric comparison is tried only when neither value starts with "$"; for that,
                // both must parse as integers and both be positive.
                if (0 != SystemUnit.StrCompS(SystemUnit.StringMid(SysUtilsUnit.Trim(this.FJournalIdEdit1.Text), 1, 1), "$")) {
                  if (2 > Units.JournalIdFormUnit.OperatorComboBoxParameterCount[this.FOperatorComboBox.ItemIndex] || 0 != SystemUnit.StrCompS(SystemUnit.StringMid(SysUtilsUnit.Trim(this.FJournalIdEdit2.Text), 1, 1), "$")) {
                    // A parse failure is swallowed and leaves TryIntCompare false, so the text
                    // comparison is used even if the first value parsed.
                    try {
                      Edit1Int = SysUtilsUnit.StrToInt(SysUtilsUnit.Trim(this.FJournalIdEdit1.Text));
                      Edit2Int = SysUtilsUnit.StrToInt(SysUtilsUnit.Trim(this.FJournalIdEdit2.Text));
                      if (0 < Edit1Int && 0 < Edit2Int) { TryIntCompare = true; }
                    } catch ( Exception) {
                    }
                  }
                }

                // Integers compare by value, other text case-insensitively in the user locale.
                // Example: "9" to "10" passes since 9 is not greater than 10, although as text "9"
                // sorts after "10"; "$9" to "$10" takes the text path and is rejected.
                if (TryIntCompare ? Edit1Int > Edit2Int : 0 < SysUtilsUnit.CompareText(this.FJournalIdEdit1.Text, this.FJournalIdEdit2.Text, TLocaleOptions.loUserLocale)) {
                  Edit1OK = false;
                  this.FJournalIdEdit1.SetFocus();
                  TMEPMessages.ErrMsg(TErrMsgKind.isImportant, 1001, SysUtilsUnit.Format(SystemUnit.LoadResString(typeof(TransactionAnalysisStrings.Units.TransactionAnalysisStrings), "TransactionAnalysisStrings:cMessageStr76"), new System.Object[
                    ] {MessageList.get_Strings( 
                    1)} ), "", "");
                }
              }
            }
          }

          // An order error clears Edit1OK, so it fails validation the same way as a length error.
          if ( ! (Edit1OK && Edit2OK)) {
            Result = false;
          }
        } finally {
          MessageList.Free();
        }
      }

      return Result;
    }

    static TJournalIdUiHandler() {
      // Makes sure the class constructor of Units.JournalIdFormUnit, which holds
      // OperatorComboBoxParameterCount, has run before the handler is used.
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Units.JournalIdFormUnit).TypeHandle);
    }

  }

}
