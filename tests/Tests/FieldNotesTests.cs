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
