using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Runtime.CompilerServices;
using AuditAppUnit;
using CyveviaSystemTypes;
using ReCustomerinfoUnit;
using ServiceProviderUnit;
using Global = AuditAppUnit.Units.AuditAppUnit;

/// <summary>
/// The program's start for the tests that go through 001's TAuditApp: 073's App.OnStartup and init() register the
/// services with 073's own classes and start an AuditApp (WPF, which Mono lacks); this does the same with a bare
/// TAuditApp, once for all tests, on a Swedish machine with the installation's files, behind the refusing licence.
/// The tests that use it share the collection "Licence", so no other test runs between them.
/// </summary>
static class Host001
{
    class Host : TAuditApp // as 073's AuditApp: it builds its main window and gives each file its user control handler
    {
        public override MainFormInterface.IMainForm InitMainForm() => Form;
        public override void UserControlHandlerFactory(AuditStorageUnit.TAuditStorageUnit s) => s.UserControlHandler = new WeltaTix.Classes.UserControlHandler(s);
    }

    /// <summary>The shell's main form and navigation view, as 073 gives them (its own is WPF): draws nothing, records the analytics events.</summary>
    internal class MainForm : MainFormInterface.IMainForm, NavigationViewInterface.INavigationView, MenuBarGeneratorInterfaceUnit.IMenuBarGenerator, DataModelTypes.IViewManager
    {
        public List<string> Events = new List<string>();
        public DataModelTypes.IMEPModel Model { get; private set; } public object ShownOptions; // the view it shows (073's view manager makes it WPF)
        public void ShowView(DataModelTypes.IMEPModel m, object o) { Model = m; ShownOptions = o; } public void CloseView(DataModelTypes.TViewResult r) => Model = null;
        public DataModelTypes.IMEPView View => null; public bool Active => Model != null; public bool IsDelphiView => true;
        public DataModelTypes.IMEPModel GetModel() => Model; public DataModelTypes.IMEPView GetView() => null; public bool GetActive() => Active; public bool GetIsDelphiView() => true;
        public bool ViewLocked { get; set; } public int TimerTick { get; set; } public string HeaderText { get; set; } public bool ShowStartPage { get; set; }
        public DataModelTypes.IViewManager ViewManager => this; public MenuBarGeneratorInterfaceUnit.IMenuBarGenerator MenuBarGenerator => this;
        public void SetLargeIkons(bool l) { } public bool SelectTab(bool n, bool e) => false; public bool CheckForUpdatesOnVersion(bool s) => false;
        public void ToggleShowHideTree() { } public bool TreeViewVisible() => false; public void SetRevControl() { } public void MakeOpenWpTemplatesVisible() { }
        public void HandleApplicationTimerOrIdle() { } public void AnalyticSendSingleEvent(string n, string a, string b, string c) => Events.Add(n + ":" + a + b + c);
        public bool InitAnalytics() => false; public void StartPageShow() { } public void InitUpdateTimer() { } public void ProcessField() { }
        public void SetMainViewSize(bool o) { } public void Idle() { } public void SetDefaultPage() { } public void ActivateStartPage() { } public void GenerateMenuFromRootItem() { } public void ClearGeneratedMenu() { }
        public MvNavigationTreeUnit.TItemMd GetNextMenuItemToFocus(bool f) => null; public MvNavigationTreeUnit.TItemMd ActiveItem { get; set; }
        public NavigationViewTypesUnit.TActiveStage ActiveStage { get; set; } public NavigationViewTypesUnit.TWorkPaperFilterOptions WorkPaperFilter => default(NavigationViewTypesUnit.TWorkPaperFilterOptions);
    }

    internal static readonly MainForm Form = new MainForm();

    static string Root([CallerFilePath] string f = "") => Path.GetFullPath(Path.Combine(Path.GetDirectoryName(f), "..", ".."));

    /// <summary>The customer info as the licence stand-in gives it: a certificate that is not activated (a demo).</summary>
    internal static TReCustomerInfo Licence()
    {
        string dir = Path.Combine(Path.GetTempPath(), "re-lm-" + Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(dir);
        string exe = Path.Combine(dir, "LicenceManagerLauncher.exe");
        File.Copy(Path.Combine(Root(), "stubs", "LicenceManager", "LicenceManagerLauncher.sh"), exe);
        Process.Start("chmod", "+x \"" + exe + "\"").WaitForExit();
        File.WriteAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "REMaster.ini"), "[Licence]\nPath=" + dir + "\n");
        return new TReCustomerInfo("RE", "C10201", "\\Software\\ReTest\\Cert", "\\Software\\ReTest\\Update", "ReTest");
    }

    /// <summary>A zip (with its password: the installation's data files) holding one entry of plain text.</summary>
    internal static void Zip(string file, string password, string entry, string text)
    {
        var zip = CYVEVIAZipFileUnit.TZipFileFactory.GetZipFile();
        zip.Password = password;
        zip.Open(file, false);
        zip.Zip(new MemoryStream(System.Text.Encoding.UTF8.GetBytes(text)), entry);
        zip.Close();
    }

    internal static TAuditApp Start()
    {
        System.Threading.Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo("sv-SE"); // 073 starts in Swedish
        if (!(TMEPGlobal.GetInstance().CustomerInfo is TReCustomerInfo)) TMEPGlobal.GetInstance().CustomerInfo = Licence();
        string dir = TMEPGlobal.GetInstance().ProgramPath; // the installation's files: no extra tables, no test questions, the default styles
        if (!File.Exists(dir + "ExtendedAMDatabaseDescription.xml")) File.WriteAllText(dir + "ExtendedAMDatabaseDescription.xml", "<wkmep><table-list dbversion=\"1\" country=\"sve\"/></wkmep>");
        if (!File.Exists(dir + "AptaTestQuestions.xml")) { var q = new Borland.Vcl.TMemoryStream(); new AptaTestTypesUnit.TAptaTestQueries().SaveToStream(q, false); q.SaveToFile(dir + "AptaTestQuestions.xml"); }
        if (!File.Exists(dir + "Default.dts"))
            DGDStyleModelManagerUnit.TDGDStyleModelManager.SaveStyleManagerToTemplate(new TemplateMetadataUnit.TTemplateMetadata(TemplateMetadataUnit.TTemplateKind.tkFile, dir + "Default.dts") { Name = "Default" }, new NjXMLStyleManagerUnit.TNjXMLStyleManager(true));
        string exeDir = Borland.Vcl.Units.SysUtils.ExtractFilePath(Borland.Vcl.Units.Forms.Application.ExeName); // beside the program
        if (!File.Exists(exeDir + "KeyRatioResourceStrings:rsDefaultFileName")) // the key ratios' default definitions (an empty set)
            Zip(exeDir + "KeyRatioResourceStrings:rsDefaultFileName", "KeyRatio", "default.xml", "<KeyRatioDefault Version=\"1\"></KeyRatioDefault>");
        if (!File.Exists(exeDir + "ReportsLables.dat")) // the printouts' headings: the planning meeting's two, blank
            Zip(exeDir + "ReportsLables.dat", "ReportL", "Preparationmeeting.txt", "\r\n\r\n");
        if (!File.Exists(dir + "WWSystem.004")) // the country's document-template archive: its metadata, no templates
            Zip(dir + "WWSystem.004", "", "metadata.xml", "<?xml version=\"1.0\" encoding=\"ISO-8859-1\"?><group-template><metadata file-version=\"1\" version=\"2019.4\">" +
                "<name>WWSystem</name><description>WWSystem</description><state>system</state><template-type>AuditDocumentTemplate</template-type></metadata><languages/></group-template>");
        if (!File.Exists(dir + "AB_20xx.arm"))
        {   // the default row template: an income statement and a balance sheet without rows, as the row manager saves a template
            var rows = new AccountRowModelManagerUnit.TAccountRowModelManager();
            var arm = new TemplateFileUnit.TTemplateFile(dir + "AB_20xx.arm", TemplateFileBaseUnit.TTemplateFileMode.tfmWrite);
            arm.Metadata.Name = "AB_20xx";
            foreach (var part in new[] { "IncomeStatement", "BalanceSheet" })
            {
                var data = new Borland.Vcl.TMemoryStream();
                var manager = rows.InsertRowManager(part == "IncomeStatement" ? AccountRowModelManagerUnit.TAccountRowModelManager.IncomeStatementId : AccountRowModelManagerUnit.TAccountRowModelManager.BalanceSheetId);
                manager.DefaultSettingsXml = "<default-visual-settings/>"; // no visual settings of its own
                manager.SaveAsTemplate(data);
                arm.AddDataStream(part + ".xml", data);
            }
            arm.WriteMetadata();
            arm.Free();
        }
        if (!File.Exists(exeDir + "StdAuditTemplateIsa.dat")) // the country's audit-step template, as the template handler saves one
            TemplatesUnit.TTemplateHandler.SaveTemplate(TemplatesUnit.TTemplateHandler.hj.bop, exeDir + "StdAuditTemplateIsa.dat",
                new TemplatesUnit.TTemplateMetaDataRec { Name = "StdAuditTemplateIsa", TemplateType = TemplatesUnit.TTemplate.tpAuditStepTemplate, LawOfTemplate = "" }, Tests.AuditStep001Tests.Template());
        if (!File.Exists(dir + "ConversionList.xml")) File.WriteAllText(dir + "ConversionList.xml", "<conversion-list/>"); // the files' conversion steps (none)
        if (!File.Exists(exeDir + "Budget.xml")) File.WriteAllText(exeDir + "Budget.xml", "<budget><metadata/></budget>"); // the assignment's budget rows (none)
        if (Global.AuditApp?.NavigatorList != null) return Global.AuditApp;
        AuditDelphiAssemblyStart.UnitInitialization.InitializeUnits();
        DelphiUnityUnit.TDelphiUnity.GetInstance().RegisterTypeAsSingelton(typeof(AuditPrint_FormToReport.IReports), new WeltaTix.Classes.ReportsSve());
        DelphiUnityUnit.TDelphiUnity.GetInstance().RegisterType(typeof(MvNavigationTreeUnit.IFactoryPrintNode_Command), typeof(WeltaTix.Classes.PrintNodeFactory));
        GraphDotNetImplementationAssembly.GraphModule.NewGraphInstance = new WeltaTix.Classes.GraphFactory(); // App.OnStartup's chart engine
        TServiceProvider.GetInstance().RegisterServices(new WeltaTix.Classes.TaServices());
        TServiceProvider.GetInstance().RegisterServices(new WeltaTix.Modules.Imports.Sie.SieImportControl());
        MvModelUnit.TModelManager.ReadMdFilter = new WeltaTix.Classes.ReadMvClassFilter(); // as 073's init(), with its own (internal) template functions
        AuditWpTemplateFunctionsUnit.TWpTemplateFunctions.Init((AuditWpTemplateFunctionsUnit.IWpTemplateFunctions)Activator.CreateInstance(typeof(WeltaTix.Classes.ReportsSve).Assembly.GetType("WeltaTix.TemplateFunctions"), true));
        var app = new Host { Cnv = new AuditConversionSveUnit.TAuditConversionSve() };
        NavigationViewInterface.TNavigationViewServices.NavigationView = Form; // as 073's main window gives its navigation view model
        Global.AuditApp = app;
        app.Init();
        // the documents' checklists, as the checklist editors save a new one (stamped with the program's version): no questions.
        // The IT-system description reads the older editor's lists (TMvCheckListModel), the others the generic editor's
        // (GenericCheckListFrame; the assignment entry's and the vested-interest page's extent lists read the same id/menu/caption items)
        foreach (string name in new[] { "PreparationMeeting", "AssignmentEntry", "VestedInterest", "it-environment-evaluation", "it-environment-observation", "administration-check-list", "money-laundering",
            "evaluation-of-irregularity-and-errors", "related-party", "service-organization", "using-other-experts-work", "event-after-the-balance-sheet-date",
            "going-on-concern", "written-statement-from-the-board-of-directors", "assesm-head", "assesm", "accounting-note", "note", "cashflow", "koncern",
            "contingent-liabilities-and-collaterals-provided", "reviewing-audit-summery", "information-system" })
            if (!File.Exists(dir + name + ".xcl"))
            {
                Borland.Vcl.TCommonDialog.ExecuteHook = d => { ((Borland.Vcl.TOpenDialog)d).FileName = dir + name + ".xcl"; return true; };
                try
                {
                    if (name == "information-system") { var old = new CheckListEditorFormUnit.TCheckListEditorForm(null); old.NewButtonClick(null); old.SaveButtonClick(null); }
                    else { var editor = new GenericCheckListEditorFormUnit.TGenericCheckListEditorForm(null); editor.NewButtonClick(null); editor.SaveButtonClick(null); }
                }
                finally { Borland.Vcl.TCommonDialog.ExecuteHook = null; }
            }
        return app;
    }
}
