using System;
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
    class Host : TAuditApp { }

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

    internal static TAuditApp Start()
    {
        System.Threading.Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo("sv-SE"); // 073 starts in Swedish
        if (!(TMEPGlobal.GetInstance().CustomerInfo is TReCustomerInfo)) TMEPGlobal.GetInstance().CustomerInfo = Licence();
        string dir = TMEPGlobal.GetInstance().ProgramPath; // the installation's files: no extra tables, no test questions, the default styles
        if (!File.Exists(dir + "ExtendedAMDatabaseDescription.xml")) File.WriteAllText(dir + "ExtendedAMDatabaseDescription.xml", "<wkmep><table-list dbversion=\"1\" country=\"sve\"/></wkmep>");
        if (!File.Exists(dir + "AptaTestQuestions.xml")) { var q = new Borland.Vcl.TMemoryStream(); new AptaTestTypesUnit.TAptaTestQueries().SaveToStream(q, false); q.SaveToFile(dir + "AptaTestQuestions.xml"); }
        if (!File.Exists(dir + "Default.dts"))
            DGDStyleModelManagerUnit.TDGDStyleModelManager.SaveStyleManagerToTemplate(new TemplateMetadataUnit.TTemplateMetadata(TemplateMetadataUnit.TTemplateKind.tkFile, dir + "Default.dts") { Name = "Default" }, new NjXMLStyleManagerUnit.TNjXMLStyleManager(true));
        if (!File.Exists(Path.GetDirectoryName(Borland.Vcl.Units.Forms.Application.ExeName) + "/KeyRatioResourceStrings:rsDefaultFileName"))
        {   // the key ratios' default definitions (an empty set) in their password zip beside the program
            var zip = CYVEVIAZipFileUnit.TZipFileFactory.GetZipFile();
            zip.Password = "KeyRatio";
            zip.Open(Path.GetDirectoryName(Borland.Vcl.Units.Forms.Application.ExeName) + "/KeyRatioResourceStrings:rsDefaultFileName", false);
            zip.Zip(new MemoryStream(System.Text.Encoding.UTF8.GetBytes("<KeyRatioDefault Version=\"1\"></KeyRatioDefault>")), "default.xml");
            zip.Close();
        }
        if (Global.AuditApp?.NavigatorList != null) return Global.AuditApp;
        AuditDelphiAssemblyStart.UnitInitialization.InitializeUnits();
        DelphiUnityUnit.TDelphiUnity.GetInstance().RegisterTypeAsSingelton(typeof(AuditPrint_FormToReport.IReports), new WeltaTix.Classes.ReportsSve());
        TServiceProvider.GetInstance().RegisterServices(new WeltaTix.Classes.TaServices());
        TServiceProvider.GetInstance().RegisterServices(new WeltaTix.Modules.Imports.Sie.SieImportControl());
        var app = new Host { Cnv = new AuditConversionSveUnit.TAuditConversionSve() };
        Global.AuditApp = app;
        app.Init();
        return app;
    }
}
