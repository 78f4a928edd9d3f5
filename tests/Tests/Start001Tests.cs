using System.IO;
using System.Text;
using AMUtilitiesUnit;
using ELDETEC.Analytics;
using Borland.Delphi;
using ServiceProviderUnit;
using Xunit;

namespace Tests
{
    /// <summary>001 from the program's own start (its customer info, the installation's shipped files): a new file, a SIE 4 file with
    /// SRU codes and vouchers imported into it, its print tree, and a new period.</summary>
    [Collection("Licence")]
    public class Start001Tests
    {
        /// <summary>073's question before a new year (a WPF dialog): neither a lock nor a PDF.</summary>
        class NoPdf : NewYearDocumentationPdfUnit.INewYearDocumentationPdf
        {
            public NewYearDocumentationPdfUnit.TAskResultNewYearDocumentationPdf AskNewYearDocumentationPdf() => 0;
        }

        [Fact]
        public void NewFile_TakesASie4FileWithSruCodesAndVouchers_PrintsItsTree_AndGetsANewPeriod()
        {
            var s = Audit001.NewAppFile();
            Assert.True(((ReCustomerinfoUnit.TReCustomerInfo)CyveviaSystemTypes.TMEPGlobal.GetInstance().CustomerInfo).PrintOutVersion); // refused licence
            string sie = Audit001.Temp("bok.se");
            File.WriteAllText(sie, "#FLAGGA 0\r\n#PROGRAM \"Bokf\" 1.0\r\n#FORMAT PC8\r\n#GEN 20240115\r\n#SIETYP 4\r\n#FNR \"K1\"\r\n#ORGNR 556677-8899\r\n" +
                "#FNAMN \"Test AB\"\r\n#RAR 0 20230101 20231231\r\n#KPTYP BAS96\r\n#KONTO 1930 \"Bank\"\r\n#KONTO 3010 \"Forsaljning\"\r\n#SRU 1930 7281\r\n#SRU 3010 7410\r\n" +
                "#IB 0 1930 1000.00\r\n#UB 0 1930 6000.00\r\n#RES 0 3010 -5000.00\r\n#VER A 1 20230315 \"Forsaljning\"\r\n{\r\n#TRANS 1930 {} 5000.00\r\n#TRANS 3010 {} -5000.00\r\n}\r\n", Encoding.ASCII);
            var summary = new Sie001Tests.Summary();
            TServiceProvider.GetInstance().RegisterServices(summary);
            try { Assert.True(Sie001Tests.Import(sie)); }
            finally { TServiceProvider.GetInstance().RegisterServices(new WeltaTix.Modules.Imports.Sie.SieImportControl()); }
            var am = s.AccountsManager;
            var year = TAMUtilities.GetFinancialYearByDates(new TDateTime(2023, 1, 1), new TDateTime(2023, 12, 31), am);
            Assert.Equal(7281, AMUtilities_sveUnit.TAMUtilities_sve.GetSruCode1(am.GetFinancialYearBalance(am.GetUniqueIdByAccountId("1930"), year.UniqueId)));
            Assert.True(am.AnyJournalEntriesExist());
            Assert.NotNull(BuildPrintTreeUnit.Units.BuildPrintTreeUnit.BuildPrtTree(s));
            NewYearDocumentationPdfUnit.TNewYearDocumentationPdf.SetInterface(new NoPdf());
            s.NewPeriod(new TDateTime(2024, 1, 1), new TDateTime(2024, 12, 31));
            Assert.NotNull(TAMUtilities.GetFinancialYearByDates(new TDateTime(2024, 1, 1), new TDateTime(2024, 12, 31), Audit001.App.ActiveStorageUnit.AccountsManager));
        }

        [Fact]
        public void Start_InitialisesTheAnalytics_SoTheAuditReportAndTheHelpSendThroughIt()
        {
            var app = Host001.Start(); // Init asks the main form's InitAnalytics (073's MainViewModel: MainFormAnalytics)
            Assert.Equal(CyveviaSystemTypes.TMEPGlobal.GetInstance().ApplicationId + ".Prod", AnalyticsService.ClientAppId);
            Assert.Equal(new[] { app.Version.Visual, "SE", OptionsUnit.TOptions.GetInstance().GetAnalytic_UserId() },
                new[] { AnalyticsService.ClientVersion, AnalyticsService.CountryCode, AnalyticsService.UserGuidString });
            Assert.False(AnalyticsService.IsFeatureEnabled); // its startup event reached no aggregator (the stand-in): analytics is off
            AnalyticsService.SendSingleEvent("Created Audit report", "Revisionsberättelse"); // ShowAuditReportCommand's, after its (WPF) view
            string path = CyveviaSystemTypes.TMEPGlobal.GetInstance().ProgramPath; // the help as App's init makes it: the installation's topic list
            var help = (HelpSystemUnit.IHelpSystem)System.Activator.CreateInstance(typeof(WeltaTix.Classes.ReportsSve).Assembly.GetType("WeltaTix.Classes.HelpSystemMsHtmlHelp"), path + "ReHelp.chm", path + "ReInf.arr");
            Assert.Equal("", new HelpSystemTopicIDCodingClasses.TTopicIDList(path + "ReInf.arr").GetUrl("page")); // the shipped list loads: no page's own address
            System.Environment.SetEnvironmentVariable("MONO_HELP_VIEWER", "true"); // Mono's help viewer: none here, so one that shows nothing
            help.ShowHelp("page"); // its analytics event, then the help file's page
        }
    }
}
