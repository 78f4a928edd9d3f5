/*
 * Reusable frame that edits a node's section settings: condition, loop address, excluded document
 * kinds, fields flag, page-break options and sum-reset options. The host fills it with InitFrame,
 * reads it back with GetData (both use TNodeSettingsFrameData) and hears about edits through
 * OnSetAnythingChanged. The condition has two forms. If it compresses to a report expression,
 * FExpression owns that expression, typing into the edit box is blocked, and changes go through
 * the expression dialog and Cut, Copy and Paste. Otherwise the condition stays plain text, edited
 * with the section-field dialog.
 */
#region Using directives
using System;
using System.Runtime.CompilerServices;
using Borland.Vcl;
using DocumentGeneratorTypes;
using DataProviderInterfaceUnit;
using MideRex;
using NjXMLAddressManagerUnit;
using ExpressionFormUnit;
#endregion

namespace NodeSettingsFrameUnit
{
	/// <summary>
	/// Chooses which optional parts InitFrame shows. The page-break flags and the system-template
	/// panel are controlled separately.
	/// </summary>
	public struct TNodeSettingsFrameViewOptions
	{
		public bool ShowStartWithPageBreak;
		public TShowNoPageBreak ShowNoPageBreak;
		public bool ShowSystemTemplateSettings;
	}
	
	public class TNodeSettingsFrame : TFrame
	{
		public TPanel SystemTemplatePanel;
		public TLabel GroupSectionLabel;
		public TLabel GroupConditionLabel;
		public TLabel GroupLoopLabel;
		public TSpeedButton GroupConditionSpeedButton;
		public TSpeedButton GroupLoopSpeedButton;
		public TSpeedButton GroupDocumentKindSpeedButton;
		public TLabel GroupDocumentKindLabel;
		public TEdit GroupLoopEdit;
		public TEdit GroupConditionEdit;
		public TEdit GroupDocumentKindEdit;
		public TCheckBox GroupAnythingInFieldsCheckBox;
		public TPanel PageBreakPanel;
		public TCheckBox PageBreakCheckBox;
		public TCheckBox ResetSumCheckBox;
		public TCheckBox NoPageBreakCheckBox;
		public TCheckBox ResetSubTotalSumCheckBox;
		internal TStrings FDocumentKinds;
		internal TNotifyEvent FOnSetAnythingChanged;
		internal TCyveviaReportExprEval FExpression;
		
		/// <summary>
		/// An empty condition with no expression gets a fresh empty expression, so a new condition
		/// is always built in the expression dialog. A non-empty plain-text condition instead uses
		/// the section-field dialog.
		/// </summary>
		public void GroupConditionSpeedButtonClick(Object Sender)
		{
			if ((GroupConditionEdit.Text == "") && (FExpression == null))
			{
				FExpression = new TCyveviaReportExprEval("", null);
			}
			if (FExpression != null)
			{
				if (TExpressionForm.ShowDialog(FExpression, true, false))
				{
					GroupConditionEdit.Text = FExpression.Expr;
					SetAnythingChanged();
				}
			}
			else
			{
				string S;
				if (GroupConditionEdit.SelLength > 0)
				{
					S = GroupConditionEdit.SelText;
				}
				else
				{
					S = "";
				}
				// The section-field dialog starts from the selected text, and its result replaces
				// the selection or is inserted at the caret if nothing is selected.
				if (SectionFieldFormUnit.Units.SectionFieldFormUnit.ShowSectionField(ref S))
				{
					GroupConditionEdit.SelText = S;
					SetAnythingChanged();
				}
			}
		}
		
		public void GroupLoopSpeedButtonClick(Object Sender)
		{
			string S = GroupLoopEdit.Text;
			if (SectionFieldFormUnit.Units.SectionFieldFormUnit.ShowSectionField(ref S))
			{
				GroupLoopEdit.Text = S;
			}
		}
		
		public void GroupDocumentKindSpeedButtonClick(Object Sender)
		{
			string S = GroupDocumentKindEdit.Text;
			// The excluded-kinds dialog offers the document kinds list stored by InitFrame, so it
			// depends on InitFrame having run.
			if (TreeNodeDataUnit.Units.TreeNodeDataUnit.ShowExcludedList(ref S, FDocumentKinds))
			{
				GroupDocumentKindEdit.Text = S;
				SetAnythingChanged();
			}
		}
		
		public void EditChanged(Object Sender)
		{
			SetAnythingChanged();
		}
		
		public void GroupConditionEditKeyPress(Object Sender, ref char Key)
		{
			// While an expression is held, every key except these three character codes is
			// discarded, so the displayed text cannot be typed over.
			if ((FExpression != null) && (Key != 3) && (Key != 22) && (Key != 24))
			{
				Key = (char) 0;
			}
		}
		
		/// <summary>
		/// The sub-total option depends on the reset-sum box, so it is re-evaluated on each click.
		/// </summary>
		public void ResetSumCheckBoxClick(Object Sender)
		{
			EditChanged(Sender);
			InitResetSubTotalSumCheckBox();
		}
		
		internal void SetAnythingChanged()
		{
			if (FOnSetAnythingChanged != null)
			{
				FOnSetAnythingChanged(this);
			}
		}
		
		internal void InitGroupCondition(string Condition)
		{
			// A temporary address manager is used only to parse the condition and is freed in the
			// finally.
			TNjXMLAddressManager AddressManager = new TNjXMLAddressManager();
			try
			{
				// An empty compressed result keeps the condition as plain text. A null from
				// CreateReportExpression also falls back to showing the raw condition.
				string CompressedExpression = AddressManager.CompressCondition(Condition);
				if (CompressedExpression != "")
				{
					FExpression = AddressManager.CreateReportExpression(CompressedExpression);
				}
				else
				{
					FExpression = null;
				}
				if (FExpression != null)
				{
					GroupConditionEdit.Text = FExpression.Expr;
				}
				else
				{
					GroupConditionEdit.Text = Condition;
				}
			}
			finally
			{
				AddressManager.Free();
			}
		}
		
		internal string GetGroupCondition()
		{
			string Result;
			if (FExpression != null)
			{
				// When an expression is held, the saved condition is converted from that
				// expression, and the edit box text is not used.
				Result = TNjXMLAddressManager.ConvertFromReportExpression(FExpression);
			}
			else
			{
				Result = GroupConditionEdit.Text;
			}
			return Result;
		}
		
		internal void InitResetSubTotalSumCheckBox()
		{
			// Resetting sub-totals is offered only together with resetting sums; unchecking
			// reset-sum also unchecks and disables it.
			if (ResetSumCheckBox.Checked)
			{
				ResetSubTotalSumCheckBox.Enabled = true;
			}
			else
			{
				ResetSubTotalSumCheckBox.Enabled = false;
				ResetSubTotalSumCheckBox.Checked = false;
			}
		}
		
		public override void Destroy()
		{
			if (!Disposed_)
			{
				FExpression?.Free();
				base.Destroy();
				Disposed_ = true;
			}
		}
		
		public void InitFrame(TNodeSettingsFrameData Data, TStrings aDocumentKinds, TNodeSettingsFrameViewOptions ViewOptions)
		{
			PageBreakPanel.Visible = ViewOptions.ShowStartWithPageBreak;
			PageBreakCheckBox.Checked = Data.StartWithPageBreak;
			// The box is visible for nbYes, and for nbIfChecked only when the stored value is
			// npbYes; for example, nbIfChecked with npbNo hides it.
			NoPageBreakCheckBox.Visible = (ViewOptions.ShowNoPageBreak == TShowNoPageBreak.nbYes)
			||
			(
			(ViewOptions.ShowNoPageBreak == TShowNoPageBreak.nbIfChecked)
			&&
			(Data.NoPageBreak == TNoPageBreak.npbYes)
			);
			NoPageBreakCheckBox.Enabled = true;
			switch (Data.NoPageBreak)
			{
				case TNoPageBreak.npbNo:
					NoPageBreakCheckBox.State = TCheckBoxState.cbUnchecked;
					break;
				case TNoPageBreak.npbYes:
					NoPageBreakCheckBox.State = TCheckBoxState.cbChecked;
					break;
				// Any other NoPageBreak value shows a grayed, disabled box, which the user cannot
				// change.
				default:
				NoPageBreakCheckBox.Enabled = false;
					NoPageBreakCheckBox.State = TCheckBoxState.cbGrayed;
					break;
			}
			ResetSumCheckBox.Checked = Data.ResetSumFields;
			ResetSubTotalSumCheckBox.Checked = Data.ResetSubTotalSumFields;
			// This runs after both boxes are set, so a stored sub-total flag is cleared when
			// reset-sum is off.
			InitResetSubTotalSumCheckBox();
			InitGroupCondition(Data.Condition);
			GroupLoopEdit.Text = Data.LoopAddress;
			GroupAnythingInFieldsCheckBox.Checked = Data.AnythingInFields;
			GroupDocumentKindEdit.Text = Data.ExcludedDocumentKind;
			FDocumentKinds = aDocumentKinds;
			SystemTemplatePanel.Visible = ViewOptions.ShowSystemTemplateSettings;
		}
		
		public void GetData(
			ref TNodeSettingsFrameData Data
			)
		{
			Data.StartWithPageBreak = PageBreakCheckBox.Checked;
			Data.ResetSumFields = ResetSumCheckBox.Checked;
			Data.ResetSubTotalSumFields = ResetSubTotalSumCheckBox.Checked;
			// A grayed box leaves Data.NoPageBreak as the caller passed it in, so the caller's
			// initial value is kept.
			switch (NoPageBreakCheckBox.State)
			{
				case TCheckBoxState.cbUnchecked:
					Data.NoPageBreak = TNoPageBreak.npbNo;
					break;
				case TCheckBoxState.cbChecked:
					Data.NoPageBreak = TNoPageBreak.npbYes;
					break;
			}
			Data.Condition = GetGroupCondition();
			Data.LoopAddress = GroupLoopEdit.Text;
			Data.AnythingInFields = GroupAnythingInFieldsCheckBox.Checked;
			Data.ExcludedDocumentKind = GroupDocumentKindEdit.Text;
		}
		
		public bool Cut()
		{
			// A false result means nothing was handled here, so the caller can fall back to an
			// ordinary cut.
			bool Result = (FExpression != null) && GroupConditionEdit.Focused();
			if (Result)
			{
				FExpression.AddToClipBoard();
				// The expression is emptied but kept, so FExpression stays non-null and the edit
				// box still blocks typing.
				FExpression.Clear();
				GroupConditionEdit.Text = "";
			}
			return Result;
		}
		
		public bool Copy()
		{
			bool Result = (FExpression != null) && GroupConditionEdit.Focused();
			if (Result)
			{
				FExpression.AddToClipBoard();
			}
			return Result;
		}
		
		public bool Paste()
		{
			bool Result = false;
			if (GroupConditionEdit.Focused())
			{
				// A new expression is built and replaces the current one only if the clipboard
				// content loads into it.
				TCyveviaReportExprEval Expression = new TCyveviaReportExprEval("", null);
				if (Expression.SetFromClipBoard())
				{
					FExpression.Free();
					FExpression = Expression;
					GroupConditionEdit.Text = FExpression.Expr;
					Result = true;
				}
			}
			return Result;
		}
		
		[System.ComponentModel.Browsable(false)]
		public event TNotifyEvent OnSetAnythingChanged
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				// Adding a handler replaces any existing one, so only the most recent subscriber
				// is called. Removing uses delegate subtraction.
				set_OnSetAnythingChanged(value);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				set_OnSetAnythingChanged(FOnSetAnythingChanged - value);
			}
		}
		
		[MethodImpl(MethodImplOptions.Synchronized)]
		public TNotifyEvent get_OnSetAnythingChanged()
		{
			return FOnSetAnythingChanged;
		}
		
		[MethodImpl(MethodImplOptions.Synchronized)]
		public void set_OnSetAnythingChanged(TNotifyEvent Value)
		{
			FOnSetAnythingChanged = Value;
		}

        public TNodeSettingsFrame(System.ComponentModel.Component AOwner) : base(AOwner)
		{
		}
	}
}
