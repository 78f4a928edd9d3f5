/*
 * Dialog for editing a count condition: an operator picked from a combo box plus zero, one or two
 * non-negative whole numbers. ShowCountForm creates the form, Init copies the expression's
 * operator, counts and captions into the controls, ShowModal runs it, and GetData writes the
 * operator and counts back only when the result is OK. OperatorComboBoxParameterCount, indexed by
 * the combo's ItemIndex, decides everywhere how many number fields are shown, validated and read.
 * OKButtonClick keeps the dialog open while a shown field holds an invalid number, so GetData can
 * parse the shown fields.
 */
namespace CountFormUnit {
  using System;
  using Borland.Delphi;
  using Borland.Vcl;
  using global::TaQueryManagerUnit;
  using global::TransactionAnalysisUIStrings;
  using global::HelpSystemUnit;
  using global::CountExpressionUnit;
  using global::TaExpressionUnit;
  using TaQueryMiscellaneousRoutinesUnit.Units;
  using Borland.Vcl.Units;

  [TUnitName("CountFormUnit")]
  public class TCountForm : TForm {
    public TLabel CountLabel;
    public TComboBox OperatorComboBox;
    public TEdit CountEdit1;
    public TLabel ToLabel;
    public TEdit CountEdit2;
    public TLabel UnitLabel;
    public TButton OKButton, CancelButton, HelpButton;
    /// <summary>
    /// Stored by Init.
    /// </summary>
    internal TTaQueryManager FTaQueryManager;
    internal string FHelpTopicId;
    /// <summary>
    /// Two horizontal positions for UnitLabel, captured in Init: the first is ToLabel's design
    /// position, used when only one number field is visible, and the second is UnitLabel's own
    /// design position, used when both fields are visible.
    /// </summary>
    internal int FUnitLabelPlace1, FUnitLabelPlace2;
    internal string FWhatItIsAboutMoreExactly, FUnitInSingularInExpressionAsTextWhenExtensive, FUnitInSingularInExpressionAsTextWhenNotExtensive, FUnitInPluralInExpressionAsTextWhenExtensive, FUnitInPluralInExpressionAsTextWhenNotExtensive;

    public TCountForm(System.ComponentModel.Component AOwner) : base(AOwner) {
    }

    /// <summary>
    /// 112 is the Windows virtual key code for F1. With no modifier keys held, it opens the same
    /// help topic as the Help button.
    /// </summary>
    public void FormKeyDown(object Sender, ref ushort Key, TShiftState Shift) {
      if ((Key == 112) && (Shift == 0)) {
        HelpButtonClick(Sender);
      }
    }

    public void HelpButtonClick(object Sender) {
      THelpSystem.ShowHelp(FHelpTopicId);
    }

    /// <summary>
    /// Shows the first number field and the unit label when the selected operator takes at least
    /// one count. It shows the "to" label and the second field when the operator takes two. The
    /// unit label moves so that it always sits right after the last visible field.
    /// </summary>
    public void OperatorComboBoxChange(object Sender) {
      if (Units.CountFormUnit.OperatorComboBoxParameterCount[OperatorComboBox.ItemIndex] > 0) {
        CountEdit1.Visible = true;
        UnitLabel.Visible = true;
      } else {
        CountEdit1.Visible = false;
        UnitLabel.Visible = false;
      }
      if (Units.CountFormUnit.OperatorComboBoxParameterCount[OperatorComboBox.ItemIndex] > 1) {
        ToLabel.Visible = true;
        CountEdit2.Visible = true;
        UnitLabel.Left = FUnitLabelPlace2;
      } else {
        ToLabel.Visible = false;
        CountEdit2.Visible = false;
        UnitLabel.Left = FUnitLabelPlace1;
      }
    }

    public void OKButtonClick(object Sender) {
      // Validation runs only for operators that take counts. For any other operator the OK click
      // is left alone and the dialog closes.
      if (Units.CountFormUnit.OperatorComboBoxParameterCount[OperatorComboBox.ItemIndex] != 0) {
        OKButton.SetFocus();
        TStringList NumberStrs;
        bool Valid1 = true;
        bool Valid2 = true;
        int Count;
        string ErrorStr = SysUtils.EmptyStr;
        NumberStrs = new TStringList();
        try {
          // Only the first line of this resource text is used, as the argument to the
          // negative-number message.
          NumberStrs.Text = Borland.Delphi.Units.System.LoadResString(typeof(TransactionAnalysisUIStrings.Units.TransactionAnalysisUIStrings), "TransactionAnalysisUIStrings:cMessageStrNumberOf");
          // Delphi's StrToInt accepts a leading "$" as hexadecimal, so such input is treated as
          // invalid rather than parsed as hex.
          if ((SysUtils.Trim(CountEdit1.Text) ?? "").StartsWith("$", StringComparison.Ordinal)) {
            Valid1 = false;
          } else {
            try {
              // Thousand separators are stripped before parsing, so "1,000" becomes 1000 when the
              // comma is the separator. Text that still isn't an integer, such as "abc" or an
              // empty field, makes StrToInt throw, and the catch marks the field invalid.
              Count = SysUtils.StrToInt(TaQueryMiscellaneousRoutinesUnit.DeleteThousandSeparators(SysUtils.Trim(CountEdit1.Text)));
              // Zero is accepted and only negatives are rejected. For example, "-5" parses to -5
              // and fails here.
              if (Count < 0) {
                Valid1 = false;
                ErrorStr = " " + SysUtils.Format(Borland.Delphi.Units.System.LoadResString(typeof(TransactionAnalysisUIStrings.Units.TransactionAnalysisUIStrings), "TransactionAnalysisUIStrings:cMessageStrNegativeNotAllowed"), new object[] { NumberStrs[0] });
              }
            } catch (Exception) {
              Valid1 = false;
            }
          }
          // The second field is checked only when the operator takes two counts. Otherwise Valid2
          // stays true and the hidden field is ignored.
          if (Units.CountFormUnit.OperatorComboBoxParameterCount[OperatorComboBox.ItemIndex] > 1) {
            if ((SysUtils.Trim(CountEdit2.Text) ?? "").StartsWith("$", StringComparison.Ordinal)) {
              Valid2 = false;
            } else {
              try {
                Count = SysUtils.StrToInt(TaQueryMiscellaneousRoutinesUnit.DeleteThousandSeparators(SysUtils.Trim(CountEdit2.Text)));
                if (Count < 0) {
                  Valid2 = false;
                  ErrorStr = " " + SysUtils.Format(Borland.Delphi.Units.System.LoadResString(typeof(TransactionAnalysisUIStrings.Units.TransactionAnalysisUIStrings), "TransactionAnalysisUIStrings:cMessageStrNegativeNotAllowed"), new object[] { NumberStrs[0] });
                }
              } catch (Exception) {
                Valid2 = false;
              }
            }
          }
          if (!(Valid1 && Valid2)) {
            // Resetting ModalResult to mrNone cancels the close, so the form stays open until
            // every shown field is valid.
            ModalResult = TModalResult.mrNone;
          }
        }
        finally {
          NumberStrs.Free();
        }
      }
    }

    /// <summary>
    /// Fills the controls from the expression; it must run before ShowModal. An empty expression
    /// starts on "greater than or equal to" with blank number fields.
    /// </summary>
    internal void Init(TTaQueryManager TaQueryManager, TCountExpression AExpression) {
      FTaQueryManager = TaQueryManager;
      TOperatorInExpression AnOperator;
      if (AExpression.ContainsSomething()) {
        AnOperator = AExpression.Operator;
      } else {
        AnOperator = TOperatorInExpression.oieGreatherThanOrEqualTo;
      }
      FHelpTopicId = AExpression.EditExpressionFormHelpTopicId;
      Caption = AExpression.EditExpressionFormCaption;
      CountLabel.Caption = AExpression.EditExpressionFormCountLabelCaption;
      UnitLabel.Caption = AExpression.EditExpressionFormUnitLabelCaption;
      // These positions must be captured before OperatorComboBoxChange runs below, since that
      // method moves UnitLabel to one of them.
      FUnitLabelPlace1 = ToLabel.Left;
      FUnitLabelPlace2 = UnitLabel.Left;
      if (AExpression.ExpressionIsAboutOccurrences) {
        // For occurrence-based expressions, the captions of entries 3 and 5 are replaced from row
        // 3 of the OperatorAsText table. Entry positions stay the same, so the index mapping below
        // still holds.
        OperatorComboBox.Items[3] = TaExpressionUnit.Units.TaExpressionUnit.OperatorAsText[3, 3];
        OperatorComboBox.Items[5] = TaExpressionUnit.Units.TaExpressionUnit.OperatorAsText[5, 3];
      }
      // Operators map to combo indices 1 to 8. Any other value, for example a "no expression"
      // operator, selects entry 0. GetData applies the reverse mapping, so both switches must stay
      // in step.
      switch (AnOperator) {
        case TOperatorInExpression.oieEqualTo:
          OperatorComboBox.ItemIndex = 1;
          break;
        case TOperatorInExpression.oieNotEqualTo:
          OperatorComboBox.ItemIndex = 2;
          break;
        case TOperatorInExpression.oieGreatherThan:
          OperatorComboBox.ItemIndex = 3;
          break;
        case TOperatorInExpression.oieGreatherThanOrEqualTo:
          OperatorComboBox.ItemIndex = 4;
          break;
        case TOperatorInExpression.oieLessThan:
          OperatorComboBox.ItemIndex = 5;
          break;
        case TOperatorInExpression.oieLessThanOrEqualTo:
          OperatorComboBox.ItemIndex = 6;
          break;
        case TOperatorInExpression.oieInInterval:
          OperatorComboBox.ItemIndex = 7;
          break;
        case TOperatorInExpression.oieNotInInterval:
          OperatorComboBox.ItemIndex = 8;
          break;
        default:
          OperatorComboBox.ItemIndex = 0;
          break;
      }
      CountEdit1.Text = "";
      CountEdit2.Text = "";
      // Stored counts are shown only for as many fields as the operator uses. Unused fields stay
      // blank.
      if (AExpression.ContainsSomething() && Units.CountFormUnit.OperatorComboBoxParameterCount[OperatorComboBox.ItemIndex] > 0) {
        CountEdit1.Text = SysUtils.IntToStr(AExpression.Count1);
        if (Units.CountFormUnit.OperatorComboBoxParameterCount[OperatorComboBox.ItemIndex] > 1) {
          CountEdit2.Text = SysUtils.IntToStr(AExpression.Count2);
        }
      }
      // Called directly because setting ItemIndex from code does not fire the combo's OnChange
      // event. Without this call the field visibility would not match the operator.
      OperatorComboBoxChange(null);
      FWhatItIsAboutMoreExactly = AExpression.WhatItIsAboutMoreExactly;
      FUnitInSingularInExpressionAsTextWhenExtensive = AExpression.UnitInSingularInExpressionAsTextWhenExtensive;
      FUnitInSingularInExpressionAsTextWhenNotExtensive = AExpression.UnitInSingularInExpressionAsTextWhenNotExtensive;
      FUnitInPluralInExpressionAsTextWhenExtensive = AExpression.UnitInPluralInExpressionAsTextWhenExtensive;
      FUnitInPluralInExpressionAsTextWhenNotExtensive = AExpression.UnitInPluralInExpressionAsTextWhenNotExtensive;
    }

    /// <summary>
    /// Writes the dialog's state back into the expression. It assumes OKButtonClick has already
    /// accepted the shown fields, because StrToInt throws on anything else.
    /// </summary>
    internal void GetData(TCountExpression AExpression) {
      switch (OperatorComboBox.ItemIndex) {
        case 1:
          AExpression.Operator = TOperatorInExpression.oieEqualTo;
          break;
        case 2:
          AExpression.Operator = TOperatorInExpression.oieNotEqualTo;
          break;
        case 3:
          AExpression.Operator = TOperatorInExpression.oieGreatherThan;
          break;
        case 4:
          AExpression.Operator = TOperatorInExpression.oieGreatherThanOrEqualTo;
          break;
        case 5:
          AExpression.Operator = TOperatorInExpression.oieLessThan;
          break;
        case 6:
          AExpression.Operator = TOperatorInExpression.oieLessThanOrEqualTo;
          break;
        case 7:
          AExpression.Operator = TOperatorInExpression.oieInInterval;
          break;
        case 8:
          AExpression.Operator = TOperatorInExpression.oieNotInInterval;
          break;
        default:
          AExpression.Operator = TOperatorInExpression.oieNoExpression;
          break;
      }
      // Counts the operator does not use are reset to 0, so stale values from an earlier edit
      // don't remain.
      AExpression.Count1 = 0;
      AExpression.Count2 = 0;
      if (Units.CountFormUnit.OperatorComboBoxParameterCount[OperatorComboBox.ItemIndex] > 0) {
        AExpression.Count1 = SysUtils.StrToInt(TaQueryMiscellaneousRoutinesUnit.DeleteThousandSeparators(SysUtils.Trim(CountEdit1.Text)));
        if (Units.CountFormUnit.OperatorComboBoxParameterCount[OperatorComboBox.ItemIndex] > 1) {
          AExpression.Count2 = SysUtils.StrToInt(TaQueryMiscellaneousRoutinesUnit.DeleteThousandSeparators(SysUtils.Trim(CountEdit2.Text)));
          // An interval whose bounds are equal collapses to a single value. For example, "in
          // interval 5 to 5" becomes "equal to 5", and "not in interval 5 to 5" becomes "not equal
          // to 5". Count2 keeps the same value.
          if (AExpression.Count1 == AExpression.Count2) {
            if (AExpression.Operator == TOperatorInExpression.oieInInterval) {
              AExpression.Operator = TOperatorInExpression.oieEqualTo;
            }
            if (AExpression.Operator == TOperatorInExpression.oieNotInInterval) {
              AExpression.Operator = TOperatorInExpression.oieNotEqualTo;
            }
          }
        }
      }
    }

    /// <summary>
    /// Returns the raw modal result. The expression is changed only when that result is mrOk, so
    /// Cancel leaves it untouched. The form is freed even if Init or GetData throws.
    /// </summary>
    public static int ShowCountForm(TTaQueryManager TaQueryManager, TCountExpression AExpression) {
      TCountForm CountForm;
      int Result;
      CountForm = new TCountForm(null);
      try {
        CountForm.Init(TaQueryManager, AExpression);
        Result = CountForm.ShowModal();
        if (Result == (int)TModalResult.mrOk) {
          CountForm.GetData(AExpression);
        }
      }
      finally {
        CountForm.Free();
      }
      return Result;
    }
  }
}
