/*
 * Starts the WPF desktop application and tears it down again. OnStartup patches runtime pieces,
 * turns on logging, registers implementations with the type container and with the static
 * interface holders, and fixes every thread culture to sv-SE. It also hooks AppDomain events to
 * log crashes and assembly loads, and merges two theme dictionaries. Only then does it call init,
 * which builds the shared AuditApp and shuts the application down if any check fails. The static
 * auditApp field is the state that handlers and MainWindow read. initOk tells OnExit whether to
 * offer updates and call appDone before it releases the AuditApp and flushes the log.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Windows;
using AuditAppUnit;
using AuditWpTemplateFunctionsUnit;
using AuditWpRoutinesUnit;
using AppConnectionManagerUnit;
using DataModelTypes;
using DelphiMruListUnit;

using DelphiUnityUnit;
using GraphDotNetImplementationAssembly;
using GraphViewer;
using HelpSystemUnit;
using IImageBuilderUnit;
using ISieImportControlServiceUnit;
using LogNetUnit;
using CyveviaSystemTypes;
using CYVEVIAMessagesUnit;
using MvModelUnit;
using PatchVCL_NetUnit;
using MvNavigationTreeUnit;
using NewYearDocumentationPdfUnit;
using ExportToExcelUnit;
using Cyvevia.Utils.ApplicationConnection;
using ServiceProviderUnit;
using System.Diagnostics;
using System.IO;
using System.Linq;
using WeltaTix.Classes;
using WeltaTix.Commands;
using WeltaTix.Dialogs.AskNewYearDocumentationPdfDlg;
using WeltaTix.Dialogs.AskUpdateAllegationsDlg;
using WeltaTix.Dialogs.WpDialogs;
using WeltaTix.Modules.Imports.Sie;
using WpTextControlView;
using UpdateAllegationsUnit;
using WpViewFactoryUnit;
using AuditPrint_FormToReport;
using Cyvevia.Utils.ApplicationUpdatePInvoke;
using WpfViewFactoryUnit;
using ImportControlModelUnit;

namespace WeltaTix
{
    /// <summary>
    /// Creator that answers only for TImportControlModel and builds the import control view for it.
    /// </summary>
    public class WpfViewFactory : TWpfViewFactory.TCreator
    {
        /// <summary>
        /// Returns true with a new ImportControlCyveviaView when Model is a TImportControlModel.
        /// For any other model, including null, it returns false.
        /// </summary>
        public override bool CreateView(IMEPModel Model, object Options, IMEPView CurrentView, out IMEPView NewView)
        {
            if (Model is TImportControlModel)
            {
                NewView = new Modules.Imports.Sie.ImportControlCyveviaView();
                if (NewView != null)
                    return true;
            }

            // Out parameters must be assigned on every path, so the non-matching case sets NewView
            // to null explicitly.
            NewView = null;
            return false;
        }
    }

    /// <summary>
    /// Interaction logic for App.xaml
    /// </summary>
    public partial class App : Application
    {
        /// <summary>
        /// Shared application object, created in init, read by the exception handlers and by
        /// MainWindow, and set to null in OnExit. It is null until init has run.
        /// </summary>
        public static AuditApp auditApp;
        /// <summary>
        /// Command-line arguments kept for init, which looks for "/admin" in them; they must be
        /// stored before init is called.
        /// </summary>
        public static String[] AppArgs;

        protected override void OnStartup(StartupEventArgs e)
        {
            Cyvevia.Kernel.VclFormsWpfIntegration.ReplaceIsLibraryHack.DoTheHack();
            Borland.Vcl.Units.Graphics.DefFontData.RefCount +=1 ;
            TPatchVCL_Net.PatchVariants();
            // Logging is turned on before the first Log.Msg so that the start of OnStartup is
            // recorded.
            Log.LogActive = true;
            Log.UseBuffer = false;
            Log.Msg("{5310B1DA-F69E-4DD6-B9BD-728CF4F85190}", TLogLevel.llState, TLogType.ltInfo, "App.OnStartup");
            Log.AddMsgAppParams(e.Args);
            // Stored here because init runs later in this method and reads AppArgs.
            App.AppArgs = e.Args;
            DevExpress.Xpf.Core.ApplicationThemeHelper.UseLegacyDefaultTheme = true;
            string language = "";
            // The culture is fixed to Swedish, and the empty initial value is always overwritten.
            language = "sv-SE";

            SetupUnityContainer();

            // Both the current thread and the defaults for threads created later are set.
            // useUserOverride false means the user's own regional overrides are ignored, so a
            // value like 1,5 is always formatted with a decimal comma.
            System.Threading.Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo(language, false);
            System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo(language, false);
            System.Globalization.CultureInfo.DefaultThreadCurrentCulture = new System.Globalization.CultureInfo(language, false);
            System.Globalization.CultureInfo.DefaultThreadCurrentUICulture = new System.Globalization.CultureInfo(language, false);

            LoggSystemInfo();

            StorageTypes.TStorageMetaData storageMetaDataHandler = new StorageTypes.TStorageMetaData();
            // Runs after the thread cultures have been set to sv-SE.
            storageMetaDataHandler.InitLangCulture();
                       
            AppDomain currentDomain = AppDomain.CurrentDomain;
            // Crash and assembly-load logging is hooked in before the service registrations and
            // init, so failures from those steps are caught.
            currentDomain.UnhandledException += new UnhandledExceptionEventHandler(CurrentDomain_UnhandledException);
            currentDomain.AssemblyLoad += new AssemblyLoadEventHandler(LogAssemblyLoadEventHandler);
            currentDomain.AssemblyResolve += new ResolveEventHandler(LogResolveEventHandler);
            // AssemblyLoad only reports assemblies loaded from now on, so the ones already in the
            // domain are listed here once.
            LogLoadedAssemblies(currentDomain);

            // These interface and service registrations come before init, which constructs the
            // AuditApp.
            TMEPMessages.SetInterface(new WeltaTix.Classes.NetMessages());
            GraphModule.NewGraphInstance = new GraphFactory();
            TUpdateAllegations.SetInterface(new UpdateAllegations());
            TNewYearDocumentationPdf.SetInterface(new NewYearDocumentationPdf());
            TServiceProvider.GetInstance().RegisterServices(new TaServices());
            TServiceProvider.GetInstance().RegisterServices(new SieImportControl());
            WeltaTix.Classes.LogFunctionCount.Load();

            base.OnStartup(e);
            // Explicit as default
            this.ShutdownMode = ShutdownMode.OnMainWindowClose;

            // Merged dictionaries are searched last-added first, so a key defined in both files
            // resolves to the one in the Swe dictionary.
            ResourceDictionary resourceDictionary = new ResourceDictionary();
            resourceDictionary.Source = new Uri("pack://application:,,,/Themes/AuditAppCommonThemesDictionary.xaml", UriKind.RelativeOrAbsolute);
            this.Resources.MergedDictionaries.Add(resourceDictionary);

            resourceDictionary = new ResourceDictionary();
            resourceDictionary.Source = new Uri("pack://application:,,,/Themes/AuditAppSweThemesDictionary.xaml", UriKind.RelativeOrAbsolute);
            this.Resources.MergedDictionaries.Add(resourceDictionary);

            // The result is kept in a field because OnExit decides on it.
            initOk = init();
            if ( !initOk )
            {
              Log.Msg("{A091F2A1-A441-489D-AFA6-439C80BD2369}", TLogLevel.llState, TLogType.ltInfo, "Shutdown");
              // Shutdown leads to OnExit with initOk false, so the update form and appDone are
              // skipped there.
              this.Shutdown();
            }
        }

        /// <summary>
        /// IReports is registered as a single shared ReportsSve instance. The other three
        /// interfaces are mapped to implementation types.
        /// </summary>
        private void SetupUnityContainer()
        {
            DelphiUnityUnit.TDelphiUnity.GetInstance().RegisterTypeAsSingelton(typeof(IReports), new ReportsSve());
            DelphiUnityUnit.TDelphiUnity.GetInstance().RegisterType(typeof(IFactoryPrintNode_Command), typeof(PrintNodeFactory));
            DelphiUnityUnit.TDelphiUnity.GetInstance().RegisterType(typeof(IImageBuilder), typeof(VectorImages));
            DelphiUnityUnit.TDelphiUnity.GetInstance().RegisterType(typeof(IOfficeExport), typeof(OfficeExportImpl));
            
        }

        /// <summary>
        /// Writes the OS version parts, the GetOs name, the executable's folder and the working
        /// directory to the log.
        /// </summary>
        private void LoggSystemInfo()
        {
            System.OperatingSystem osInfo = Environment.OSVersion;
            Log.Msg("", TLogLevel.llState, TLogType.ltInfo, "Operating System Details");
            Log.Msg("", TLogLevel.llState, TLogType.ltInfo, "OS Version: " + osInfo.Version.ToString());
            Log.Msg("", TLogLevel.llState, TLogType.ltInfo, "OS Platoform: " + osInfo.Platform);
            Log.Msg("", TLogLevel.llState, TLogType.ltInfo, "OS SP: " + osInfo.ServicePack.ToString());
            Log.Msg("", TLogLevel.llState, TLogType.ltInfo, "OS Version String: " + osInfo.VersionString.ToString());

            Version version = osInfo.Version;
            Log.Msg("", TLogLevel.llState, TLogType.ltInfo, "Major version: " + version.Major);
            Log.Msg("", TLogLevel.llState, TLogType.ltInfo, "Major Revision: " + version.MajorRevision);
            Log.Msg("", TLogLevel.llState, TLogType.ltInfo, "Minor version: " + version.Minor);
            Log.Msg("", TLogLevel.llState, TLogType.ltInfo, "Minor Revision: " + version.MinorRevision);
            Log.Msg("", TLogLevel.llState, TLogType.ltInfo, "Build: " + version.Build);

            Log.Msg("", TLogLevel.llState, TLogType.ltInfo, "OS = " + GetOs());
            Log.Msg("", TLogLevel.llState, TLogType.ltInfo, "______________________");
            string exePath = System.IO.Path.GetDirectoryName(System.Diagnostics.Process.GetCurrentProcess().MainModule.FileName);
            Log.Msg("", TLogLevel.llState, TLogType.ltInfo, "Exe path = " + exePath);
            // The working directory can differ from the executable's folder, for example when the
            // program is started from a shortcut, so both are logged.
            exePath = Directory.GetCurrentDirectory();
            Log.Msg("", TLogLevel.llState, TLogType.ltInfo, "Start path = " + exePath);
            
            Log.Msg("{2669DC10-2462-4FB9-8F31-62C6A0C135E6}", TLogLevel.llState, TLogType.ltInfo, "______________________");
        }

        /// <summary>
        /// Maps major.minor to a name: 5.1 gives "Windows XP" and 6.1 gives "Windows 7 (or Server
        /// 2008 R2)". Any other major, or a minor not listed under 5 or 6, gives "Unknown".
        /// </summary>
        private static string GetOs()
        
        {
            System.Version osVer = Environment.OSVersion.Version;
            switch (osVer.Major)
            {
                case 5:
                    switch (osVer.Minor)
                    {
                        case 0:
                            return "Windows 2000";
                        case 1:
                            return "Windows XP";
                        case 2:
                            return "Windows XP (or Server 2003, Server 2003 R2)";
                    }
                    break;
                case 6:
                    switch (osVer.Minor)
                    {
                        case 0:
                            return "Windoes Vista (or Server 2008)";
                        case 1:
                            return "Windows 7 (or Server 2008 R2)";
                        case 2:
                            return "Windows 8 (or Server 2012, Server 2012 R2)";
                    }
                    break;
            }
            return "Unknown";
        }

        /// <summary>
        /// The App_Closing flag is added to the status set first, before any other shutdown step
        /// runs.
        /// </summary>
        protected override void OnExit(ExitEventArgs e)
        {
            //Appen stängs av
            App.auditApp.AppStatusSet = App.auditApp.AppStatusSet | (TAppStatusSet.App_Closing);
            // The update form is offered only when init succeeded and UpdatedVersionExists reports
            // a newer version.
            if (initOk && WeltaTix.Classes.ApplicationUpdate.UpdatedVersionExists())
            {
                // Visa uppdateringsformulär
                WeltaTix.Classes.ApplicationUpdate.ShowApplicationUpdates();
            }

            if (initOk)
                appDone();

            // The main view size is set only when a main form exists.
            if (auditApp.MainForm != null)
                auditApp.MainForm.SetMainViewSize(AuditAppUnit.Units.AuditAppUnit.AuditApp.OutOfProcServer);

            // Observers get "AppDestroying" while auditApp is still set, because the references
            // are cleared right after.
            auditApp.NotifyObservers("AppDestroying", auditApp);

            auditApp = null;
            // The shared instance is freed, and both static references to it are then set to null.
            AuditAppUnit.Units.AuditAppUnit.AuditApp.Free();
            AuditAppUnit.Units.AuditAppUnit.AuditApp = null;
            // Flushed last so that messages written during shutdown reach the log.
            Log.FlushBuffer();
        }


        /// <summary>
        /// Passes the fixed program id to AuditApp.CheckPrevInstance. A false result makes init
        /// fail before the licence check.
        /// </summary>
        private bool CheckPrevInstance(string programId)
        {
            return App.auditApp.CheckPrevInstance(programId);
        }

        private const string ProgramIdForMultipleInstancesCheck = "{3AAD94CF-5265-47C3-BF97-6FCC5F3A223A}";
        /// <summary>
        /// Stays false until OnStartup stores init's result, so an exit before that skips updates
        /// and appDone.
        /// </summary>
        private bool initOk = false;

        /// <summary>
        /// Returns false when CheckPrevInstance, the licence start (TAuditApp.InitCustomerInfo: the
        /// customer info, its add-ons and licence check) or auditApp.Init() returns false. Help, views
        /// and MRU are set up only when all succeed, and because &amp;&amp; short-circuits, each later
        /// step is skipped when an earlier one fails.
        /// </summary>
        private bool init()
        {
            Trace.TraceError("Test ---------------");
            AuditApp auditApp = new AuditApp();
            // Array Contains compares whole strings exactly and with case, so "/admin" matches but
            // "/Admin" or "-admin" does not.
            auditApp.Administrator = AppArgs.Contains("/admin");
            // The same instance is published in two static places, and OnExit clears both.
            AuditAppUnit.Units.AuditAppUnit.AuditApp = auditApp;
            App.auditApp = auditApp;
            // These helpers are set before the checks in the if statement below, so they already
            // exist while those checks run.
            auditApp.AppConnectionServerConnector = new AppConnectionServerConnector();
            TModelManager.ReadMdFilter = new Classes.ReadMvClassFilter();
            TWpTemplateFunctions.Init(new TemplateFunctions());
            TWpDlg.Init(new AuditWpDlg());
            TMruListHandler.Init(new Cyvevia.Storage.Mru.DelphiMruList());
            auditApp.LogCompileInfoAndCulture();
            if (CheckPrevInstance(ProgramIdForMultipleInstancesCheck) && TAuditApp.InitCustomerInfo() && auditApp.Init())
            {
                // The file names are appended directly to ProgramPath, so they point into the
                // program folder only if ProgramPath ends with a separator.
                THelpSystem.SetInterface(new HelpSystemMsHtmlHelp(TMEPGlobal.GetInstance().ProgramPath + "ReHelp.chm",
                        TMEPGlobal.GetInstance().ProgramPath + "ReInf.arr"));
                TWpViewFactory.AddFactory(new WpTxtControlFactory());


                Cyvevia.Storage.Mru.MruList.Init();
                Cyvevia.Engines.ReportCompiler.ReportCompilerManager.RemoveBookmarks = true;

                return true;
            }
            else
                return false;
        }

        /// <summary>
        /// Calls AppDone only when an AuditApp exists.
        /// </summary>
        private void appDone()
        {
            if (auditApp != null)
                auditApp.AppDone();
        }

        #region Handle exceptions

        //global exception handling
        void Application_DispatcherUnhandledException(object sender, System.Windows.Threading.DispatcherUnhandledExceptionEventArgs e)
        {
            Log.Msg("{42553856-C094-43E2-894D-4EF6CF29AD3B}", TLogLevel.llState, TLogType.ltInfo, "Application_DispatcherUnhandledException");
            Log.Msg("{84BB8716-EB3F-41D5-94F0-3C17F484CF91}", TLogLevel.llState, TLogType.ltInfo, "STACK:" + e.Exception.StackTrace);
            UnhandledException(e.Exception);
            // Marking the exception handled keeps the dispatcher running after the message has
            // been shown.
            e.Handled = true;
        }

        /// <summary>
        /// The UnHandledException flag stays set while the error is logged and reported, and the
        /// finally block clears it even if reporting throws.
        /// </summary>
        void CurrentDomain_UnhandledException(object sender, UnhandledExceptionEventArgs e)
        {
            try
            {
                App.auditApp.AppStatusSet = App.auditApp.AppStatusSet | (TAppStatusSet.UnHandledException);
                Log.Msg("{42541565-E56C-4F7A-9621-5CA966FC0DDC}", TLogLevel.llState, TLogType.ltInfo, "CurrentDomain_UnhandledException");
                var exceptionObject = e.ExceptionObject as Exception;
                Log.Msg("{E8A892D1-975B-4CFA-B75D-5926C7DDD4B7}", TLogLevel.llState, TLogType.ltInfo, "STACK:" + exceptionObject.StackTrace);
                UnhandledException(exceptionObject);
            }
            finally
            {
                App.auditApp.AppStatusSet = App.auditApp.AppStatusSet & ~TAppStatusSet.UnHandledException;
            }
        }

        /// <summary>
        /// Puts the exception's class name, message and stack trace into one text and passes it to
        /// TMEPMessages.ErrMsg, whose interface is set to NetMessages in OnStartup.
        /// </summary>
        void UnhandledException(Exception e)
        {
            TMEPMessages.ErrMsg(TErrMsgKind.Normal, 1,
                                string.Format("Unhandled exception. Class {0} msg='{1}' stack={2}",
                                              e.GetType().Name, e.Message, e.StackTrace), "", "");
        }
        #endregion Handle exceptions

        private static void LogLoadedAssemblies(AppDomain domain)
        {
            var assemblies = domain.GetAssemblies();
            foreach (Assembly assembly in assemblies)
            {
                Log.Msg("{1B1552DF-FDB9-470D-9EEB-8767D8013FF7}", TLogLevel.llState, TLogType.ltInfo, "LOADED ASSEMBLIES:" + assembly.FullName);
            }
        }

        /// <summary>
        /// Logs the full name of every assembly loaded after OnStartup attached this handler.
        /// </summary>
        private static void LogAssemblyLoadEventHandler(object sender, AssemblyLoadEventArgs args)
        {
            Log.Msg("{5C8E5790-5596-46B4-9123-CBB414953C39}", TLogLevel.llState, TLogType.ltInfo,
                           "ASSEMBLY LOADED: " + args.LoadedAssembly.FullName);
        }

        /// <summary>
        /// Returning null means this handler resolves nothing, so it only logs and the failed load
        /// stays failed.
        /// </summary>
        private static Assembly LogResolveEventHandler(object sender, ResolveEventArgs args)
        {
            Log.Msg("{D1CDC9B6-5430-41EA-B5D1-BB7FB55A638D}", TLogLevel.llState, TLogType.ltInfo,
                           "FAILED LOADING ASSEMBLY: " + args.Name);
            return null;
        }
    }
}
