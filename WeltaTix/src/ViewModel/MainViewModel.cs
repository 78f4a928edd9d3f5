// WeltaTix.ViewModel.MainViewModel (AuditApp.InitMainForm and MainWindow name it; no part holds it): the main
// window's view model and the program's main form (IMainForm). It builds the main menu from the Menu_* resources
// with the 073 commands, puts the start page or the audit content (navigation, commands, info, view manager) in the
// window, and shows the status hint.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using DataModelTypes;
using MenuBarGeneratorInterfaceUnit;
using WeltaTix.Classes;
using WeltaTix.Commands;
using WeltaTix.View;
using R = WeltaTix.Properties.Resources;

namespace WeltaTix.ViewModel
{
    public class MainViewModel : ViewModelBase, MainFormInterface.IMainForm
    {
        readonly Menu menu;
        readonly AuditMenuBuilder menuBuilder;
        AuditContentViewModel contentViewModel;
        AuditContentView contentView;
        StartView startView;
        bool showStartPage = true;
        string hintText = "", headerText = "";
        public readonly Dictionary<string, ICommand> Commands = new Dictionary<string, ICommand>();

        public MainViewModel(Menu menu)
        {
            this.menu = menu;
            BuildMenu();
            menuBuilder = new AuditMenuBuilder(menu, menu.Items.Count - 1);
            ShowContent();
        }

        static string Text(string key) => R.ResourceManager.GetString(key, R.Culture) ?? key;
        static string Hint(string key) => Text("Menu_" + key + "_Hint");
        static string Pdf(string key) => TMEPGlobalPath() + Text("Menu_Filename_" + key);
        static string TMEPGlobalPath() => CyveviaSystemTypes.TMEPGlobal.GetInstance().ProgramPath;

        void BuildMenu()
        {
            var table = new (string top, string key, Func<string, ICommand> make)[]
            {
                ("File", "New", d => new NewCommand(d)),
                ("File", "Open", d => new OpenCommand(d)),
                ("File", "Catalogue", d => new CatalogueCommand(d)),
                ("File", "Open_Client_Template", d => new OpenClientTemplateCommand(d)),
                ("File", "Close", d => new CloseStorageUnitCommand(d)),
                ("File", "Save_As", d => new SaveAsCommand(d)),
                ("File", "Save_As_New_Client_Template", d => new SaveAsNewClientTemplateCommand(d)),
                ("File", "Save_Client_Template", d => new SaveClientTemplateCommand(d)),
                ("File", "New_Financial_Year", d => new NewPeriodCommand(d)),
                ("File", "Make_A_Safetycopy", d => new BackupCommand(d)),
                ("File", "LockFile", d => new LockFileCommand(d)),
                ("File", "Print", d => new PrintCommand(d)),
                ("File", "Preview", d => new PrintCommand(d)),
                ("File", "PrintDialog", d => new PrintDialogCommand(d)),
                ("File", "Printer_Options", d => new PrinterOptionsCommand(d)),
                ("File", "Send_PDF_File", d => new SendToPdfCommand(d)),
                ("File", "Send_Email_PDF", d => new SendPdfByEMailCommand(d)),
                ("File", "Send_File_By_Email", d => new SendAuditFileByEMailCommand(d)),
                ("Edit", "Undo", d => new WpUndoCommand(d)),
                ("Edit", "Cut", d => new CutCommand(d)),
                ("Edit", "Copy", d => new CopyCommand(d)),
                ("Edit", "Paste", d => new PasteCommand(d)),
                ("Edit", "Delete", d => new DeleteCommand(d)),
                ("Edit", "Insert", d => new InsertCommand(d)),
                ("Edit", "Mark_All", d => new WpSelectAllCommand(d)),
                ("Edit", "Search", d => new WpSearchCommand(d)),
                ("Edit", "Search_And_Replace", d => new WpSearchReplaceCommand(d)),
                ("View", "AccountBalanceView", d => new ShowAccountBalanceViewCommand(d)),
                ("View", "AccountRowManagerBsView", d => new ShowAccountRowManagerViewCommand(d)),
                ("View", "AuditStepView", d => new AuditStepViewCommand(d)),
                ("View", "Open_Report_Or_Document", d => new OpenReportOrDocumentCommand(d)),
                ("View", "Backward", d => new BrowseBackCommand(d)),
                ("View", "Forward", d => new BrowseForwardCommand(d)),
                ("View", "Next_Page", d => new NextPageCommand(d)),
                ("View", "Previous_Page", d => new PrevPageCommand(d)),
                ("View", "PerformPageDown", d => new PerformPageDownCommand(d)),
                ("View", "PerformPageUp", d => new PerformPageUpCommand(d)),
                ("View", "Hide_Show_Navigation_Tree", d => new ShowHideTreeViewCommand(d)),
                ("View", "Hide_Show_Information_Window", d => new ShowHideRevControlCommand(d)),
                ("View", "Hide_Show_Governcharacter", d => new WpControlsCharacterCommand(d)),
                ("View", "Page_Header", d => new WpShowHeaderCommand(d)),
                ("View", "Page_Footer", d => new WpShowFooterCommand(d)),
                ("View", "Operation_Status", d => new OperationStatusCommand(d)),
                ("Insert", "Insert_Pagebreak", d => new WpPageBreakCommand(d)),
                ("Format", "Paragraph", d => new WpParagraphCommand(d)),
                ("Format", "Tabulator", d => new WpTabCommand(d)),
                ("Import_Export", "Import_SIE", d => new ImportSieCommand(d)),
                ("Import_Export", "Import_Saft", d => new ImportSaftCommand(d)),
                ("Import_Export", "Import_Text_File", d => new ImportTextFileCommand(d)),
                ("Import_Export", "Import_CSV_File", d => new ImportCSVTextDataCommand(d)),
                ("Import_Export", "Import_From_Bokslut", d => new ImportClosingTheBooksCommand(d)),
                ("Import_Export", "Transfer_From_Bokslut", d => new TransferFromBokslutCommand(d)),
                ("Import_Export", "Update_Saldo_Balance_From_Current_Imported_File", d => new UpdateFromSIECommand(d)),
                ("Import_Export", "Export_SIE", d => new ExportSieCommand(d)),
                ("Import_Export", "GoTo_ImportData_Form", d => new GoToImportDataFormCommand(d)),
                ("Templates", "Open_And_Show_Editable_Templates", d => new OpenEditableDgdTemplatesCommand(d)),
                ("Templates", "Save_Word_Processing_Template", d => new SaveEditableDgdTemplatesCommand(d)),
                ("Templates", "Close_Wordprocessing_Templates", d => new CloseEditableDgdTemplatesCommand(d)),
                ("Templates", "Save_Actiondatabase_As_Firmtemplate", d => new SaveAuditStepsAsTemplateCommand(d)),
                ("Templates", "Templateguide", d => new TemplateGuideCommand(d)),
                ("Templates", "Update_All_Guide_Texts", d => new UpdateAllGuideTextsCommand(d)),
                ("Templates", "UpdateWorkPage", d => new UpdateWorkPageCommand(d)),
                ("Templates", "Edit_Checklist", d => new EditCheckListCommand(d)),
                ("Templates", "Sign_Multiple_Forms", d => new SignMultipleCommand(d)),
                ("Templates", "Open_Document", d => new OpenWpDocumentCommand(d)),
                ("Templates", "Save_Document", d => new SaveWpDocumentCommand(d)),
                ("Templates", "Clear_Document", d => new ClearWpDocumentCommand(d)),
                ("Templates", "Document_Information", d => new DocumentInformationOnWpDocumentCommand(d)),
                ("Tools", "Calculator", d => new ShowCalculatorCommand(d)),
                ("Tools", "Open_Windows_Explorer", d => new ExplorerCommand(d, "")),
                ("Tools", "Show_The_Program_Folder", d => new ExploreProgramPathCommand(d)),
                ("Tools", "Show_The_Folder_X", d => new ExploreFirstFixedDiskCommand(d)),
                ("Tools", "Show_The_Folder_Where_Customer_Files_Are_Saved", d => new ExplorerCommand(d, e => OptionsUnit.TOptions.GetInstance().GetSavePath(e))),
                ("Tools", "Show_The_Templates_Folder", d => new ExplorerCommand(d, OptionsUnit.TOptions.GetInstance().GetTemplatesPath)),
                ("Tools", "Show_External_Templates_Folder", d => new ExplorerCommand(d, OptionsUnit.TOptions.GetInstance().GetExternalTemplatePath)),
                ("Tools", "Show_The_SIE_File_Folder", d => new ExplorerCommand(d, OptionsUnit.TOptions.GetInstance().GetSIEPath)),
                ("Tools", "Run_Renbenor_Clientprogram", d => new RunClientRegisterCommand(d)),
                ("Tools", "Run_Renbenor_Transaktionsanalys", d => new ExecuteTACommand(d)),
                ("Tools", "Options", d => new OptionsCommand(d)),
                ("Tools", "Change_Password", d => new ChangePasswordCommand(d)),
                ("Tools", "User_Information", d => new UserInformationCommand(d)),
                ("Tools", "Update_Renbenor_Revision", d => new UpdateApplicationOnInternetCommand(d)),
                ("Tools", "CheckInstalationDianostic", d => new DianosticCommand(d)),
                ("Tools", "RepairDb", d => new RepairDbCommand(d)),
                ("Tools", "SaveDb", d => new SaveDbCommand(d)),
                ("Tools", "ShowLoggWindow", d => new ShowLoggWindowCommand(d)),
                ("Tools", "LoggingActive", d => new LoggingActiveCommand(d)),
                ("Tools", "Dump_MvXmlStructure", d => new DumpMvXmlStructureCommand(d)),
                ("Tools", "Generate_Flat_MvModel_File", d => new GenerateFlatMvModelFileCommand(d)),
                ("Tools", "ShutOffIsBureauConnected", d => new ShutOffIsBureauConnectedCommand(d)),
                ("Tools", "ShutOffIsBureauUsed", d => new ShutOffIsBureauUsedCommand(d)),
                ("Tools", "UpdateRowManager", d => new UpdateRowManagerCommand(d)),
                ("Tools", "RallaraSoeg", d => new RallaraSoegCommand(d)),
                ("Help", "Contents", d => new WelcomeHelpCommand(d)),
                ("Help", "Pagehelp", d => new PageHelpCommand(d)),
                ("Help", "The_Way_To_Work", d => new WayToWorkCommand(d)),
                ("Help", "ShowGuide", d => new ShowGuideCommand(d)),
                ("Help", "Guide_WkAudit", d => new GuideWeltaTixCommand(d, Pdf("Guide_SE"))),
                ("Help", "UserManual", d => new UserManualCommand(d, Pdf("UserManual"))),
                ("Help", "Show_Mission_Control", d => new ShowMissionControlCommand(d)),
                ("Help", "ShowIntStandards", d => new ShowIntStandardsCommand(d, Pdf("IntStandards"))),
                ("Help", "QualityControl1Command", d => new QualityControlCommand(d, Pdf("QualityControl1"))),
                ("Help", "QualityControl2Command", d => new QualityControlCommand(d, Pdf("QualityControl2"))),
                ("Help", "ShowReportInfoCommand", d => new ShowReportInfoCommand(d, Pdf("ReportInfo"))),
                ("Help", "GeneralTermsOfUse", d => new GeneralTermsOfUseCommand(d, Pdf("GeneralTerms"))),
                ("Help", "Faq", d => new FaqCommand(d)),
                ("Help", "Search_", d => new SearchFAQCommand(d)),
                ("Help", "News", d => new NewsCommand(d)),
                ("Help", "Newsletter_Subscription", d => new RegisterNewsCommand(d)),
                ("Help", "Contact_Renbenor_Juridik", d => new ContactUsCommand(d)),
                ("Help", "Renbenor_Direkt", d => new CalteZaCommand(d)),
                ("Help", "About", d => new AboutCommand(d)),
            };
            foreach (var group in table.GroupBy(t => t.top))
            {
                var top = new MenuItem { Header = Text("Menu_" + group.Key) };
                foreach (var t in group)
                {
                    ICommand command = t.make(Hint(t.key));
                    Commands[t.key] = command;
                    top.Items.Add(new MenuItem { Header = Text("Menu_" + t.key), Command = command, CommandParameter = t.key == "Preview" ? true : null }); // PrintCommand's parameter: preview
                }
                menu.Items.Add(top);
            }
            var exit = new MenuItem { Header = Text("Menu_Exit"), Command = new DelegateCommand(() => Application.Current.MainWindow.Close()) };
            ((MenuItem)menu.Items[0]).Items.Add(exit);
        }

        public ICommand PerformPageDownCommand => Commands["PerformPageDown"];
        public ICommand PerformPageUpCommand => Commands["PerformPageUp"];

        public string HintText { get => hintText; set { hintText = value; NotifyChanged("HintText"); } }

        /// <summary>The main window's content area (MainWindow's contentControl1), found from the menu up.</summary>
        ContentControl WindowContent
        {
            get
            {
                DependencyObject root = menu;
                while (LogicalTreeHelper.GetParent(root) != null) root = LogicalTreeHelper.GetParent(root);
                return LogicalTreeHelper.FindLogicalNode(root, "contentControl1") as ContentControl;
            }
        }

        /// <summary>The audit content (navigation, commands, info, view manager) is made once, when first needed; its tree
        /// takes the file already active then (a new file's "file activated" notice came before it), as it takes an opened one.</summary>
        void EnsureContent()
        {
            if (contentView != null) return;
            contentViewModel = new AuditContentViewModel();
            contentView = new AuditContentView { DataContext = contentViewModel };
            contentView.navigationViewContentControl.Content = contentViewModel.NavigationView;
            contentView.commandsViewContentControl.Content = contentViewModel.CommandsView;
            contentView.InfoViewContentControl.Content = contentViewModel.InfoView;
            contentView.viewManagerControl.Content = contentViewModel.ViewManagerView;
            object active = App.auditApp.ActiveStorageUnit;
            if (active != null) ((ReObserverUnit.IReObserver)NavigationViewInterface.TNavigationViewServices.NavigationView).ObserverNotification("PostActiveStorageUnitChanged", ref active);
        }

        /// <summary>The start page while no file is open, else the audit content.</summary>
        void ShowContent()
        {
            var host = WindowContent;
            if (host == null) return;
            if (showStartPage) host.Content = startView ?? (startView = new StartView { DataContext = new StartViewModel() });
            else { EnsureContent(); host.Content = contentView; }
        }

        public bool ViewLocked { get; set; }
        public int TimerTick { get; set; }
        public string HeaderText
        {
            get => headerText;
            set { headerText = value; var w = Window.GetWindow(menu); if (w != null) w.Title = value; }
        }
        public IViewManager ViewManager
        {
            get { EnsureContent(); return (contentViewModel.ViewManagerView as ViewManagerView)?.viewManagerContent; }
        }
        public bool ShowStartPage
        {
            get => showStartPage;
            set { if (showStartPage == value) return; showStartPage = value; ShowContent(); }
        }
        public IMenuBarGenerator MenuBarGenerator => menuBuilder;
        public void SetLargeIkons(bool LargeIkons) { }
        /// <summary>Next/previous page: the view manager's page tabs (ViewManagerViewModel), taken for the view shown now.</summary>
        public bool SelectTab(bool aNext, bool aExecute)
        {
            if (contentViewModel == null) return false;
            var tabs = (ViewManagerViewModel)contentViewModel.ViewManagerView.DataContext;
            tabs.UpdateTabSet();
            return tabs.SelectTab(aNext, aExecute);
        }
        public bool CheckForUpdatesOnVersion(bool ShowMsg) { if (ShowMsg) ApplicationUpdate.ShowApplicationUpdates(); return ApplicationUpdate.UpdateExists(); }
        public void ToggleShowHideTree() { if (contentViewModel != null) contentViewModel.IsNavigationVisible = !contentViewModel.IsNavigationVisible; }
        public bool TreeViewVisible() => contentViewModel != null && contentViewModel.IsNavigationVisible;
        public void SetRevControl() => InfoViewService.Instance.IsVisible = !InfoViewService.Instance.IsVisible;
        public void MakeOpenWpTemplatesVisible() { if (contentViewModel != null) contentViewModel.SelectedTabIndex = 1; }
        public void HandleApplicationTimerOrIdle() => Idle();
        public void AnalyticSendSingleEvent(string analyticName, string freeText1 = "", string freeText2 = "", string freeText3 = "")
            => ELDETEC.Analytics.AnalyticsService.SendSingleEvent(analyticName, freeText1, freeText2, freeText3);
        public bool InitAnalytics() => MainFormAnalytics.Init();
        public void StartPageShow() => ShowStartPage = true;
        public void InitUpdateTimer() { }
        public void ProcessField() { }
        public void SetMainViewSize(bool IsOutOfProcServer) { }
        public void Idle()
        {
            // the navigation tree follows the file at each idle: its stage (which fills it), the item to mark, the status
            if (contentViewModel != null) NavigationViewInterface.TNavigationViewServices.NavigationView.Idle();
            CommandManager.InvalidateRequerySuggested();
        }
    }
}
