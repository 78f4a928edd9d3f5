/*
 * Runs a modal dialog for browsing and editing a shared list of template sentences, shown as a
 * tree of stage, optional category and sentence description. ShowDlg creates the form and hands it
 * the list, and FormShow builds the tree and the stage and category pick lists from it. Clicking a
 * node copies its values into the edit fields. The update, delete and make-another buttons write
 * back through the list's Edit, Remove and Add, then rebuild the tree. Button states follow DataOk
 * and the tree selection, and a close without cancel adds the fields as a new sentence.
 */
using System;

using System.ComponentModel;

using System.Runtime.CompilerServices;

using System.Runtime.InteropServices;



using Borland.Delphi;

using Borland.Vcl;



namespace SentenceEditFormUnit

{

	#region type declarations

	/// <remarks>

	/// PAS Class: TSentenceEditForm.

	/// </remarks>

	#region form

	[TUnitName("SentenceEditFormUnit")]
	public partial class TSentenceEditForm : TForm
	{

		#region component/field declarations

		// components

		#region components used on the form

		public Borland.Vcl.TComboBox CategoryComboBox;

		public Borland.Vcl.TEdit DescriptionEdit;

		public Borland.Vcl.TMemo TextMemo;

		public Borland.Vcl.TButton SaveAndCloseButton;

		public Borland.Vcl.TButton MakeAnotherButton;

		public Borland.Vcl.TButton Button3;

		public Borland.Vcl.TButton HelpButton;

		public Borland.Vcl.TLabel Label1;

		public Borland.Vcl.TLabel Label2;

		public Borland.Vcl.TLabel Label3;

		public Borland.Vcl.TTreeView SentenceTreeView;

		public Borland.Vcl.TLabel Label4;

		public Borland.Vcl.TButton UpdateButton;

		public Borland.Vcl.TButton DeleteButton;
		public Borland.Vcl.TBevel Bevel1;

		public Borland.Vcl.TComboBox StageComboBox;
		public Borland.Vcl.TLabel Label5;
		#endregion components used on the form



		// fields

		#region private fields

		internal SentenceHandlerUnit.TSentenceList FSentenceList;		// list of sentences
		#endregion private fields

		#endregion component/field declarations



		// method declarations

		#region methods

		#region method declarations

		public void SentenceTreeViewChange(object Sender, TTreeNode Node)
		{
			// Reuses the combo-box handler so Update and Delete follow the new selection; that
			// handler never reads its sender.
			CategoryComboBoxChange(null);
		}


		public void UpdateButtonClick(object Sender)
		{
			SentenceHandlerUnit.TSentence Sentence;
			// Only sentence leaves carry Data, so with a stage or category node selected this does
			// nothing.
			if (SentenceTreeView.Selected != null && SentenceTreeView.Selected.Data != null)
			{
				Sentence = SentenceTreeView.Selected.Data as SentenceHandlerUnit.TSentence;
				// Edit works by index, so IndexOf finds the sentence's current position. Edit
				// re-sorts the list, which is why the whole tree is rebuilt; the rebuild also
				// drops the selection.
				FSentenceList.Edit(FSentenceList.IndexOf(Sentence), StageComboBox.Text, CategoryComboBox.Text, DescriptionEdit.Text, TextMemo.Text);
				GetSentenceTree();
				StageComboBox.Text = "";
				CategoryComboBox.Text = "";
				DescriptionEdit.Text = "";
				TextMemo.Text = "";
			}
		}


		public void DeleteButtonClick(object Sender)
		{
			SentenceHandlerUnit.TSentence Sentence;
			if (SentenceTreeView.Selected != null && SentenceTreeView.Selected.Data != null)
			{
				Sentence = SentenceTreeView.Selected.Data as SentenceHandlerUnit.TSentence;
				// Removes by object; the list is marked changed, so the removal is saved.
				FSentenceList.Remove(Sentence);
				// The tree is rebuilt from the list, so a stage or category node left with no
				// sentences disappears too.
				GetSentenceTree();
				StageComboBox.Text = "";
				CategoryComboBox.Text = "";
				DescriptionEdit.Text = "";
				TextMemo.Text = "";
			}
		}


		/// <summary>
		/// Chooses by node kind: a sentence leaf fills all four fields, a root stage node fills
		/// only the stage, and any other data-less node is a category whose parent gives the stage.
		/// Example: clicking category B under stage A sets stage A and category B and empties the
		/// rest.
		/// </summary>
		public void SentenceTreeViewClick(object Sender)
		{
			SentenceHandlerUnit.TSentence Sentence;
			if (SentenceTreeView.Selected != null)
			{
				if (SentenceTreeView.Selected.Data != null)
				{
					Sentence = SentenceTreeView.Selected.Data as SentenceHandlerUnit.TSentence;
					StageComboBox.Text = Sentence.Stage;
					CategoryComboBox.Text = Sentence.Category;
					DescriptionEdit.Text = Sentence.Description;
					TextMemo.Text = Sentence.Text;
				}
				else if ((Sender as TTreeView).Selected.Level == 0)
				{
					StageComboBox.Text = SentenceTreeView.Selected.Text;
					CategoryComboBox.Text = "";
					DescriptionEdit.Text = "";
					TextMemo.Text = "";
				}
				else
				{
					StageComboBox.Text = SentenceTreeView.Selected.Parent.Text;
					CategoryComboBox.Text = SentenceTreeView.Selected.Text;
					DescriptionEdit.Text = "";
					TextMemo.Text = "";
				}
			}
		}


		/// <summary>
		/// Button states are set before the tree exists, so Update and Delete start disabled.
		/// FSentenceList must already be assigned, as ShowDlg does.
		/// </summary>
		public void FormShow(object Sender)
		{
			CategoryComboBoxChange(null);
			GetSentenceTree();
			SetStageList();
			SetCategoryList();
		}


		public void CategoryComboBoxChange(object Sender)
		{
			SaveAndCloseButton.Enabled = DataOk();
			MakeAnotherButton.Enabled = DataOk();
			UpdateButton.Enabled = SentenceTreeView.Selected != null && SentenceTreeView.Selected.Data != null && DataOk();
			DeleteButton.Enabled = SentenceTreeView.Selected != null && SentenceTreeView.Selected.Data != null;
		}


		/// <summary>
		/// The tree and pick lists are refreshed so a new stage or category shows up, and stage and
		/// category are kept so the next sentence joins the same group.
		/// </summary>
		public void MakeAnotherButtonClick(object Sender)
		{
			SaveData();
			GetSentenceTree();
			SetStageList();
			SetCategoryList();
			DescriptionEdit.Text = "";
			TextMemo.Text = "";
		}


		/// <summary>
		/// A cancel close is always allowed and saves nothing. Any other close is refused until
		/// DataOk holds, and then the fields are added as a new sentence.
		/// </summary>
		public void FormCloseQuery(object Sender, ref bool CanClose)
		{
			CanClose = ModalResult == TModalResult.mrCancel || DataOk();
			if (DataOk() && ModalResult != TModalResult.mrCancel)
				SaveData();
		}


		/// <summary>
		/// Lists each distinct stage once, in list order. IsInList ignores case, so 'Plan' and
		/// 'plan' share the entry of whichever comes first.
		/// </summary>
		public void SetStageList()
		{
			SentenceHandlerUnit.TSentence Sentence;
			int I;
			StageComboBox.Items.Clear();
			for (I = 0; I <= FSentenceList.Count - 1; I++)
			{
				Sentence = FSentenceList[I];
				if (!IsInList(StageComboBox, Sentence.Stage))
					StageComboBox.Items.Add(Sentence.Stage);
			}
		}


		/// <summary>
		/// Same as SetStageList for categories; an empty category adds one empty item.
		/// </summary>
		public void SetCategoryList()
		{
			SentenceHandlerUnit.TSentence Sentence;
			int I;
			CategoryComboBox.Items.Clear();
			for (I = 0; I <= FSentenceList.Count - 1; I++)
			{
				Sentence = FSentenceList[I];
				if (!IsInList(CategoryComboBox, Sentence.Category))
					CategoryComboBox.Items.Add(Sentence.Category);
			}
		}


		public void HelpButtonClick(object Sender)
		{
			HelpSystemUnit.THelpSystem.ShowHelp("SentenceEdit_DLG");
		}


		public void FormKeyDown(object Sender, ref ushort Key, TShiftState Shift)
		{
			// F1 without shift keys
			if (Key == 112 && Shift == default(TShiftState))
				HelpButtonClick(Sender);
		}


		/// <summary>
		/// Same rules as CategoryComboBoxChange. Update and Delete additionally need the stage text
		/// to give a nonzero result from __n5c13c701d68c16d38d30a747 against the empty string.
		/// </summary>
		public void StageComboBoxChange(object Sender)
		{
			SaveAndCloseButton.Enabled = DataOk();
			MakeAnotherButton.Enabled = DataOk();
			UpdateButton.Enabled = SentenceTreeView.Selected != null && SentenceTreeView.Selected.Data != null && DataOk()
				&& (Borland.Delphi.Units.System.__n5c13c701d68c16d38d30a747(StageComboBox.Text, "")) != 0;
			DeleteButton.Enabled = SentenceTreeView.Selected != null && SentenceTreeView.Selected.Data != null
				&& (Borland.Delphi.Units.System.__n5c13c701d68c16d38d30a747(StageComboBox.Text, "")) != 0;
		}



		/// <summary>
		/// Creates an unowned form, sets the list and the optional starting memo text, and frees
		/// the form after the modal loop, even on an exception. The caller keeps the list; nothing
		/// here loads or saves it.
		/// </summary>
		[TMethod(4u)]
		public static void ShowDlg(nv Self,SentenceHandlerUnit.TSentenceList SentenceList, [In][System.Runtime.InteropServices.Optional, DefaultParameterValue("")] string StartText)
		{
			TSentenceEditForm F;
			F = new TSentenceEditForm(null);
			try
			{
				F.FSentenceList = SentenceList;
				F.TextMemo.Text = StartText;
				F.ShowModal();
			}
			finally
			{
				F.Free();
			}
		}


		/// <summary>
		/// Rebuilds the tree from FSentenceList. The first branch takes sentences whose Stage gives
		/// nonzero and Category zero from __n5c13c701d68c16d38d30a747 against the empty string, and
		/// hangs them under the trimmed stage node. The second takes sentences where both give
		/// nonzero and puts them under a category node beneath the stage. A sentence matching
		/// neither gets no node. Leaf text is the description, and Data holds the sentence.
		/// </summary>
		internal void GetSentenceTree()
		{
			SentenceHandlerUnit.TSentence Sentence;
			TTreeNode StageNode;
			bool Done;
			TTreeNode CategoryNode;
			int I;

			SentenceTreeView.Items.Clear();
			for (I = 0; I <= FSentenceList.Count - 1; I++)
			{
				Done = false;
				StageNode = null;
				CategoryNode = null;
				Sentence = FSentenceList[I];
				if ((Borland.Delphi.Units.System.__n5c13c701d68c16d38d30a747(Sentence.Stage, "")) != 0
					&& (Borland.Delphi.Units.System.__n5c13c701d68c16d38d30a747(Sentence.Category, "")) == 0)
				{
					// FindTreeNode matches nodes of every depth, not only roots.
					StageNode = FindTreeNode(SentenceTreeView, Borland.Vcl.Units.SysUtils.Trim(Sentence.Stage));
					if (StageNode == null)
					{
						StageNode = SentenceTreeView.Items.Add(null, Borland.Vcl.Units.SysUtils.Trim(Sentence.Stage));
						SentenceTreeView.Items.AddChildObject(StageNode, Sentence.Description, Sentence);
					}
					else
						SentenceTreeView.Items.AddChildObject(StageNode, Sentence.Description, Sentence);
					Done = true;
				}
				if (!Done
					&& (Borland.Delphi.Units.System.__n5c13c701d68c16d38d30a747(Sentence.Stage, "")) != 0
					&& (Borland.Delphi.Units.System.__n5c13c701d68c16d38d30a747(Sentence.Category, "")) != 0)
				{
					StageNode = FindTreeNode(SentenceTreeView, Borland.Vcl.Units.SysUtils.Trim(Sentence.Stage));
					if (StageNode == null)
						StageNode = SentenceTreeView.Items.Add(null, Borland.Vcl.Units.SysUtils.Trim(Sentence.Stage));
					// Only the stage's direct children are searched, so equal category names under
					// different stages stay separate.
					CategoryNode = FindChildNode(StageNode, Borland.Vcl.Units.SysUtils.Trim(Sentence.Category));
					if (CategoryNode == null)
					{
						CategoryNode = SentenceTreeView.Items.AddChild(StageNode, Borland.Vcl.Units.SysUtils.Trim(Sentence.Category));
						SentenceTreeView.Items.AddChildObject(CategoryNode, Sentence.Description, Sentence);
					}
					else
						SentenceTreeView.Items.AddChildObject(CategoryNode, Sentence.Description, Sentence);
					Done = true;
				}
			}
			SentenceTreeView.FullExpand();
		}


		/// <summary>
		/// Category is not checked; stage, description and text must each pass.
		/// </summary>
		internal bool DataOk()
		{
			return (Borland.Delphi.Units.System.__n5c13c701d68c16d38d30a747(StageComboBox.Text, "")) != 0
				&& (Borland.Delphi.Units.System.__n5c13c701d68c16d38d30a747(DescriptionEdit.Text, "")) != 0
				&& (Borland.Delphi.Units.System.__n5c13c701d68c16d38d30a747(TextMemo.Text, "")) != 0;
		}


		internal void SaveData()
		{
			FSentenceList.Add(StageComboBox.Text, CategoryComboBox.Text, DescriptionEdit.Text, TextMemo.Text);
		}


		/// <summary>
		/// Returns false for an empty combo and stops at the first case-insensitive match.
		/// </summary>
		internal bool IsInList(Borland.Vcl.TComboBox aComboBox, string aString)
		{
			bool iResult = false;
			int I;
			for (I = 0; I <= aComboBox.Items.Count - 1; I++)
			{
				iResult = Borland.Vcl.Units.SysUtils.AnsiSameText(aComboBox.Items.get_Strings(I), aString);
				if (iResult)
					break;
			}
			return iResult;
		}

		#endregion method declarations



		#region subroutines

		/// <summary>
		/// Returns the first direct child whose text gives zero with aText, or null.
		/// </summary>
		private static TTreeNode FindChildNode(TTreeNode StartNode, string aText)
		{
			TTreeNode iResult;
			int I;
			string S;
			iResult = null;
			for (I = 0; I <= StartNode.Count - 1; I++)
			{
				S = StartNode[I].Text;
				if ((Borland.Delphi.Units.System.__n5c13c701d68c16d38d30a747(S, aText)) == 0)
				{
					iResult = StartNode[I];
					break;
				}
			}
			return iResult;
		}


		/// <summary>
		/// Scans every node in item order. Returns null for a null view, when SucheItem gives zero
		/// against the empty string, or when nothing matches.
		/// </summary>
		private static TTreeNode FindTreeNode(TTreeView TV, string SucheItem)
		{
			TTreeNode iResult = null;

			int I;
			string S;
			if (TV == null || (Borland.Delphi.Units.System.__n5c13c701d68c16d38d30a747(SucheItem, "")) == 0)
			{
				return iResult;
			}
			for (I = 0; I <= TV.Items.Count - 1; I++)
			{
				S = TV.Items[I].Text;
				if ((Borland.Delphi.Units.System.__n5c13c701d68c16d38d30a747(SucheItem, S)) == 0)
				{
					iResult = TV.Items[I];
					break;
				}
				iResult = null;
			}
			return iResult;
		}

		#endregion subroutines



		/// <summary>
		/// Runs the unit class's static constructor before this form type is first used.
		/// </summary>
		static TSentenceEditForm() { RuntimeHelpers.RunClassConstructor(typeof(SentenceEditFormUnit.Units.SentenceEditFormUnit).TypeHandle); }

		public TSentenceEditForm(System.ComponentModel.Component AOwner) : base(AOwner) {}



		[TIdentifier("CreateNew")]
		public TSentenceEditForm(System.ComponentModel.Component AOwner, [DefaultParameterValue(0)] int Dummy, [In][DefaultParameterValue(default(TCustomForm.__n0be0df517a220723ab663310))] TCustomForm.__n0be0df517a220723ab663310 Kind)
		: base(AOwner, Dummy, Kind)
		{



		}
		#endregion methods
	}

	#endregion form

	#endregion type declarations

}
