using Borland.Vcl;
using GenericCheckListEditorFormUnit;
using GenericCheckListFrameUnit;
using MvModelUnit;
using Xunit;

namespace Tests
{
    /// <summary>001 checklists: a question list written as .xcl by the checklist editor and loaded into a checklist document (TGenericCheckListFrame.EstablishModels).</summary>
    [Collection("Licence")]
    public class Checklist001Tests
    {
        static string Save(params (string text, bool isDefault)[] questions)
        {
            var f = new TGenericCheckListEditorForm(null);
            f.NewButtonClick(null);
            f.HelpKeyWordEdit.Text = "kassa";
            foreach (var q in questions) { f.QuestionMemo.Text = q.text; f.IsDefaultCheckBox.Checked = q.isDefault; f.InsertAfterButtonClick(null); }
            string file = Audit001.Temp("kassa.xcl");
            TCommonDialog.ExecuteHook = d => { ((TOpenDialog)d).FileName = file; return true; };
            try { f.SaveButtonClick(null); } finally { TCommonDialog.ExecuteHook = null; }
            return file;
        }

        static TMd Load(string file)
        {
            var md = new TMd("checklist-doc");
            TGenericCheckListFrame.EstablishModels(TGenericCheckListFrame.Meta.Instance, md, file.Substring(0, file.Length - 4));
            return md;
        }

        [Fact]
        public void SavedChecklistIsLoadedIntoTheDocumentWithItsQuestionsAndColumns()
        {
            Host001.Start();
            var md = Load(Save(("Finns kassarapport?", true), ("Stäms kassan av dagligen?", true)));
            var grid = (TGridMd)md.FindModel("checklist");
            Assert.Equal(2, grid.RowCount());
            Assert.Equal("Stäms kassan av dagligen?", ((TStrMd)((TColMd)grid.FindModel("caption"))[1]).Value);
            Assert.Equal("YesNo", ((TStrMd)md.FindModel("columns")).Value); // the editor's layout, not the document's default YesNoNa
            Assert.False(string.IsNullOrEmpty(((TStrMd)md.FindModel("id")).Value));
        }

        [Fact]
        public void QuestionsNotMarkedAsDefaultStayOutOfANewDocument()
        {
            Host001.Start();
            var grid = (TGridMd)Load(Save(("Finns kassarapport?", true), ("Extra fråga", false))).FindModel("checklist");
            Assert.Equal(1, grid.RowCount());
            Assert.Equal("Finns kassarapport?", ((TStrMd)((TColMd)grid.FindModel("caption"))[0]).Value);
        }

        [Fact]
        public void EditorReadsBackWhatItSaved()
        {
            Host001.Start();
            string file = Save(("Finns kassarapport?", true), ("Extra fråga", false));
            var f = new TGenericCheckListEditorForm(null);
            TCommonDialog.ExecuteHook = d => { ((TOpenDialog)d).FileName = file; return true; };
            try { f.OpenButtonClick(null); } finally { TCommonDialog.ExecuteHook = null; }
            Assert.Equal(new[] { "Finns kassarapport?", "Extra fråga" }, new[] { f.QuestionListBox.Items[0], f.QuestionListBox.Items[1] });
            Assert.Equal("kassa", f.HelpKeyWordEdit.Text);
            f.QuestionListBox.ItemIndex = 0; f.QuestionListBox.Click(); // the first question chosen and deleted: none is chosen after it
            f.DeleteButton.Click(); f.DeleteButton.Click();
            Assert.Equal(-1, f.QuestionListBox.ItemIndex);
            Assert.Equal("\"Extra fråga\"", f.QuestionListBox.Items.CommaText);
        }

        /// <summary>In the editor the user chooses a saved question, unticks "default", presses Change and saves: a new document
        /// leaves the question out.</summary>
        [Fact]
        public void DefaultFlagChangedInTheEditorIsSaved()
        {
            Host001.Start();
            string file = Save(("Finns kassarapport?", true), ("Stäms kassan av dagligen?", true));
            var f = new TGenericCheckListEditorForm(null);
            TCommonDialog.ExecuteHook = d => { ((TOpenDialog)d).FileName = file; return true; };
            try
            {
                f.OpenButton.Click();
                f.QuestionListBox.ItemIndex = 1; f.QuestionListBox.Click();
                f.IsDefaultCheckBox.Toggle();
                f.ChangeButton.Click();
                f.SaveButton.Click();
            }
            finally { TCommonDialog.ExecuteHook = null; }
            var grid = (TGridMd)Load(file).FindModel("checklist");
            Assert.Equal(1, grid.RowCount());
            Assert.Equal("Finns kassarapport?", ((TStrMd)((TColMd)grid.FindModel("caption"))[0]).Value);
        }
    }
}
