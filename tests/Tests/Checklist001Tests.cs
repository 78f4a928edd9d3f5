using System;
using System.IO;
using Borland.Vcl;
using GenericCheckListEditorFormUnit;
using GenericCheckListFrameUnit;
using MvModelUnit;
using Xunit;

namespace Tests
{
    /// <summary>A fresh audit file in 001's application as the tests start it (Host001), with the shell's main form and print-node
    /// factory that 073's start gives, and the installation's budget rows.</summary>
    static class File001
    {
        internal static AuditAppUnit.TAuditApp App => AuditAppUnit.Units.AuditAppUnit.AuditApp;

        /// <summary>The shell's main form (073's is WPF), as s4-t1's host gives it: it draws nothing.</summary>
        class MainForm : MainFormInterface.IMainForm
        {
            public bool ViewLocked { get; set; } public int TimerTick { get; set; } public string HeaderText { get; set; } public bool ShowStartPage { get; set; }
            public DataModelTypes.IViewManager ViewManager => null; public MenuBarGeneratorInterfaceUnit.IMenuBarGenerator MenuBarGenerator => null;
            public void SetLargeIkons(bool l) { } public bool SelectTab(bool n, bool e) => false; public bool CheckForUpdatesOnVersion(bool s) => false;
            public void ToggleShowHideTree() { } public bool TreeViewVisible() => false; public void SetRevControl() { } public void MakeOpenWpTemplatesVisible() { }
            public void HandleApplicationTimerOrIdle() { } public void AnalyticSendSingleEvent(string n, string a, string b, string c) { }
            public bool InitAnalytics() => false; public void StartPageShow() { } public void InitUpdateTimer() { } public void ProcessField() { }
            public void SetMainViewSize(bool o) { } public void Idle() { } public void SetDefaultPage() { } public void ActivateStartPage() { }
        }

        internal static AuditAppUnit.TAuditApp Started()
        {
            string budget = Borland.Vcl.Units.SysUtils.ExtractFilePath(Borland.Vcl.Units.Forms.Application.ExeName) + "Budget.xml"; // the assignment's budget rows (none)
            if (!File.Exists(budget)) File.WriteAllText(budget, "<budget><metadata/></budget>");
            DelphiUnityUnit.TDelphiUnity.GetInstance().RegisterType(typeof(MvNavigationTreeUnit.IFactoryPrintNode_Command), typeof(WeltaTix.Classes.PrintNodeFactory)); // as 073's start does
            var app = Host001.Start();
            if (AuditAppUnit.Units.AuditAppUnit.NewMainForm == null) AuditAppUnit.Units.AuditAppUnit.NewMainForm = new MainForm();
            return app;
        }

        internal static AuditStorageUnit.TAuditStorageUnit NewFile()
        {
            Started().DeleteAll(false);
            return App.ForceActiveStorageUnit;
        }

        internal static MvNavigationTreeUnit.TMvFormItemMd Item(AuditStorageUnit.TAuditStorageUnit s, string model) => MvNavigationTreeUnit.TMvFormItemMd.FindFormItemMd(model, s.GetTreeModel(true));

        internal static string Temp(string name)
        {
            string d = Path.Combine(Path.GetTempPath(), "t3-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(d);
            return Path.Combine(d, name);
        }
    }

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
            string file = File001.Temp("kassa.xcl");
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
            File001.Started();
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
            File001.Started();
            var grid = (TGridMd)Load(Save(("Finns kassarapport?", true), ("Extra fråga", false))).FindModel("checklist");
            Assert.Equal(1, grid.RowCount());
            Assert.Equal("Finns kassarapport?", ((TStrMd)((TColMd)grid.FindModel("caption"))[0]).Value);
        }

        [Fact]
        public void EditorReadsBackWhatItSaved()
        {
            File001.Started();
            string file = Save(("Finns kassarapport?", true), ("Extra fråga", false));
            var f = new TGenericCheckListEditorForm(null);
            TCommonDialog.ExecuteHook = d => { ((TOpenDialog)d).FileName = file; return true; };
            try { f.OpenButtonClick(null); } finally { TCommonDialog.ExecuteHook = null; }
            Assert.Equal(new[] { "Finns kassarapport?", "Extra fråga" }, new[] { f.QuestionListBox.Items[0], f.QuestionListBox.Items[1] });
            Assert.Equal("kassa", f.HelpKeyWordEdit.Text);
        }
    }
}
