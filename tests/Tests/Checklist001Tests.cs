using System;
using System.Collections.Generic;
using System.IO;
using BaseAppStorageUnit;
using Borland.Delphi;
using Borland.Vcl;
using ISieImportControlServiceUnit;
using SieModelUnit;
using GenericCheckListEditorFormUnit;
using GenericCheckListFrameUnit;
using MvModelUnit;
using Xunit;

namespace Tests
{
    /// <summary>001's application as the program joins it (its WPF AuditApp does not run on Mono), as s4-t2's Audit001 starts it.</summary>
    static class File001
    {
        class Host : AuditAppUnit.TAuditApp { }
        /// <summary>073's import control is WPF (it does not run on Mono): its checks pass and it keeps no history.</summary>
        class ImportControl : ISieImportControlService
        {
            public IImportHistory NewImportHistory() => new History();
            public IJournalImportInfo NewJournalImportInfo(string JournalId) => null;
            public void MoveErrorToTotal(List<TSieImportError> e, List<TSieImportError> t) { }
            public bool CheckSIEModelKTYP(List<TSieImportError> t, TBaseAppStorageUnit a, TSieModel m) => true;
            public bool CheckSieModelBalance(List<TSieImportError> t, TBaseAppStorageUnit a, TSieModel m) => true;
            public bool CheckSieFileAndAccountsManagerBalances(List<TSieImportError> t, TBaseAppStorageUnit a, TSieModel m) => true;
            public void CheckDuplicateVouchers(List<TSieImportError> t, TBaseAppStorageUnit a, TSieModel m, TDateTime b, TDateTime e) { }
            public void CheckBalanceError(List<TSieImportError> t, TBaseAppStorageUnit a, TSieModel m) { }
            public bool CheckJournalEntriesBalances(List<TSieImportError> t, TBaseAppStorageUnit a, TSieModel m) => true;
            public List<IJournalImportInfo> GetJournalInfoList(TSieModel m, int y) => new List<IJournalImportInfo>();
            public bool ShowSieImportControlDialog(List<TSieImportError> e, TBaseAppStorageUnit a, string f, bool c, TSieImportControlTabIndex t) => true;
            public void ShowImportInfoDlg(TBaseAppStorageUnit a, List<TSieImportError> e, string f, List<IJournalImportInfo> v) { }
        }
        class History : IImportHistory
        {
            public string LatestImportedFile { get; set; } = "";
            public bool ImportMadeInPeriod => false; public TImportMethod LatestImportMethod => default(TImportMethod); public string LatestOtherImportMethodText => "";
            public DateTime LatestImportTime => DateTime.MinValue; public string LatestImportMadeByUser => ""; public string LatestImportDataGeneratedByAppication => "";
            public bool LatestImportHasErrors => false; public DateTime LatestImportPeriodStart => DateTime.MinValue; public DateTime LatestImportPeriodEnd => DateTime.MinValue;
            public int LatestImportedJournalEntries => 0; public int LatestImportedLedgerEntries => 0; public DateTime LatestLastImportedLedgerEntryDate => DateTime.MinValue;
            public List<IJournalImportInfo> LatestDetailImportInfo => null;
            public void Add(List<TSieImportError> e, bool p, string f, string u, string a, TImportMethod m, string o) => LatestImportedFile = f;
            public void Add(List<TSieImportError> e, bool p, string f, string u, string a, TImportMethod m, string o, TDateTime s, TDateTime en, int j, int l, TDateTime d, List<IJournalImportInfo> i) => LatestImportedFile = f;
            public void Write(TStream stream) { }
            public void Read(TStream stream) { }
            public void ConvertPeriod() { }
        }
        // The shell's printouts (073's ReportsSve), registered as 073's start does
        class Reports : AuditPrint_FormToReport.IReports
        {
            public void Print(MvNavigationTreeUnit.TMvFormItemMd m, CyveviaSystemTypes.TReportBehaviour b, int n) { }
            public void Print(BaseAppStorageUnit.TBaseAppStorageUnit s, WordProcessorModelUnit.TWordProcessorModel w, CyveviaSystemTypes.TReportBehaviour b, int n) { }
            public void PrintNoPageBreakReportPart(MvNavigationTreeUnit.TMvFormItemMd m, AuditPrint.TAuditMvPrintout r) { }
            public AuditPrint.IAuditPrintSettings GetSettings(System.Type t) => null;
        }
        internal static AuditAppUnit.TAuditApp App => AuditAppUnit.Units.AuditAppUnit.AuditApp;

        /// <summary>The application object (its version names the files it writes), before any file is open.</summary>
        internal static AuditAppUnit.TAuditApp Started()
        {
            AuditDelphiAssemblyStart.UnitInitialization.InitializeUnits();
            if (App == null) DelphiUnityUnit.TDelphiUnity.GetInstance().RegisterTypeAsSingelton(typeof(AuditPrint_FormToReport.IReports), new Reports());
            if (App == null) AuditAppUnit.Units.AuditAppUnit.AuditApp = new Host { CurrentClientIDS = new TigerConnectionUnit.TCurrentClientIDS() };
            return App;
        }

        internal static AuditStorageUnit.TAuditStorageUnit NewFile()
        {
            AuditDelphiAssemblyStart.UnitInitialization.InitializeUnits();
            System.Threading.Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo("sv-SE"); // a Swedish user's machine
            if (ServiceProviderUnit.TServiceProvider.GetInstance().SieImportControlServices == null)
                ServiceProviderUnit.TServiceProvider.GetInstance().RegisterServices(new ImportControl());
            if (TigerConnectionUnit.Units.TigerConnectionUnit.ReTiger == null) new TigerConnectionUnit.TReTigerConnection();
            if (CyveviaSystemTypes.TMEPGlobal.GetInstance().CustomerInfo == null) CyveviaSystemTypes.TMEPGlobal.GetInstance().CustomerInfo = Licence();
            string dir = CyveviaSystemTypes.TMEPGlobal.GetInstance().ProgramPath; // the installation's files (as s4-t1's host): no extra tables, no test questions, the default styles
            if (!File.Exists(dir + "ExtendedAMDatabaseDescription.xml")) File.WriteAllText(dir + "ExtendedAMDatabaseDescription.xml", "<wkmep><table-list dbversion=\"1\" country=\"sve\"/></wkmep>");
            if (!File.Exists(dir + "AptaTestQuestions.xml")) { var q = new TMemoryStream(); new AptaTestTypesUnit.TAptaTestQueries().SaveToStream(q, false); q.SaveToFile(dir + "AptaTestQuestions.xml"); }
            if (!File.Exists(dir + "Default.dts"))
                DGDStyleModelManagerUnit.TDGDStyleModelManager.SaveStyleManagerToTemplate(new TemplateMetadataUnit.TTemplateMetadata(TemplateMetadataUnit.TTemplateKind.tkFile, dir + "Default.dts") { Name = "Default" }, new NjXMLStyleManagerUnit.TNjXMLStyleManager(true));
            string budget = Borland.Vcl.Units.SysUtils.ExtractFilePath(Borland.Vcl.Units.Forms.Application.ExeName) + "Budget.xml"; // the assignment's budget rows (none here)
            if (!File.Exists(budget)) File.WriteAllText(budget, "<budget><metadata/></budget>");
            if (App == null) DelphiUnityUnit.TDelphiUnity.GetInstance().RegisterTypeAsSingelton(typeof(AuditPrint_FormToReport.IReports), new Reports());
            if (App == null) AuditAppUnit.Units.AuditAppUnit.AuditApp = new Host { CurrentClientIDS = new TigerConnectionUnit.TCurrentClientIDS() };
            if (App.Cnv == null) App.Cnv = new AuditConversionSveUnit.TAuditConversionSve();
            if (App.NavigatorList == null) { if (string.IsNullOrEmpty(App.UserName)) App.UserName = "t001"; App.Init(); }
            if (App.ActiveStorageUnit != null) App.DeleteAll(false);
            return App.ForceActiveStorageUnit;
        }

        /// <summary>The customer info as the refusing licence stand-in gives it (as s4-t1's host): a certificate that is not activated, a demo.</summary>
        static ReCustomerinfoUnit.TReCustomerInfo Licence([System.Runtime.CompilerServices.CallerFilePath] string src = "")
        {
            string dir = Path.GetDirectoryName(Temp("x")), exe = Path.Combine(dir, "LicenceManagerLauncher.exe");
            File.Copy(Path.Combine(Path.GetDirectoryName(src), "..", "..", "stubs", "LicenceManager", "LicenceManagerLauncher.sh"), exe);
            System.Diagnostics.Process.Start("chmod", "+x \"" + exe + "\"").WaitForExit();
            File.WriteAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "REMaster.ini"), "[Licence]\nPath=" + dir + "\n");
            return new ReCustomerinfoUnit.TReCustomerInfo("RE", "C10201", "\\Software\\ReTest\\Cert", "\\Software\\ReTest\\Update", "ReTest");
        }

        internal static MvNavigationTreeUnit.TMvFormItemMd Item(AuditStorageUnit.TAuditStorageUnit s, string model) => MvNavigationTreeUnit.TMvFormItemMd.FindFormItemMd(model, s.GetTreeModel(true));

        internal static string Temp(string name)
        {
            string d = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "t3-" + System.Guid.NewGuid().ToString("N"));
            System.IO.Directory.CreateDirectory(d);
            return System.IO.Path.Combine(d, name);
        }
    }

    /// <summary>001 checklists: a question list written as .xcl by the checklist editor and loaded into a checklist document (TGenericCheckListFrame.EstablishModels).</summary>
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
