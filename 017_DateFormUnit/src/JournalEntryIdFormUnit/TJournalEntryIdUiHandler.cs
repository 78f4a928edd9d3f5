/*
 * Binds a journal entry id filter expression to a group of VCL controls: an operator combo box and
 * up to two edit boxes separated by a 'to' label. The constructor hooks the combo's change event,
 * which shows or hides the edits according to how many values the selected operator takes. Init
 * copies an expression into the controls, OkPressedValidate trims and checks the typed values when
 * OK is pressed, and GetData writes the controls back into the expression, simplifying some
 * operator and value pairs on the way. Combo indexes 1 to 9 map to the same operators in Init and
 * GetData, and index 0 reads back as no expression.
 */
using System;
using Borland.Delphi;
using Borland.Delphi.Units;
using Borland.Vcl;
using Borland.Vcl.Units;

namespace JournalEntryIdFormUnit {
	#region Classes

	[TUnitNameAttribute(@"JournalEntryIdFormUnit")]
	public class TJournalEntryIdUiHandler
	{
		#region Fields
		/// <summary>Access to the variable is not recommended.</summary>
		internal bool FSetDefaultOperator;
		/// <summary>Access to the variable is not recommended.</summary>
		internal TLabel FJournalEntryIdLabel;
		/// <summary>Access to the variable is not recommended.</summary>
		internal TComboBox FOperatorComboBox;
		/// <summary>Access to the variable is not recommended.</summary>
		internal TEdit FJournalEntryIdEdit1;
		/// <summary>Access to the variable is not recommended.</summary>
		internal TLabel FToLabel;
		/// <summary>Access to the variable is not recommended.</summary>
		internal TEdit FJournalEntryIdEdit2;
		#endregion

		#region Events

		#endregion

		#region Virtual methods (as published in RTTI)
	
		/// <summary>
		/// SetDefaultOperator decides whether Init gives an empty expression the interval operator
		/// or keeps its own operator.
		/// </summary>
		public TJournalEntryIdUiHandler(bool SetDefaultOperator, TLabel JournalEntryIdLabel, TComboBox OperatorComboBox, TEdit JournalEntryIdEdit1, TLabel ToLabel, TEdit JournalEntryIdEdit2)
		{
			this.FSetDefaultOperator = SetDefaultOperator;
			this.FJournalEntryIdLabel = JournalEntryIdLabel;
			this.FOperatorComboBox = OperatorComboBox;
			this.FJournalEntryIdEdit1 = JournalEntryIdEdit1;
			this.FToLabel = ToLabel;
			this.FJournalEntryIdEdit2 = JournalEntryIdEdit2;
			// Assigning OnChange replaces any handler the combo already had, so changing the
			// selection always resyncs the edits' visibility.
			this.FOperatorComboBox.OnChange = this.OperatorComboBoxChange;
		}

		/// <summary>
		/// Visibility follows the combo table's parameter count for the selected index: 0 hides
		/// both edits, 1 shows only the first, and 2 or more also shows the 'to' label and the
		/// second edit. Sender is not read, so Init can pass null.
		/// </summary>
		public void OperatorComboBoxChange(object Sender)
		{
			if (Units.JournalEntryIdFormUnit.OperatorComboBoxParameterCount[this.FOperatorComboBox.ItemIndex] > 0)
			{
				this.FJournalEntryIdEdit1.Visible = true;
			}
			else
			{
				this.FJournalEntryIdEdit1.Visible = false;
			}
			if (Units.JournalEntryIdFormUnit.OperatorComboBoxParameterCount[this.FOperatorComboBox.ItemIndex] > 1)
			{
				this.FToLabel.Visible = true;
				this.FJournalEntryIdEdit2.Visible = true;
			}
			else
			{
				this.FToLabel.Visible = false;
				this.FJournalEntryIdEdit2.Visible = false;
			}
		}

		public void Init(JournalEntryIdExpressionUnit.TJournalEntryIdExpression AExpression)
		{
			#region Variables

			TaExpressionUnit.TOperatorInExpression Operator;
			#endregion
			// An expression that already holds something keeps its operator; an empty one gets
			// oieInInterval only when SetDefaultOperator was true, so a blank filter opens as a
			// range.
			if (AExpression.ContainsSomething() || !this.FSetDefaultOperator)
			{
				Operator = AExpression.Operator;
			}
			else
			{
				Operator = TaExpressionUnit.TOperatorInExpression.oieInInterval;
			}
			// Any operator not listed below, including no expression, selects index 0.
			switch (Operator)
			{
				case TaExpressionUnit.TOperatorInExpression.oieEqualTo:
				this.FOperatorComboBox.ItemIndex = 1;
				break;
				case TaExpressionUnit.TOperatorInExpression.oieNotEqualTo:
				this.FOperatorComboBox.ItemIndex = 2;
				break;
				case TaExpressionUnit.TOperatorInExpression.oieGreatherThan:
				this.FOperatorComboBox.ItemIndex = 3;
				break;
				case TaExpressionUnit.TOperatorInExpression.oieGreatherThanOrEqualTo:
				this.FOperatorComboBox.ItemIndex = 4;
				break;
				case TaExpressionUnit.TOperatorInExpression.oieLessThan:
				this.FOperatorComboBox.ItemIndex = 5;
				break;
				case TaExpressionUnit.TOperatorInExpression.oieLessThanOrEqualTo:
				this.FOperatorComboBox.ItemIndex = 6;
				break;
				case TaExpressionUnit.TOperatorInExpression.oieInInterval:
				this.FOperatorComboBox.ItemIndex = 7;
				break;
				case TaExpressionUnit.TOperatorInExpression.oieNotInInterval:
				this.FOperatorComboBox.ItemIndex = 8;
				break;
				case TaExpressionUnit.TOperatorInExpression.oieDoubleJournalEntryId:
				this.FOperatorComboBox.ItemIndex = 9;
				break;
				default:
				this.FOperatorComboBox.ItemIndex = 0;
				break;
			} // switch

			// Both edits are cleared first so a value from an earlier Init can't stay in a box the
			// new operator doesn't use; only the values the operator takes are copied in.
			this.FJournalEntryIdEdit1.Text = SysUtils.EmptyStr;
			this.FJournalEntryIdEdit2.Text = SysUtils.EmptyStr;
			if (Units.JournalEntryIdFormUnit.OperatorComboBoxParameterCount[this.FOperatorComboBox.ItemIndex] > 0)
			{
				this.FJournalEntryIdEdit1.Text = AExpression.JournalEntryId1;
				if (Units.JournalEntryIdFormUnit.OperatorComboBoxParameterCount[this.FOperatorComboBox.ItemIndex] > 1)
				{
					this.FJournalEntryIdEdit2.Text = AExpression.JournalEntryId2;
				}
			}
			// Called directly so the edits' visibility matches the index just set in code.
			this.OperatorComboBoxChange(null);
		}

		public void GetData(JournalEntryIdExpressionUnit.TJournalEntryIdExpression AExpression)
		{
			// Inverse of the mapping in Init; index 0 or any other index gives oieNoExpression.
			switch (this.FOperatorComboBox.ItemIndex)
			{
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
				AExpression.Operator = TaExpressionUnit.TOperatorInExpression.oieDoubleJournalEntryId;
				break;
				default:
				AExpression.Operator = TaExpressionUnit.TOperatorInExpression.oieNoExpression;
				break;
			} // switch

			// Both ids are reset so the expression keeps only the values the final operator takes.
			AExpression.JournalEntryId1 = SysUtils.EmptyStr;
			AExpression.JournalEntryId2 = SysUtils.EmptyStr;
			// An empty first value rewrites the comparison operators: greater than becomes not
			// equal to, less than or equal to becomes equal to, and greater-or-equal or less-than
			// drop the filter. The test is an exact ordinal match with no trimming, so it relies
			// on OkPressedValidate having trimmed the edit.
			if (System.String.Compare(this.FJournalEntryIdEdit1.Text, SysUtils.EmptyStr, System.StringComparison.Ordinal) == 0)
			{
				switch (AExpression.Operator)
				{
					case TaExpressionUnit.TOperatorInExpression.oieGreatherThan: 
					{
						AExpression.Operator = TaExpressionUnit.TOperatorInExpression.oieNotEqualTo;
						break;
					}
					case TaExpressionUnit.TOperatorInExpression.oieGreatherThanOrEqualTo: 
					case TaExpressionUnit.TOperatorInExpression.oieLessThan: 
					{
						AExpression.Operator = TaExpressionUnit.TOperatorInExpression.oieNoExpression;
						break;
					}
					case TaExpressionUnit.TOperatorInExpression.oieLessThanOrEqualTo: 
					{
						AExpression.Operator = TaExpressionUnit.TOperatorInExpression.oieEqualTo;
						break;
					}
				} // switch
			} // if
			// From here the count comes from TaExpressionUnit's table, indexed by the possibly
			// rewritten operator, not from the combo's table.
			if (TaExpressionUnit.Units.TaExpressionUnit.OperatorParameterCount[(int)AExpression.Operator] > 0)
			{
				AExpression.JournalEntryId1 = this.FJournalEntryIdEdit1.Text;
				if (TaExpressionUnit.Units.TaExpressionUnit.OperatorParameterCount[(int)AExpression.Operator] > 1)
				{
					AExpression.JournalEntryId2 = this.FJournalEntryIdEdit2.Text;
					// A range with equal ends collapses to one value: 'A100' to 'A100' becomes
					// equal to 'A100', and not in that interval becomes not equal to it.
					// JournalEntryId2 keeps its copy after the collapse.
					if (System.String.Compare(AExpression.JournalEntryId1, AExpression.JournalEntryId2, System.StringComparison.Ordinal) == 0)
					{
						if (AExpression.Operator == TaExpressionUnit.TOperatorInExpression.oieInInterval)
						{
							AExpression.Operator = TaExpressionUnit.TOperatorInExpression.oieEqualTo;
						}
						if (AExpression.Operator == TaExpressionUnit.TOperatorInExpression.oieNotInInterval)
						{
							AExpression.Operator = TaExpressionUnit.TOperatorInExpression.oieNotEqualTo;
						}
					}
				}
			}
		}

		/// <summary>
		/// Returns false to keep the dialog open. When the operator takes values, the edits are
		/// trimmed in place, so GetData later reads trimmed text; each used value may have at most
		/// 30 characters, and for two-value operators the first must not sort after the second.
		/// Only the first failure found is reported, with focus on the edit at fault.
		/// </summary>
		public bool OkPressedValidate()
		{
			bool Result;
			#region Variables

			TStringList Sl;
			bool Edit1OK;
			bool Edit2OK;
			long Edit1Int;
			long Edit2Int;
			bool Edit1And2AreInt;
			bool Edit1IsGreaterThanEdit2;
			#endregion
			Result = true;
			if (Units.JournalEntryIdFormUnit.OperatorComboBoxParameterCount[this.FOperatorComboBox.ItemIndex] != 0)
			{
				this.FJournalEntryIdEdit1.Text = SysUtils.Trim(this.FJournalEntryIdEdit1.Text);
				this.FJournalEntryIdEdit2.Text = SysUtils.Trim(this.FJournalEntryIdEdit2.Text);
				Edit1OK = true;
				Edit2OK = true;
				if ((this.FJournalEntryIdEdit1.Text?.Length ?? 0) > 30)
				{
					Edit1OK = false;
				}
				// The second edit's length is checked only when that edit is in use, so leftover
				// text in a hidden box can't fail validation.
				if (Units.JournalEntryIdFormUnit.OperatorComboBoxParameterCount[this.FOperatorComboBox.ItemIndex] > 1)
				{
					if ((this.FJournalEntryIdEdit2.Text?.Length ?? 0) > 30)
					{
						Edit2OK = false;
					}
				}
				Sl = new TStringList();
				try
				{
					// The message arguments are lines of this multi-line resource string, picked
					// by index.
					Sl.Text = TransactionAnalysisStrings.Units.TransactionAnalysisStrings.cMessageStrJournalEntryId;
					if (!Edit1OK)
					{
						this.FJournalEntryIdEdit1.SetFocus();
						// Both values too long: one combined message, with focus on the first
						// edit.
						if (!Edit2OK)
						{
							CYVEVIAMessagesUnit.TMEPMessages.ErrMsg(CYVEVIAMessagesUnit.TErrMsgKind.emkERROR, 1001, SysUtils.Format(TransactionAnalysisStrings.Units.TransactionAnalysisStrings.cMessageStr57, new object[] { Sl[3], SysUtils.EmptyStr }), "", "");
						}
						else
						{
							// Only the first value is too long; the wording differs between
							// one-value and two-value operators.
							if (Units.JournalEntryIdFormUnit.OperatorComboBoxParameterCount[this.FOperatorComboBox.ItemIndex] > 1)
							{
								CYVEVIAMessagesUnit.TMEPMessages.ErrMsg(CYVEVIAMessagesUnit.TErrMsgKind.emkERROR, 1001, SysUtils.Format(TransactionAnalysisStrings.Units.TransactionAnalysisStrings.cMessageStr59, new object[] { Sl[1], SysUtils.EmptyStr }), "", "");
							}
							else
							{
								CYVEVIAMessagesUnit.TMEPMessages.ErrMsg(CYVEVIAMessagesUnit.TErrMsgKind.emkERROR, 1001, SysUtils.Format(TransactionAnalysisStrings.Units.TransactionAnalysisStrings.cMessageStr61, new object[] { TaQueryMiscellaneousRoutinesUnit.Units.TaQueryMiscellaneousRoutinesUnit.MakeFirstLetterUpperCase(Sl[1]), SysUtils.EmptyStr }), "", "");
							}
						}
					}
					else
					{
						if (!Edit2OK)
						{
							this.FJournalEntryIdEdit2.SetFocus();
							CYVEVIAMessagesUnit.TMEPMessages.ErrMsg(CYVEVIAMessagesUnit.TErrMsgKind.emkERROR, 1001, SysUtils.Format(TransactionAnalysisStrings.Units.TransactionAnalysisStrings.cMessageStr63, new object[] { Sl[1], SysUtils.EmptyStr }), "", "");
						}
						else
						{
							// Both lengths pass; for a range, the lower end must not exceed the
							// upper end.
							if (Units.JournalEntryIdFormUnit.OperatorComboBoxParameterCount[this.FOperatorComboBox.ItemIndex] > 1)
							{
								Edit1And2AreInt = false;
								Edit1Int = 0;
								Edit2Int = 0;
								// Values starting with '$' skip integer parsing and are compared
								// as text.
								if (!SysUtils.Trim(this.FJournalEntryIdEdit1.Text).StartsWith("$", System.StringComparison.Ordinal))
								{
									if (Units.JournalEntryIdFormUnit.OperatorComboBoxParameterCount[this.FOperatorComboBox.ItemIndex] < 2 || !SysUtils.Trim(this.FJournalEntryIdEdit2.Text).StartsWith("$", System.StringComparison.Ordinal))
									{
										try
										{
											// A failed parse is swallowed and Edit1And2AreInt
											// stays false, as it does for zero or negative
											// numbers, so these cases fall back to text
											// comparison.
											Edit1Int = SysUtils.StrToInt64(SysUtils.Trim(this.FJournalEntryIdEdit1.Text));
											Edit2Int = SysUtils.StrToInt64(SysUtils.Trim(this.FJournalEntryIdEdit2.Text));
											if (Edit1Int > 0 && Edit2Int > 0)
											{
												Edit1And2AreInt = true;
											}
										}
										catch (System.Exception)
										{
										}
									}
								}
								// Numeric comparison keeps numbers in numeric order: '9' to '10'
								// passes because 9 < 10, whereas as text '9' sorts after '10' and
								// would be rejected. The text comparison ignores case and uses the
								// user's locale.
								if (Edit1And2AreInt)
								{
									Edit1IsGreaterThanEdit2 = Edit1Int > Edit2Int;
								}
								else
								{
									Edit1IsGreaterThanEdit2 = SysUtils.CompareText(this.FJournalEntryIdEdit1.Text, this.FJournalEntryIdEdit2.Text, TLocaleOptions.loUserLocale) > 0;
								}
								if (Edit1IsGreaterThanEdit2)
								{
									Edit1OK = false;
									this.FJournalEntryIdEdit1.SetFocus();
									CYVEVIAMessagesUnit.TMEPMessages.ErrMsg(CYVEVIAMessagesUnit.TErrMsgKind.emkERROR, 1001, SysUtils.Format(TransactionAnalysisUIStrings.Units.TransactionAnalysisUIStrings.cMessageStr64, new object[] { Sl[1] }), "", "");
								}
							}
						}
					}
					// Edit1OK may have been cleared by the ordering check as well as by the length
					// check.
					if (!(Edit1OK && Edit2OK))
					{
						Result = false;
					}
				}
				finally
				{
					// Freed in finally so the list is released even if showing a message or
					// setting focus raises.
					Sl.Free();
				} // try
			} // if
			return Result;
		}
		#endregion
	}
	#endregion
}
