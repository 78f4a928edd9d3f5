/*
 * Connects a label, an operator combo box, a text edit and a wildcard check box to a text
 * expression, loading values into the controls and writing them back. The constructor stores the
 * controls and hooks their OnChange events. Init fills the controls from an expression and then
 * calls OperatorComboBoxChange to set visibility, enabled state and caption. TextEditChange keeps
 * the check box current as text is typed. Combo box indices 0 to 12 map to operators in one fixed
 * order, shared by Init and GetData and used to index the two tables in Units.TextFormUnit.
 * OkPressedValidate rewrites the edit text in place, so its changes reach an expression only
 * through a later GetData.
 */
namespace TextFormUnit {
	using System;
	using System.Text.RegularExpressions;
	using Borland.Vcl;
	
	[Borland.Delphi.TUnitName("TextFormUnit")]
	public class TTextUiHandler
	{
		/// <summary>
		/// When true, Init selects Contains for an expression that contains nothing, instead of
		/// that expression's own operator.
		/// </summary>
		internal bool FSetDefaultOperator;
		
		internal TLabel FTextLabel;
		
		internal TComboBox FOperatorComboBox;
		
		internal TEdit FTextEdit;
		
		/// <summary>
		/// Visible only for operators that take a parameter, and enabled only when the operator
		/// allows wildcards and the text holds a * or ?.
		/// </summary>
		internal TCheckBox FInterpretWildCardCharactersCheckBox;
		
		/// <summary>
		/// Assigning OnChange replaces any handler already set on the combo box and edit, so these
		/// two methods become their only change handlers.
		/// </summary>
		public TTextUiHandler(bool SetDefaultOperator, TLabel TextLabel, TComboBox OperatorComboBox, TEdit TextEdit, TCheckBox InterpretWildCardCharactersCheckBox):base()
                {
			this.FSetDefaultOperator=SetDefaultOperator;
			this.FTextLabel=TextLabel;
			this.FOperatorComboBox=OperatorComboBox;
			this.FTextEdit=TextEdit;
			this.FInterpretWildCardCharactersCheckBox=InterpretWildCardCharactersCheckBox;
			FOperatorComboBox.OnChange=OperatorComboBoxChange;
			FTextEdit.OnChange=TextEditChange;
		}
		
		
		public void OperatorComboBoxChange(Object Sender)
		{
			// ItemIndex is used directly as the index into the parameter tables, so it must be a
			// valid row for them.
			if(Units.TextFormUnit.OperatorComboBoxParameterCount[FOperatorComboBox.ItemIndex]>0)
			{
				FTextEdit.Visible=true;
				FInterpretWildCardCharactersCheckBox.Visible=true;
				// Pos returns the 1-based position of the character or 0 when it is absent, so the
				// check box is enabled only when wildcards are allowed and at least one * or ?
				// appears.
				FInterpretWildCardCharactersCheckBox.Enabled=Units.TextFormUnit.OperatorComboBoxParameterAllowsWildCards[FOperatorComboBox.ItemIndex]
				 &&
				(Borland.Delphi.Units.System.Pos("*", FTextEdit.Text)!=0
				 ||
				Borland.Delphi.Units.System.Pos("?", FTextEdit.Text)!=0);
				// Three captions are possible: the plain text when wildcards are allowed and
				// present, with a "no wildcards exist" suffix when allowed but absent, and with a
				// "not possible with current operator" suffix otherwise.
				if(Units.TextFormUnit.OperatorComboBoxParameterAllowsWildCards[FOperatorComboBox.ItemIndex])
				{
					if(Borland.Delphi.Units.System.Pos("*", FTextEdit.Text)!=0
					 ||
					Borland.Delphi.Units.System.Pos("?", FTextEdit.Text)!=0)
					{
						FInterpretWildCardCharactersCheckBox.Caption=TaExpressionUnit.Units.TaExpressionUnit.InterpretWildCardsAsText;
					}
					else
					{
						FInterpretWildCardCharactersCheckBox.Caption=string.Concat(TaExpressionUnit.Units.TaExpressionUnit.InterpretWildCardsAsText, " ", TaExpressionUnit.Units.TaExpressionUnit.NoWildCardsExistAsText);
					}
				}
				else
				{
					FInterpretWildCardCharactersCheckBox.Caption=string.Concat(TaExpressionUnit.Units.TaExpressionUnit.InterpretWildCardsAsText, " ", TaExpressionUnit.Units.TaExpressionUnit.NotPossibleWithCurrentOperatorAsText);
				}
			}
			else
			{
				// Hiding leaves the text and check state untouched; GetData ignores them for
				// operators without a parameter.
				FTextEdit.Visible=false;
				FInterpretWildCardCharactersCheckBox.Visible=false;
			}
		}
		
		
		/// <summary>
		/// Repeats the enabled and caption logic of OperatorComboBoxChange without touching
		/// visibility, so it runs on every edit of the text.
		/// </summary>
		public void TextEditChange(Object Sender)
		{
			FInterpretWildCardCharactersCheckBox.Enabled=Units.TextFormUnit.OperatorComboBoxParameterAllowsWildCards[FOperatorComboBox.ItemIndex]
			 &&
			(Borland.Delphi.Units.System.Pos("*", FTextEdit.Text)!=0
			 ||
			Borland.Delphi.Units.System.Pos("?", FTextEdit.Text)!=0);
			if(Units.TextFormUnit.OperatorComboBoxParameterAllowsWildCards[FOperatorComboBox.ItemIndex])
			{
				if(Borland.Delphi.Units.System.Pos("*", FTextEdit.Text)!=0
				 ||
				Borland.Delphi.Units.System.Pos("?", FTextEdit.Text)!=0)
				{
					FInterpretWildCardCharactersCheckBox.Caption=TaExpressionUnit.Units.TaExpressionUnit.InterpretWildCardsAsText;
				}
				else
				{
					FInterpretWildCardCharactersCheckBox.Caption=string.Concat(TaExpressionUnit.Units.TaExpressionUnit.InterpretWildCardsAsText, " ", TaExpressionUnit.Units.TaExpressionUnit.NoWildCardsExistAsText);
				}
			}
			else
			{
				FInterpretWildCardCharactersCheckBox.Caption=string.Concat(TaExpressionUnit.Units.TaExpressionUnit.InterpretWildCardsAsText, " ", TaExpressionUnit.Units.TaExpressionUnit.NotPossibleWithCurrentOperatorAsText);
			}
		}
		
		
		public void Init(TextExpressionUnit.TTextExpression AExpression)
		{
			TaExpressionUnit.TOperatorInExpression operatorInExpression;
			// The default operator is used only when the expression is empty and
			// FSetDefaultOperator is true; otherwise the stored operator is shown as it is.
			if(AExpression.ContainsSomething()
			 ||
			!FSetDefaultOperator)
			{
				operatorInExpression=AExpression.Operator;
			}
			else
			{
				operatorInExpression=TaExpressionUnit.TOperatorInExpression.oieContains;
			}
			FTextLabel.Caption=AExpression.EditExpressionTextLabelCaption;
			// This mapping must stay the inverse of the switch in GetData; for example oieContains
			// selects index 3, and index 3 reads back as oieContains.
			switch(operatorInExpression)
			{
				case TaExpressionUnit.TOperatorInExpression.oieEqualTo:
				{
					FOperatorComboBox.ItemIndex=1;
					break;
				}
				case TaExpressionUnit.TOperatorInExpression.oieNotEqualTo:
				{
					FOperatorComboBox.ItemIndex=2;
					break;
				}
				case TaExpressionUnit.TOperatorInExpression.oieContains:
				{
					FOperatorComboBox.ItemIndex=3;
					break;
				}
				case TaExpressionUnit.TOperatorInExpression.oieContainsNot:
				{
					FOperatorComboBox.ItemIndex=4;
					break;
				}
				case TaExpressionUnit.TOperatorInExpression.oieBeginsWith:
				{
					FOperatorComboBox.ItemIndex=5;
					break;
				}
				case TaExpressionUnit.TOperatorInExpression.oieBeginsNotWith:
				{
					FOperatorComboBox.ItemIndex=6;
					break;
				}
				case TaExpressionUnit.TOperatorInExpression.oieEndsWith:
				{
					FOperatorComboBox.ItemIndex=7;
					break;
				}
				case TaExpressionUnit.TOperatorInExpression.oieEndsNotWith:
				{
					FOperatorComboBox.ItemIndex=8;
					break;
				}
				case TaExpressionUnit.TOperatorInExpression.oieGreatherThan:
				{
					FOperatorComboBox.ItemIndex=9;
					break;
				}
				case TaExpressionUnit.TOperatorInExpression.oieGreatherThanOrEqualTo:
				{
					FOperatorComboBox.ItemIndex=10;
					break;
				}
				case TaExpressionUnit.TOperatorInExpression.oieLessThan:
				{
					FOperatorComboBox.ItemIndex=11;
					break;
				}
				case TaExpressionUnit.TOperatorInExpression.oieLessThanOrEqualTo:
				{
					FOperatorComboBox.ItemIndex=12;
					break;
				}
				case TaExpressionUnit.TOperatorInExpression.oieNoExpression:
				default:
				{
					FOperatorComboBox.ItemIndex=0;
					break;
				}
			}
			// Text and check box are reset first, so an operator without a parameter leaves an
			// empty edit and a checked box.
			FTextEdit.Text=Borland.Vcl.Units.SysUtils.EmptyStr;
			FInterpretWildCardCharactersCheckBox.Checked=true;
			if(Units.TextFormUnit.OperatorComboBoxParameterCount[FOperatorComboBox.ItemIndex]>0)
			{
				FTextEdit.Text=AExpression.Text;
				FInterpretWildCardCharactersCheckBox.Checked=AExpression.InterpretWildCardCharacters;
			}
			// Called with a null Sender so visibility, enabled state and caption match the
			// operator and text just loaded.
			OperatorComboBoxChange(null);
		}
		
		
		public void GetData(TextExpressionUnit.TTextExpression AExpression)
		{
			Int32 TmpI;
			TmpI=FOperatorComboBox.ItemIndex;
			// Any index outside 1 to 12, including 0 and -1, gives oieNoExpression.
			switch(TmpI)
			{
				case 1:
				{
					AExpression.Operator=TaExpressionUnit.TOperatorInExpression.oieEqualTo;
					break;
				}
				case 2:
				{
					AExpression.Operator=TaExpressionUnit.TOperatorInExpression.oieNotEqualTo;
					break;
				}
				case 3:
				{
					AExpression.Operator=TaExpressionUnit.TOperatorInExpression.oieContains;
					break;
				}
				case 4:
				{
					AExpression.Operator=TaExpressionUnit.TOperatorInExpression.oieContainsNot;
					break;
				}
				case 5:
				{
					AExpression.Operator=TaExpressionUnit.TOperatorInExpression.oieBeginsWith;
					break;
				}
				case 6:
				{
					AExpression.Operator=TaExpressionUnit.TOperatorInExpression.oieBeginsNotWith;
					break;
				}
				case 7:
				{
					AExpression.Operator=TaExpressionUnit.TOperatorInExpression.oieEndsWith;
					break;
				}
				case 8:
				{
					AExpression.Operator=TaExpressionUnit.TOperatorInExpression.oieEndsNotWith;
					break;
				}
				case 9:
				{
					AExpression.Operator=TaExpressionUnit.TOperatorInExpression.oieGreatherThan;
					break;
				}
				case 10:
				{
					AExpression.Operator=TaExpressionUnit.TOperatorInExpression.oieGreatherThanOrEqualTo;
					break;
				}
				case 11:
				{
					AExpression.Operator=TaExpressionUnit.TOperatorInExpression.oieLessThan;
					break;
				}
				case 12:
				{
					AExpression.Operator=TaExpressionUnit.TOperatorInExpression.oieLessThanOrEqualTo;
					break;
				}
				case 0:
				default:
				{
					AExpression.Operator=TaExpressionUnit.TOperatorInExpression.oieNoExpression;
					break;
				}
			}
			// Blank or whitespace-only text turns the operator into a comparison with empty text:
			// LessThanOrEqualTo, BeginsWith, EndsWith and Contains become EqualTo; GreaterThan and
			// the negated text operators become NotEqualTo; GreaterThanOrEqualTo and LessThan
			// become NoExpression. For example, "   " with Begins With is stored as Equal To.
			if(string.IsNullOrEmpty(Borland.Vcl.Units.SysUtils.Trim(FTextEdit.Text)))
			{
				switch(AExpression.Operator)
				{
					case TaExpressionUnit.TOperatorInExpression.oieLessThanOrEqualTo:
					case TaExpressionUnit.TOperatorInExpression.oieBeginsWith:
					case TaExpressionUnit.TOperatorInExpression.oieEndsWith:
					case TaExpressionUnit.TOperatorInExpression.oieContains:
					{
						AExpression.Operator=TaExpressionUnit.TOperatorInExpression.oieEqualTo;
						break;
					}
					case TaExpressionUnit.TOperatorInExpression.oieGreatherThan:
					case TaExpressionUnit.TOperatorInExpression.oieBeginsNotWith:
					case TaExpressionUnit.TOperatorInExpression.oieEndsNotWith:
					case TaExpressionUnit.TOperatorInExpression.oieContainsNot:
					{
						AExpression.Operator=TaExpressionUnit.TOperatorInExpression.oieNotEqualTo;
						break;
					}
					case TaExpressionUnit.TOperatorInExpression.oieGreatherThanOrEqualTo:
					case TaExpressionUnit.TOperatorInExpression.oieLessThan:
                                        {
                                            AExpression.Operator=TaExpressionUnit.TOperatorInExpression.oieNoExpression;
                                            break;
                                        }
				}
			}
			// The table is indexed with ItemIndex, not the possibly remapped operator, so the
			// trimmed text is stored whenever the selected row takes a parameter.
			AExpression.Text=Borland.Vcl.Units.SysUtils.EmptyStr;
			AExpression.InterpretWildCardCharacters=true;
			if(Units.TextFormUnit.OperatorComboBoxParameterCount[FOperatorComboBox.ItemIndex]>0)
			{
				AExpression.Text=Borland.Vcl.Units.SysUtils.Trim(FTextEdit.Text);
				AExpression.InterpretWildCardCharacters=FInterpretWildCardCharactersCheckBox.Checked;
			}
			// A leading * makes a begins test meaningless, so "*abc" with Begins With is stored as
			// Contains "*abc", and Begins Not With as Contains Not.
			if(Borland.Delphi.Units.System.Copy(AExpression.Text, 1, 1)=="*")
			{
				if(AExpression.Operator==TaExpressionUnit.TOperatorInExpression.oieBeginsWith
				 ||
				AExpression.Operator==TaExpressionUnit.TOperatorInExpression.oieBeginsNotWith)
				{
					if(AExpression.Operator==TaExpressionUnit.TOperatorInExpression.oieBeginsWith)
					{
						AExpression.Operator=TaExpressionUnit.TOperatorInExpression.oieContains;
					}
					else
					{
						AExpression.Operator=TaExpressionUnit.TOperatorInExpression.oieContainsNot;
					}
				}
			}
			// The same rewrite for a trailing *: "abc*" with Ends With becomes Contains, and Ends
			// Not With becomes Contains Not.
			if(Borland.Delphi.Units.System.Copy(AExpression.Text, Borland.Delphi.Units.System.Length(AExpression.Text), 1)=="*")
			{
				if(AExpression.Operator==TaExpressionUnit.TOperatorInExpression.oieEndsWith
				 ||
				AExpression.Operator==TaExpressionUnit.TOperatorInExpression.oieEndsNotWith)
				{
					if(AExpression.Operator==TaExpressionUnit.TOperatorInExpression.oieEndsWith)
					{
						AExpression.Operator=TaExpressionUnit.TOperatorInExpression.oieContains;
					}
					else
					{
						AExpression.Operator=TaExpressionUnit.TOperatorInExpression.oieContainsNot;
					}
				}
			}
		}
		
		
		/// <summary>
		/// Returns false only when wildcard interpretation is checked, the text holds * or ?, the
		/// operator allows wildcards, and the trial regex match fails; all other paths return true
		/// after the text has been tidied.
		/// </summary>
		public Boolean OkPressedValidate()
		{
			Boolean Result;
			Result=true;
			Int32 iCh;
			String TmpS;
			// The trimmed text is written back into the edit, so later steps and GetData see it
			// without surrounding spaces.
			FTextEdit.Text=Borland.Vcl.Units.SysUtils.Trim(FTextEdit.Text);
			if(FInterpretWildCardCharactersCheckBox.Checked)
			{
				// One replace-all pass does not collapse odd-length runs: "a***b" becomes "a**b"
				// after the first pass and "a*b" after the second, so the loop runs until no pair
				// remains.
				while(Borland.Delphi.Units.System.Pos("**", FTextEdit.Text)>0)
				{
					FTextEdit.Text=Borland.Vcl.Units.SysUtils.StringReplace(FTextEdit.Text, "**", "*", Borland.Vcl.TReplaceFlags.rfReplaceAll);
				}
			}
			if(!string.IsNullOrEmpty(FTextEdit.Text))
			{
				Boolean OKSoFar;
				OKSoFar=true;
				if(FInterpretWildCardCharactersCheckBox.Checked)
				{
					if(Borland.Delphi.Units.System.Pos("*", FTextEdit.Text)!=0
					 ||
					Borland.Delphi.Units.System.Pos("?", FTextEdit.Text)!=0)
					{
						if(Units.TextFormUnit.OperatorComboBoxParameterAllowsWildCards[FOperatorComboBox.ItemIndex])
						{
							String ErrorLogText;
							ErrorLogText=Borland.Vcl.Units.SysUtils.EmptyStr;
							// A leading backslash is replaced by ? and the user is told which
							// character changed.
							if(Borland.Delphi.Units.System.Copy(FTextEdit.Text, 1, 1)=="\\")
							{
								FTextEdit.Text=string.Concat("?", Borland.Delphi.Units.System.Copy(FTextEdit.Text, 2, Borland.Delphi.Units.System.Length(FTextEdit.Text)-1));
								CYVEVIAMessagesUnit.TMEPMessages.ErrMsg(CYVEVIAMessagesUnit.TErrMsgKind.CyveVia_User, 1001, Borland.Vcl.Units.SysUtils.Format(TransactionAnalysisUIStrings.Units.TransactionAnalysisUIStrings.cMessageStrNotAllowedCharacterInFirstPositionHasBeenChanged, new object[]
								{
									'\\',
									'?'
								}), "", "");
							}
							// Each of &, ; and [ is replaced by ? everywhere, and ErrorLogText
							// collects the ones found; for example "a&b[c" becomes "a?b?c" with
							// ErrorLogText "&[".
							for(iCh=1;iCh<=3;iCh++)
							{
								TmpS=Borland.Delphi.Units.System.Copy("&;[", iCh, 1);
								if(Borland.Delphi.Units.System.Pos(TmpS, FTextEdit.Text)!=0)
								{
									FTextEdit.Text=Borland.Vcl.Units.SysUtils.StringReplace(FTextEdit.Text, TmpS, "?", Borland.Vcl.TReplaceFlags.rfReplaceAll);
									ErrorLogText=string.Concat(ErrorLogText, TmpS);
								}
							}
							if(!string.IsNullOrEmpty(ErrorLogText))
							{
								CYVEVIAMessagesUnit.TMEPMessages.ErrMsg(CYVEVIAMessagesUnit.TErrMsgKind.CyveVia_User, 1001, Borland.Vcl.Units.SysUtils.Format(TransactionAnalysisUIStrings.Units.TransactionAnalysisUIStrings.cMessageStrNotAllowedCharactersHasBeenChanged, new object[]
								{
									"&;[",
									ErrorLogText,
									'?'
								}), "", "");
							}
							Boolean RegularExpressionWarning;
							RegularExpressionWarning=false;
							Match AMatch;
							// The pattern is passed through the two adjust routines and the
							// wildcard conversion that evaluation uses, and tried against a fixed
							// sample string. This checks that it can be evaluated.
							try
							{
								AMatch=Regex.Match("Test", TextExpressionUnit.TTextExpression.WildCardPatternToRegex(TaQueryMiscellaneousRoutinesUnit.Units.TaQueryMiscellaneousRoutinesUnit.AdjustMatchPatternForSimilarCharacters(TaQueryMiscellaneousRoutinesUnit.Units.TaQueryMiscellaneousRoutinesUnit.AdjustMatchPatternWithSquareBracketSurrounding(FTextEdit.Text))), RegexOptions.IgnoreCase);
								// Regex.Match returns a Match object even when nothing matches, so
								// the flag is set whenever that line does not throw; only a caught
								// ArgumentException leaves it false.
								if(AMatch!=null)
								{
									RegularExpressionWarning=true;
								}
							}
							catch(ArgumentException)
							{
							}
							// When the pattern cannot be evaluated, focus returns to the edit and
							// a message is shown before validation fails.
							if(!RegularExpressionWarning)
							{
								FTextEdit.SetFocus();
								CYVEVIAMessagesUnit.TMEPMessages.ErrMsg(CYVEVIAMessagesUnit.TErrMsgKind.CyveVia_User, 1001, Borland.Vcl.Units.SysUtils.Format(TransactionAnalysisUIStrings.Units.TransactionAnalysisUIStrings.cMessageStrRegularExpressionCannotBeEvaluated, new object[]
								{
									'?'
								}), "", "");
								OKSoFar=false;
							}
						}
					}
				}
				// OKSoFar is cleared only by the regex check, so an empty text after trimming
				// always passes.
				if(!OKSoFar)
				{
					Result=false;
				}
			}
			return Result;
		}
	}
	
}
