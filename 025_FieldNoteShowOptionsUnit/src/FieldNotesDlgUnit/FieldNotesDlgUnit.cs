/*
 * Modal editor for one field note. Execute builds the form, and Init copies the note into a title
 * edit, a two-column grid of text and value, and a comment memo, then records the starting sum.
 * Grid events keep SumLabel current. After OK, GetData writes the form back into the note and, for
 * numeric notes, uses the options' transfer type to decide whether the new sum counts as modified,
 * asking the user in some cases.
 */
using System;
using System.ComponentModel;
using Borland.Vcl;
using CYVEVIAMessagesUnit;
using FieldNoteUnit;
using FieldNoteShowOptionsUnit;
using HelpSystemUnit;
using System.Runtime.InteropServices;
namespace FieldNotesDlgUnit
{
	[Borland.Delphi.TUnitName("FieldNotesDlgUnit")]
	public partial class TFieldNotesDlg : TForm
	{
		private const uint DT_RIGHT = 2;
		
		public TFieldNotesDlg(Component AOwner) : base ( AOwner )
		{
		}
		
		[Borland.Delphi.TIdentifier("CreateNew")]
		public TFieldNotesDlg(Component AOwner, [System.Runtime.InteropServices.DefaultParameterValue(0)] int Dummy, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.DefaultParameterValue(default(Borland.Vcl.TCustomForm.__n0be0df517a220723ab663310))] Borland.Vcl.TCustomForm.__n0be0df517a220723ab663310 Flags) : base ( AOwner, Dummy, Flags )
		{
		}
		
		/// <summary>
		/// Blanks all RowCount by ColCount cells; the grid's size is left unchanged.
		/// </summary>
		private static void ClearGrid([System.Runtime.InteropServices.In] TFieldNotesDlg Self)
		{
			int Row = 0;
			int stop = Self.NumExprGrid.RowCount - 1;
			if (stop >= Row)
			do
			{
				int Col = 0;
				int _stop = Self.NumExprGrid.ColCount - 1;
				if (_stop >= Col)
				do
				{
					Self.NumExprGrid.set_Cells(Col,Row,"");
					Col++;
				}
				while (Col != _stop + 1);
				Row++;
			}
			while (Row != stop + 1);
		}
		public TPanel NumExprPanel;
		public TPanel MainPanel;
		public TButton OkButton;
		public TButton CancelButton;
		public TStringGrid NumExprGrid;
		public TMemo CommentMemo;
		public TLabel CommentLabel;
		public TLabel Label1;
		public TLabel Label2;
		public TLabel Label3;
		public TPanel TitlePanel;
		public TEdit TitleEdit;
		public TBevel Bevel2;
		public TBevel Bevel3;
		public TButton EmptyButton;
		public TLabel Label4;
		public TBevel Bevel1;
		public TLabel SumLabel;
		public TButton PrintButton;
		public TBevel Bevel4;
		public TButton HelpButton;
		public TPanel NorwegianPanel;
		public TCheckBox CBSpes;
		public TLabel Label5;
		/// <summary>
		/// Characters accepted in the value column: digits, minus and the current decimal
		/// separator, set in Init.
		/// </summary>
		internal string FValidChars;
		internal TFieldNoteShowOptions FOptions;
		/// <summary>
		/// The sum shown just after SetValues. GetData compares the edited sum against it to tell
		/// whether the total was changed.
		/// </summary>
		internal Borland.Delphi.Currency FOldSum;
		
		public void FormShow(object Sender)
		{
			// Text notes have no value column, so the grid panel is removed and the form shrinks
			// by its height. The Norwegian panel is hidden in every case.
			if (FOptions.Kind == TFieldNoteKind.fnkText)
			{
				NumExprPanel.Visible = false;
				MainPanel.Top = MainPanel.Top - NumExprPanel.Height;
				this.Height = this.Height - NumExprPanel.Height;
			}

			NorwegianPanel.Visible = false;
			MainPanel.Top = MainPanel.Top - NorwegianPanel.Height;
			this.Height = this.Height - NorwegianPanel.Height;
		}
		
		public void NumExprGridKeyPress(object Sender, ref char Key)
		{
			// Only column 1 is filtered. Characters below 32, such as backspace, pass through; any
			// other character not in FValidChars is swallowed by setting Key to zero.
			if (NumExprGrid.Col == 1 && Key >= 32 && FValidChars.IndexOf(Key) < 0)
			{
				Key = '\0';
			}
		}
		
		public void NumExprGridSelectCell(object Sender, int ACol, int ARow, ref bool CanSelect)
		{
			// Recomputes the sum whenever the selection moves, so a value typed into a cell shows
			// in SumLabel as soon as the user leaves that cell.
			SumNumExpr();
		}
		
		public void NumExprGridExit(object Sender)
		{
			SumNumExpr();
		}
		
		public void FormKeyDown(object Sender, ref ushort Key, Borland.Vcl.TShiftState Shift)
		{
			// Enter in the grid becomes Tab so it moves to the next cell. Enter in the title moves
			// focus on, Esc cancels the dialog and F1 opens help.
			if (object.Equals(this.ActiveControl,NumExprGrid) && Key == 13)
			{
				Key = 9;
			}

			if (object.Equals(this.ActiveControl,TitleEdit) && Key == 13)
			{
				SelectNext(ActiveControl,true,true);
			}

			if (Key == 27)
			{
				this.ModalResult = Borland.Vcl.TModalResult.mrCancel;
			}

			if (Key == 112)
			{
				HelpButtonClick(Sender);
			}
		}
		
		public void EmptyButtonClick(object Sender)
		{
			// A yes clears only the form fields. The note itself changes only if the dialog is
			// then closed with OK.
			if (TMEPMessages.AskMsg(3601,Borland.Delphi.Units.System.__n1ed976cf218efd4876055e6d(typeof(FieldNotesStrings.Units.FieldNotesStrings),"FieldNotesStrings:QuestionToDeleteSingleStr"),TAskMsgBtn.abYesNo) == TAskMsgResult.amrYes)
			{
				TitleEdit.Text = "";
				ClearGrid(this);
				SumLabel.Caption = "0";
				CommentMemo.Text = "";
			}
		}
		
		public void NumExprGridDrawCell(object Sender, int ACol, int ARow, Borland.Vcl.TRect Rect, TGridDrawState State)
		{
			// skriver siste kolonne høyrejustert
			if (ACol == 1)
			{
				string s = NumExprGrid.get_Cells(ACol,ARow);
				NumExprGrid.Canvas.FillRect(Rect);
				// Insets the text 3 pixels from the right and 2 from the top, then draws it
				// right-aligned with DT_RIGHT.
				Rect.Right = Rect.Right - 3;
				Rect.Top = Rect.Top + 2;
				Borland.Vcl.Units.Windows.DrawText(NumExprGrid.Canvas.Handle,s,s != null?s.Length:0,ref Rect,DT_RIGHT);
			}

		}
		
		public void PrintButtonClick(object Sender)
		{
			// Collects the current, possibly unsaved form contents into a throwaway note so the
			// print callback sees them. The sum returned in Dummy is discarded.
			IFieldNote FieldNote = new TDummyFieldNote();
			Borland.Delphi.Currency Dummy = default(Borland.Delphi.Currency);
			GetValues(FieldNote,ref Dummy);
			FOptions.get_PrintFieldNote()(FieldNote,true,true,1,FOptions.get_OnPrintFieldNoteHeader());
			FieldNote = null;
		}
		
		public void HelpButtonClick(object Sender)
		{
			THelpSystem.ShowHelp("DLG_FieldNoteEdit");
		}
		
		public void FormKeyUp(object Sender, ref ushort Key, Borland.Vcl.TShiftState Shift)
		{
		}
		
		
		internal void Init(IFieldNote aFieldNote, TFieldNoteShowOptions aOptions)
		{
			// Must run before ShowModal, because FormShow reads FOptions. FOldSum is valid only
			// after SetValues has filled the grid and the label.
			FValidChars = "0123456789-" + Borland.Vcl.Units.SysUtils.DecimalSeparator;
			FOptions = aOptions;
			SetValues(aFieldNote);
			FOldSum = (Borland.Delphi.Currency)Borland.Vcl.Units.SysUtils.StrToFloatDef(SumLabel.Caption,0);
			FOptions.SumModified = false;
			PrintButton.Enabled = FOptions.get_PrintFieldNote() != null;
		}
		
		internal void GetData(IFieldNote aFieldNote)
		{
			bool Changed = false;
			Borland.Delphi.Currency Value = default(Borland.Delphi.Currency);
			GetValues(aFieldNote,ref Value);
			if (FOptions.Kind == TFieldNoteKind.fnkNumeric)
			{
				// Changed starts as whether the sum differs from the opening sum, unless transfer
				// is disabled. When the options value differs from the new sum, the user is asked
				// in two cases: under ttTransfer if the sum is unchanged, or under ttAlwaysAsk if
				// the note just rewritten by GetValues is not empty. The answer then replaces
				// Changed. For example, opened at 10, saved at 15, ttTransfer: Changed is true and
				// no question is asked.
				Changed = Value != FOldSum && FOptions.TransferType != FieldNotesTypes.TTransferType.ttNeverTransfer;
				if (FOptions.TransferType != FieldNotesTypes.TTransferType.ttNeverTransfer && (Borland.Delphi.Currency)FOptions.Value != Value)
				{
					if (!Changed && FOptions.TransferType == FieldNotesTypes.TTransferType.ttTransfer || FOptions.TransferType == FieldNotesTypes.TTransferType.ttAlwaysAsk && !aFieldNote.IsEmpty())
					{
						Changed = TMEPMessages.AskMsg(3600,Borland.Delphi.Units.System.__n1ed976cf218efd4876055e6d(typeof(FieldNotesStrings.Units.FieldNotesStrings),"FieldNotesStrings:QuestionAfterDlgChangeStr"),TAskMsgBtn.abYesNo,"","QUES_10714") == TAskMsgResult.amrYes;
					}
				}

				FOptions.SumModified = Changed;
				// The new sum is stored for every numeric note, whatever Changed is.
				FOptions.Value = (double)Value;
			}
		}
		
		internal void SumNumExpr()
		{
			Borland.Delphi.Currency Sum = (Borland.Delphi.Currency)0;
			SumLabel.Caption = "0";
			int i = 0;
			int stop = NumExprGrid.RowCount - 1;
			if (stop >= i)
			do
			{
				// Cells that do not parse count as 0. For example, 10, abc and 2.5 give 12.5 when
				// '.' is the separator; the sum is kept as Currency.
				Sum += (Borland.Delphi.Currency)Borland.Vcl.Units.SysUtils.StrToFloatDef(NumExprGrid.get_Cells(1,i),0);
				i++;
			}
			while (i != stop + 1);
			SumLabel.Caption = Borland.Vcl.Units.SysUtils.FloatToStr((double)Sum);
		}
		
		internal void SetValues(IFieldNote FieldNote)
		{
			TitleEdit.Text = FieldNote.Title;
			int I = 0;
			int stop = FieldNote.ItemsCount - 1;
			if (stop >= I)
			do
			{
				NumExprGrid.set_Cells(0,I,FieldNote[I].Text);
				// A zero value leaves the value cell blank instead of showing 0.
				if (FieldNote[I].Value != 0)
				{
					NumExprGrid.set_Cells(1,I,Borland.Vcl.Units.SysUtils.FloatToStr(FieldNote[I].Value));
				}

				I++;
			}
			while (I != stop + 1);
			CommentMemo.Text = FieldNote.Comment;
			SumNumExpr();
		}
		
		internal void GetValues(IFieldNote FieldNote, ref Borland.Delphi.Currency NewValue)
		{
			FieldNote.Title = TitleEdit.Text;
			FieldNote.ClearItems();
			NewValue = (Borland.Delphi.Currency)0;
			int I = 0;
			int stop = NumExprGrid.RowCount - 1;
			if (stop >= I)
			do
			{
				Borland.Delphi.Currency Value = (Borland.Delphi.Currency)Borland.Vcl.Units.SysUtils.StrToFloatDef(NumExprGrid.get_Cells(1,I),0);
				// Rows with empty text and a zero or unparsable value are not stored, so blank
				// rows vanish from the note.
				if (!string.IsNullOrEmpty(NumExprGrid.get_Cells(0,I)) || Value != (Borland.Delphi.Currency)0)
				{
					FieldNote.AddItem(new TFieldNoteItem(NumExprGrid.get_Cells(0,I),(double)Value));
				}

				NewValue = NewValue + Value;
				I++;
			}
			while (I != stop + 1);
			FieldNote.Comment = CommentMemo.Text;
			SumLabel.Caption = Borland.Vcl.Units.SysUtils.FloatToStr((double)NewValue);
		}
		
		public static bool Execute(IFieldNote aFieldNote, TFieldNoteShowOptions aOptions)
		{
			TFieldNotesDlg Dialog = new TFieldNotesDlg(null);
			bool Result = false;
			try
			{
				Dialog.Init(aFieldNote,aOptions);
				// GetData runs only on OK, so Cancel leaves the note and FOptions.Value unchanged.
				// The form is freed in every case.
				Result = Dialog.ShowModal() == Borland.Vcl.Units.Controls.mrOk;
				if (Result)
				{
					Dialog.GetData(aFieldNote);
				}
			}
			finally
			{
				Dialog.Free();
			}
			return Result;
		}
	}
	internal partial class TDummyFieldNote : TFieldNote
	{
		
		public override IFieldNote Clone()
		{
			IFieldNote Result = new TDummyFieldNote();
			Result.Assign(this);
			return Result;
		}
		
		public override double GetFieldValue()
		{
			// The class acts as a plain carrier of form contents, and its field value accessors
			// throw if called.
			throw new System.Exception("TDummyFieldNote.GetFieldValue: Should not be used.");
		}
		
		public override void SetFieldValue(double Value)
		{
			throw new System.Exception("TDummyFieldNote.SetFieldValue: Should not be used.");
		}
	}
}
