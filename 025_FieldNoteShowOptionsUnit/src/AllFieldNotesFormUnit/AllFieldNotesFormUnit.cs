/*
 * Shows every field note from a list of lists in a modal list form, one row per note labelled
 * "GeographicTitle: Title". Each row's object slot holds a TFieldNotePair linking the note to the
 * list that holds it. Execute creates the form, fills it through Init, runs it modally and frees
 * it in a finally block. Showing a note passes the stored print callbacks to it, then drops or
 * relabels the row. Deleting asks for confirmation, calls Devastate on the owning list, frees the
 * pair and removes the row; Destroy frees any pairs still left.
 */
using System;
using System.ComponentModel;
using Borland.Delphi;
using Borland.Vcl;
using Borland.Delphi.System;
using Borland.Delphi.SysUtils;
using Borland.Vcl.SysInit;
using Borland.Vcl.Classes;
using Borland.Vcl.ComCtrls;
using Borland.Vcl.StdCtrls;
using CYVEVIAMessagesUnit;
using FieldNoteUnit;
using FieldNotesTypes;
using FieldNoteListUnit;
using FieldNoteListListUnit;

namespace AllFieldNotesFormUnit
{
	[TUnitNameAttribute("AllFieldNotesFormUnit")]
	public partial class TAllFieldNotesForm : TForm
	{
		public TAllFieldNotesForm(Component AOwner)
			: base(AOwner)
		{
		}
		
		public TListBox ListBox;
		public TButton ShowButton;
		public TButton CloseButton;
		public TButton DeleteButton;
		public TStatusBar ResizeSymbolStatusBar;
		public TPanel ResizeSymbolPanel;
		public TPanel ResizeSymbolPanel2;
		
		/// <summary>
		/// Print callbacks stored by Init and handed unchanged to each note's Show call.
		/// </summary>
		internal TPrintFieldNote FPrintFieldNote;
		internal TPrintFieldNoteHeader FPrintFieldNoteHeader;
		
		// Positioniert die Symbole zur Größenänderung
		public void FormShow(object Sender)
		{
			ResizeSymbolStatusBar.Left = ClientWidth - ResizeSymbolStatusBar.Width;
			ResizeSymbolStatusBar.Top = ClientHeight - ResizeSymbolStatusBar.Height;
			ResizeSymbolPanel.Left = ClientWidth - ResizeSymbolPanel.Width;
			// The 12-pixel offsets move the first panel up and the second panel left, so the three
			// symbols do not sit on the same corner spot.
			ResizeSymbolPanel.Top = ClientHeight - ResizeSymbolPanel.Height - 12;
			ResizeSymbolPanel2.Left = ClientWidth - ResizeSymbolPanel2.Width - 12;
			ResizeSymbolPanel2.Top = ClientHeight - ResizeSymbolPanel2.Height;
		}
		
		public void ShowButtonClick(object Sender)
		{
			var lFieldNotePair = default(TFieldNotePair);
			
			// ItemIndex is -1 when no row is selected, and then nothing happens.
			if(ListBox.ItemIndex >= 0)
			{
				lFieldNotePair = (TFieldNotePair)ListBox.Items.Objects[ListBox.ItemIndex];
				// Show may leave the note empty, which the check below handles.
				lFieldNotePair.FieldNote.Show(FPrintFieldNote,FPrintFieldNoteHeader);
				
				// An emptied note loses its row; otherwise the label is rebuilt in the same
				// "GeographicTitle: Title" form Init uses, so edits to either title show up.
				if(lFieldNotePair.FieldNote.IsEmpty())
					ListBox.Items.Delete(ListBox.ItemIndex);
				else
					ListBox.Items[ListBox.ItemIndex] = lFieldNotePair.FieldNote.GeographicTitle + ": " + lFieldNotePair.FieldNote.Title;
			}
		}
		
		public void DeleteButtonClick(object Sender)
		{
			var HelpInt2 = default(int);
			var lFieldNotePair = default(TFieldNotePair);
			var Facet = default(bool);
			if (ListBox.SelCount > 0)
			{
				if (ListBox.SelCount == 1)
				{
					// With one row selected the single-item question is asked, and only an amrOk
					// answer confirms the deletion.
					Facet = TMEPMessages.AskMsg(3602,FieldNotesStrings.Units.FieldNotesStrings.QuestionToDeleteSingleStr) == TAskMsgResult.amrOk;
				}
				else
				{
					// With several rows selected the count goes into the question; for example, 3
					// selected rows put "3" into the formatted text.
					Facet = TMEPMessages.AskMsg(3602,Borland.Vcl.Units.SysUtils.Format(FieldNotesStrings.Units.FieldNotesStrings.QuestionToDeleteMultiStr, new object[]{Borland.Vcl.Units.SysUtils.IntToStr(ListBox.SelCount)})) == TAskMsgResult.amrOk;
				}
				if (Facet)
				{
					// Walks from the last row to the first so that deleting a row never shifts
					// rows not yet visited; with rows 0 to 4 and rows 1 and 3 selected, deleting
					// row 3 first leaves row 1 still at index 1.
					for (HelpInt2 = ListBox.Count - 1; HelpInt2 >= 0; HelpInt2 += -1)
					{
						if (ListBox.get_Selected(HelpInt2))
						{
							lFieldNotePair = (TFieldNotePair)ListBox.Items.Objects[HelpInt2];
							
							// The pair is the only link here from the row to the owning list, so
							// Devastate must be called before DeleteRowData frees the pair.
							lFieldNotePair.FieldNoteList.Devastate(lFieldNotePair.FieldNote);
							
							// Frees the pair while its slot still exists; the row itself is
							// removed right after.
							DeleteRowData(HelpInt2);
							ListBox.Items.Delete(HelpInt2);
						}
					}
				}
			}
		}
		
		// Aktiviert den Anzeigen-Button, wenn genau ein Eintrag markiert ist
		public void ListBoxClick(object Sender)
		{
			ShowButton.Enabled = ListBox.SelCount == 1;
		}
		
		/// <summary>
		/// Stores the callbacks first, since ShowButtonClick reads them later, then adds rows list
		/// by list and note by note. The first row is selected when there is at least one; an empty
		/// input leaves ItemIndex unset.
		/// </summary>
		internal void Init(TFieldNoteListList List, TPrintFieldNote aPrintFieldNote, TPrintFieldNoteHeader aPrintFieldNoteHeader)
		{
			FPrintFieldNote = aPrintFieldNote;
			FPrintFieldNoteHeader = aPrintFieldNoteHeader;
			
			for(int HelpInt1 = 0; HelpInt1 <= List.Count-1; ++HelpInt1)
			{
				for(int HelpInt2 = 0; HelpInt2 <= List[HelpInt1].Count-1; ++HelpInt2)
				{
					// Each row gets its own new pair, which the form frees in DeleteRowData.
					ListBox.AddItem(List[HelpInt1][HelpInt2].GeographicTitle + ": " + List[HelpInt1][HelpInt2].Title,new TFieldNotePair(List[HelpInt1],List[HelpInt1][HelpInt2]));
				}
			}
			
			if (ListBox.Count > 0)
				ListBox.ItemIndex = 0;
		}
		
		internal void DeleteRowData(int Index)
		{
			// Setting the slot to null after freeing makes a second call on the same row do
			// nothing.
			if (ListBox.Items.Objects[Index] != null)
			{
				TObjectHelper.Free(ListBox.Items.Objects[Index]);
				ListBox.Items.set_Objects(Index, null);
			}
		}
		
		public override void Destroy()
		{
			if (!Disposed_)
			{
				// Frees the pair of every remaining row before the base destructor runs; the
				// Disposed_ flag turns any further call into a no-op.
				for(int HelpInt1 = 0; HelpInt1 <= ListBox.Count-1; ++HelpInt1)
				{
					DeleteRowData(HelpInt1);
				}
				
				base.Destroy();
				Disposed_ = true;
			}
		}
		
		/// <summary>
		/// The form has no owner, so the finally block is what frees it and its row pairs, even if
		/// Init or ShowModal throws.
		/// </summary>
		public static void Execute(TFieldNoteListList List, TPrintFieldNote aPrintFieldNote, TPrintFieldNoteHeader aPrintFieldNoteHeader)
		{
			TAllFieldNotesForm TAllFieldNotesFormEx;

			TAllFieldNotesFormEx = new TAllFieldNotesForm(null);
			try
			{
				TAllFieldNotesFormEx.Init(List, aPrintFieldNote, aPrintFieldNoteHeader);
				TAllFieldNotesFormEx.ShowModal();
			}
			finally
			{
				TAllFieldNotesFormEx.Free();
			}
		}
	}
	
	internal partial class TFieldNotePair : System.Object
	{
		/// <summary>
		/// Pairs a note with the list holding it, so that a deletion from the form can call
		/// Devastate on that list.
		/// </summary>
		public TFieldNotePair(TFieldNoteList aFieldNoteList, IFieldNote aFieldNote) : base()
		{
			FieldNoteList = aFieldNoteList;
			FieldNote = aFieldNote;
		}

		/// <summary>
		/// This and the members below only forward to TObjectHelper with this instance or the given
		/// class reference.
		/// </summary>
		public void Free()
		{
			TObjectHelper.Free(this);
		}


		public Borland.Delphi.__na21253d601aa31a4612b438b ClassType()
		{
			return TObjectHelper.ClassType(this);
		}

		public static string ClassName(TFieldNotePair.TFieldNotePairClass Self)
		{
			return TObjectHelper.ClassName(Self);
		}

		public static bool ClassNameIs(TFieldNotePair.TFieldNotePairClass Self,string Name)
		{
			return TObjectHelper.ClassNameIs(Self,Name);
		}

		public static Borland.Delphi.__na21253d601aa31a4612b438b ClassParent(TFieldNotePair.TFieldNotePairClass Self)
		{
			return TObjectHelper.ClassParent(Self);
		}

		public static Type ClassInfo(TFieldNotePair.TFieldNotePairClass Self)
		{
			return TObjectHelper.ClassInfo(Self);
		}

		public static bool InheritsFrom(TFieldNotePair.TFieldNotePairClass Self,TAliasType AClass)
		{
			return TObjectHelper.InheritsFrom(Self,AClass);
		}

		public static System.Reflection.MemberInfo MethodAddress(TFieldNotePair.TFieldNotePairClass Self,string AName)
		{
			return TObjectHelper.MethodAddress(Self,AName);
		}

		public static string MethodName(TFieldNotePair.TFieldNotePairClass Self,System.Reflection.MemberInfo ACode)
		{
			return TObjectHelper.MethodName(Self,ACode);
		}

		public object FieldAddress(string AName)
		{
			return TObjectHelper.FieldAddress(this, AName);
		}
		
		public void Dispatch(ref object Message)
		{
			TObjectHelper.Dispatch(this, ref Message);
		}
		
		/// <summary>
		/// The list holding FieldNote; DeleteButtonClick calls its Devastate with the note.
		/// </summary>
		public FieldNoteListUnit.TFieldNoteList FieldNoteList;
		
		public IFieldNote FieldNote;
	}
}
