using System;
using System.Collections.Generic;
using System.IO;
using AuditAppUnit;
using CyveviaSystemTypes;
using ReCustomerinfoUnit;
using ServiceProviderUnit;
using Global = AuditAppUnit.Units.AuditAppUnit;

/// <summary>
/// The program's start for the tests that go through 001's TAuditApp: 073's App.OnStartup and init() register the
/// services with 073's own classes and start an AuditApp (WPF, which Mono lacks); this does the same with a bare
/// TAuditApp, once for all tests, on a Swedish machine with the installation's files that the build puts beside the program
/// (AuditDelphiAssembly/Installation), and the program's own customer info behind the refusing licence (print-only).
/// The tests that use it share the collection "Licence", so no other test runs between them.
/// </summary>
static class Host001
{
    class Host : TAuditApp // as 073's AuditApp: it builds its main window and gives each file its user control handler and its documents' tree builder
    {
        public override MainFormInterface.IMainForm InitMainForm() => Form;
        public override void UserControlHandlerFactory(AuditStorageUnit.TAuditStorageUnit s) => s.UserControlHandler = new WeltaTix.Classes.UserControlHandler(s);
        public override WpItemMdTreeBuilderInterfaceUnit.IWpItemMdTreeBuilder WpItemMdTreeBuilderFactory(AuditStorageUnit.TAuditStorageUnit s) => new WeltaTix.Classes.WpItemMdTreeBuilder(s);
        public readonly Queue<KeyValuePair<string, object>> Queued = new Queue<KeyValuePair<string, object>>();
        public override void EnqueueCommand(string Name, object Param) => Queued.Enqueue(new KeyValuePair<string, object>(Name, Param)); // run at the shell's next idle
    }

    /// <summary>073's idle (its dispatcher's ThreadIdle, WPF): the commands the program queued run in order; ExecuteItemMdCommand
    /// executes the tree item at its address in the active file, as 073's command does (e.g. the documentation guide that a
    /// new file's template guide opens).</summary>
    internal static void Idle()
    {
        var app = (Host)Global.AuditApp;
        while (app.Queued.Count > 0)
        {
            var c = app.Queued.Dequeue();
            if (c.Key == "ExecuteItemMdCommand" && app.ActiveStorageUnit != null)
                ((MvNavigationTreeUnit.TItemMd)app.ActiveStorageUnit.ModelManager.GetModelWithAddress((string)c.Value))?.Execute();
        }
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
        public void HandleApplicationTimerOrIdle() { } // the analytics as 073's MainViewModel: the start initialises it, events go on to it
        public void AnalyticSendSingleEvent(string n, string a, string b, string c) { Events.Add(n + ":" + a + b + c); ELDETEC.Analytics.AnalyticsService.SendSingleEvent(n, a, b, c); }
        public bool InitAnalytics() => WeltaTix.Classes.MainFormAnalytics.Init(); public void StartPageShow() { } public void InitUpdateTimer() { } public void ProcessField() { }
        public void SetMainViewSize(bool o) { } public void Idle() { } public void SetDefaultPage() { } public void ActivateStartPage() { } public void GenerateMenuFromRootItem() { } public void ClearGeneratedMenu() { }
        public MvNavigationTreeUnit.TItemMd GetNextMenuItemToFocus(bool f) => null; public MvNavigationTreeUnit.TItemMd ActiveItem { get; set; }
        public NavigationViewTypesUnit.TActiveStage ActiveStage { get; set; } public NavigationViewTypesUnit.TWorkPaperFilterOptions WorkPaperFilter => default(NavigationViewTypesUnit.TWorkPaperFilterOptions);
    }

    internal static readonly MainForm Form = new MainForm();

    /// <summary>The program's customer info as its start makes it (TAuditApp.NewCustomerInfo), not yet checked: the shipped
    /// REMaster.ini points at the refusing Licence Manager stand-in, so it is a demo.</summary>
    internal static TReCustomerInfo Licence() => TAuditApp.NewCustomerInfo();

    /// <summary>A zip (with its password: the installation's data files) holding one entry of plain text.</summary>
    internal static void Zip(string file, string password, string entry, string text)
    {
        var zip = CYVEVIAZipFileUnit.TZipFileFactory.GetZipFile();
        zip.Password = password;
        zip.Open(file, false);
        zip.Zip(new MemoryStream(System.Text.Encoding.UTF8.GetBytes(text)), entry);
        zip.Close();
    }

    /// <summary>The program's normal end and its next start: 073's OnExit (AppDone, the application freed; the process's end
    /// finalizes the mail manager's unit), then Start again.</summary>
    internal static TAuditApp Restart()
    {
        Global.AuditApp.AppDone();
        Global.AuditApp.Free();
        Global.AuditApp = null;
        MailManagerUnit.Units.MailManagerUnit.Finalization();
        return Start();
    }

    internal static TAuditApp Start()
    {
        System.Threading.Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo("sv-SE"); // 073 starts in Swedish
        if (Global.AuditApp?.NavigatorList != null)
        {
            if (!(TMEPGlobal.GetInstance().CustomerInfo is TReCustomerInfo)) TAuditApp.InitCustomerInfo(); // a test gave another kind: the program's own again
            return Global.AuditApp;
        }
        AuditDelphiAssemblyStart.UnitInitialization.InitializeUnits();
        DelphiUnityUnit.TDelphiUnity.GetInstance().RegisterTypeAsSingelton(typeof(AuditPrint_FormToReport.IReports), new WeltaTix.Classes.ReportsSve());
        DelphiUnityUnit.TDelphiUnity.GetInstance().RegisterType(typeof(MvNavigationTreeUnit.IFactoryPrintNode_Command), typeof(WeltaTix.Classes.PrintNodeFactory));
        DelphiUnityUnit.TDelphiUnity.GetInstance().RegisterType(typeof(ExportToExcelUnit.IOfficeExport), typeof(WeltaTix.Classes.OfficeExportImpl)); // as App's SetupUnityContainer: the Excel export's workbook
        GraphDotNetImplementationAssembly.GraphModule.NewGraphInstance = new WeltaTix.Classes.GraphFactory(); // App.OnStartup's chart engine
        TServiceProvider.GetInstance().RegisterServices(new WeltaTix.Classes.TaServices());
        TServiceProvider.GetInstance().RegisterServices(new WeltaTix.Modules.Imports.Sie.SieImportControl());
        MvModelUnit.TModelManager.ReadMdFilter = new WeltaTix.Classes.ReadMvClassFilter(); // as 073's init(), with its own (internal) template functions
        AuditWpTemplateFunctionsUnit.TWpTemplateFunctions.Init((AuditWpTemplateFunctionsUnit.IWpTemplateFunctions)Activator.CreateInstance(typeof(WeltaTix.Classes.ReportsSve).Assembly.GetType("WeltaTix.TemplateFunctions"), true));
        DelphiMruListUnit.TMruListHandler.Init(new Cyvevia.Storage.Mru.DelphiMruList()); // as 073's init(): the recent files (the options' count)
        var app = new Host { Cnv = new AuditConversionSveUnit.TAuditConversionSve(), AppConnectionServerConnector = new Cyvevia.Utils.ApplicationConnection.AppConnectionServerConnector() }; // as 073's init()
        NavigationViewInterface.TNavigationViewServices.NavigationView = Form; // as 073's main window gives its navigation view model
        Global.AuditApp = app;
        TAuditApp.InitCustomerInfo(); // as 073's init(): the licence (refused: the print-only version), then the application's start
        app.Init();
        Cyvevia.Storage.Mru.MruList.Init();
        return app;
    }
}
