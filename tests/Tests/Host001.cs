using AuditAppUnit;
using ServiceProviderUnit;
using Global = AuditAppUnit.Units.AuditAppUnit;

/// <summary>
/// The program's start for the tests that go through 001's TAuditApp: 073's App.OnStartup and init() register the
/// services with 073's own classes and start an AuditApp (WPF, which Mono lacks); this does the same with a bare
/// TAuditApp, once for all tests.
/// </summary>
static class Host001
{
    class Host : TAuditApp { }

    internal static TAuditApp Start()
    {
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
