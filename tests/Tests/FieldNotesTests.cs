using Borland.Vcl;
using FieldNoteShowOptionsUnit;
using FieldNotesDlgUnit;
using FieldNotesManagerUnit;
using FieldNoteUnit;
using Xunit;

// 025: a field note shown in its dialog, edited there (the test plays the user), saved to a stream and read back.
public class FieldNotesTests
{
	class Note : TFieldNote
	{
		public double Field;
		public override void SetFieldValue(double Value) { Field = Value; }
		public override double GetFieldValue() { return Field; }
		public override IFieldNote Clone() { var c = new Note(); c.Assign(this); return c; }
	}

	[Fact]
	public void NoteEditedInItsDialogIsSavedAndReadBack()
	{
		var N = new Note { Title = "Inventory" };
		N.AddItem(new TFieldNoteItem("Stock", 10));
		var Options = new TFieldNoteShowOptions(TFieldNoteKind.fnkNumeric, null, null, (Borland.Delphi.Currency)10, FieldNotesTypes.TTransferType.ttTransfer);
		string Shown = null;
		TCustomForm.ShowModalHook = f =>
		{
			var d = (TFieldNotesDlg)f;
			Shown = d.TitleEdit.Text + "/" + d.NumExprGrid.get_Cells(0, 0) + "/" + d.SumLabel.Caption;
			d.NumExprGrid.set_Cells(0, 1, "Tools"); d.NumExprGrid.set_Cells(1, 1, "5");
			d.CommentMemo.Text = "counted";
			d.OkButton.Click();
		};
		try { Assert.True(TFieldNotesManager.ShowFieldNote(N, Options)); }
		finally { TCustomForm.ShowModalHook = null; }
		Assert.Equal("Inventory/Stock/10", Shown);
		Assert.True(Options.SumModified);
		Assert.Equal(15, Options.Value);

		var S = new TMemoryStream();
		N.WriteToStream(S);
		S.Position = 0;
		var R = new Note();
		R.ReadFromStream(S);
		Assert.Equal("counted", R.Comment.TrimEnd());
		Assert.Equal(2, R.ItemsCount);
		Assert.Equal("Tools", R[1].Text);
		Assert.Equal(5, R[1].Value);
	}
}

// 025's list of all field notes (the field-notes model manager's ShowAllFieldNotes) over a Delf form page whose notes the user
// wrote through the note dialog (as a field's note button does: TDelfFieldNoteList.ShowNote); tests/Rules' form 1 has the page.
[Collection("DelfEngine")]
public class AllFieldNotesTests
{
	[Fact]
	public void ListedNotesAreShownAndDeletedAsChosen()
	{
		var Delf = Tests.DelfEngine001Tests.Forms(out var Unit);
		var Notes = (FieldNotesModelManagerUnit.TFieldNotesModelManager)Unit.InsertModelManager(typeof(FieldNotesModelManagerUnit.TFieldNotesModelManager));
		DelfAttributesUnit.TDelfAttributes.SetIntAttribute(Tests.DelfEngine001Tests.At(Delf, "A"), 4); // the form's instance
		var Page = new RalveRio.TDelfFieldNoteList();
		Page.FillList(Delf.PackageId, Delf.RootId, "1", 0, 1);
		for (uint No = 1; No <= 3; No++) // the user writes a note on each field and presses OK
		{
			TCustomForm.ShowModalHook = f => { var d = (TFieldNotesDlg)f; Tests.MvPages001Tests.Type(d.TitleEdit, "Note " + No); d.OkButton.Click(); };
			try { Page.ShowNote(No, DelfAddressUnit.TDelfAddressFactory.New(Delf.PackageId, Delf.RootId, "1", 0, 1, (int)No)); }
			finally { TCustomForm.ShowModalHook = null; }
		}
		var Asked = new Tests.Answers();
		CYVEVIAMessagesUnit.TMEPMessages.SetInterface(Asked);
		string Shown = null;
		var Rows = new System.Collections.Generic.List<string>();
		bool ShowEnabled = false;
		TCustomForm.ShowModalHook = f =>
		{
			if (f is TFieldNotesDlg n) { Shown = n.TitleEdit.Text; n.CancelButton.Click(); return; }
			var d = (AllFieldNotesFormUnit.TAllFieldNotesForm)f;
			System.Action<int[]> Choose = Chosen => { d.ListBox.ClearSelection(); foreach (int i in Chosen) d.ListBox.set_Selected(i, true); d.ListBox.ItemIndex = Chosen[0]; d.ListBox.Click(); };
			Choose(new[] { 1 });
			ShowEnabled = d.ShowButton.Enabled;
			d.ShowButton.Click();
			Asked.Answer = CYVEVIAMessagesUnit.TAskMsgResult.No;
			d.DeleteButton.Click(); // Nej
			Rows.Add(d.ListBox.Items.CommaText);
			Asked.Answer = CYVEVIAMessagesUnit.TAskMsgResult.Yes;
			d.DeleteButton.Click(); // Ja
			Rows.Add(d.ListBox.Items.CommaText);
			d.DeleteButton.Click(); // the chosen note went with its row: nothing is chosen, nothing asked
			Rows.Add(d.ListBox.Items.CommaText);
			Choose(new[] { 0, 1 });
			d.DeleteButton.Click(); // two chosen, Ja
			Rows.Add(d.ListBox.Items.CommaText);
			d.CloseButton.Click();
		};
		try { Notes.ShowAllFieldNotes(); }
		finally { TCustomForm.ShowModalHook = null; CYVEVIAMessagesUnit.TMEPMessages.SetInterface(null); }
		Assert.True(ShowEnabled);
		Assert.Equal("Note 2", Shown);
		Assert.Equal(new[] { 3602, 3602, 3602 }, Asked.Codes);
		Assert.Equal(new[] { "\"1-1: Note 1\",\"1-1: Note 2\",\"1-1: Note 3\"", "\"1-1: Note 1\",\"1-1: Note 3\"", "\"1-1: Note 1\",\"1-1: Note 3\"", "" }, Rows);
		Page.FillList(Delf.PackageId, Delf.RootId, "1", 0, 1); // the saved notes
		Assert.Equal(0, Page.Count);
	}
}
