using System;
using System.IO;
using Borland.Vcl;
using CompDataUnit;
using CYVEVIASettingsUnit;
using Xunit;

namespace Tests
{
    /// <summary>001's company data page on a Norwegian file: the register button asks the company register (018's client, its
    /// stand-in server on this machine, which the setting [ZalviNor] WebServer points at) and fills the page's company data.</summary>
    [Collection("Licence")]
    public class CompanyRegister001Tests
    {
        // A Norwegian file's company data page as the program shows it, the register's stand-in answering; the test runs; all is put back
        static void Page(Action<AuditStorageUnit.TAuditStorageUnit, MvFundamentalDataViewUnit.TMvFundamentalDataFrame> test, string url = null)
        {
            var s = Audit001.NewFile();
            ((MvModelUnit.TIntMd)s.ModelManager.GetModelWithAddress("/root/language-id")).Value = 1044; // the file's language: Norwegian
            var register = new CompanyRegister.CompanyRegisterServer(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "CompanyRegister.xml"));
            var settings = TMEPSettings.GetInstance();
            bool had = settings.KeyExists("ZalviNor", "WebServer");
            string old = settings.ReadString("ZalviNor", "WebServer", "", false);
            settings.WriteString("ZalviNor", "WebServer", url ?? register.Url, false);
            try
            {
                var md = (MvFundamentalDataUnit.TMvFundamentalDataModel)Audit001.Item(s, nameof(MvFundamentalDataUnit.TMvFundamentalDataModel)).FormDataNeeded();
                var frame = new MvFundamentalDataViewUnit.TMvFundamentalDataFrame(null);
                frame.InitGui(null, s, md);
                Assert.True(frame.AkRegSpeedButton.Visible);
                test(s, frame);
            }
            finally
            {
                if (had) settings.WriteString("ZalviNor", "WebServer", old, false); else settings.EraseSection("ZalviNor");
                settings.EraseSection("AkReg\\CompanySearch\\Columns"); // what the search form saved
                register.Stop(); TCustomForm.ShowModalHook = null;
            }
        }

        /// <summary>A Danish file's page lists the Danish company types (after the empty choice); the chosen one gives its person type.</summary>
        [Fact]
        public void DanishFilesPage_ListsTheDanishCompanyTypes_AndTheChosenGivesItsPersonType()
        {
            var s = Audit001.NewFile();
            ((MvModelUnit.TIntMd)s.ModelManager.GetModelWithAddress("/root/language-id")).Value = 1030; // the file's language: Danish
            var frame = new MvFundamentalDataViewUnit.TMvFundamentalDataFrame(null);
            frame.InitGui(null, s, (MvFundamentalDataUnit.TMvFundamentalDataModel)Audit001.Item(s, nameof(MvFundamentalDataUnit.TMvFundamentalDataModel)).FormDataNeeded());
            var types = frame.CompanyType_StrMvComboBox.Items;
            Assert.Equal(new[] { "", "Aktieselskab", "Andelsboligforening" }, new[] { types[0], types[1], types[2] });
            Assert.Equal(24, types.Count);
            TCompData.SetCompanyType(s, types[7]);
            var personType = typeof(TigerConnectionUnit.TReTigerConnection).GetMethod("GetPersonTypeDAN", System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.NonPublic);
            Assert.Equal(tiCustomClientUnit.TPersonType.ptAnpartsselskabDK, personType.Invoke(null, new object[] { TigerConnectionUnit.TReTigerConnection.gt.bnz, s }));
        }

        [Fact]
        public void RegisterButton_FillsTheCompanyDataOfThePagesOrganisationNumber()
        {
            Page((s, frame) =>
            {
                frame.CIN_StrMvEdit.Text = "987654321";
                Assert.True(frame.AkRegSpeedButton.Enabled);
                frame.AkRegSpeedButton.Click();
                Assert.Equal("Fjordheim Bygg AS", TCompData.GetFirmName(s));
                Assert.Equal(new[] { "Kaiveien 4", "5003", "Bergen", "55123456", "post@fjordheim.example", "Kari Fjordheim" }, new[] { TCompData.GetFirmAddress_Street(s),
                    TCompData.GetFirmAddress_ZipCode(s), TCompData.GetFirmAddress_Town(s), TCompData.GetFirmTelephone_Number(s), TCompData.GetEmailAddr(s), TCompData.GetContactPerson(s) });
            });
        }

        [Fact]
        public void RegisterStartedByAUser_OnThePortGiven_FillsThePage()
        {
            var l = new System.Net.Sockets.TcpListener(System.Net.IPAddress.Loopback, 0); l.Start(); int port = ((System.Net.IPEndPoint)l.LocalEndpoint).Port; l.Stop();
            string exe = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../stubs/CompanyRegister/bin/Debug/CompanyRegister.exe"); // README's command
            using (var p = System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo(exe, port.ToString()) { UseShellExecute = false, RedirectStandardOutput = true }))
                try
                {
                    Assert.StartsWith("Company register stand-in at http://127.0.0.1:" + port + "/", p.StandardOutput.ReadLine()); // it listens
                    Page((s, frame) => { frame.CIN_StrMvEdit.Text = "912345678"; frame.AkRegSpeedButton.Click(); Assert.Equal("Nordlys Regnskap AS", TCompData.GetFirmName(s)); },
                        "http://127.0.0.1:" + port + "/");
                }
                finally { p.Kill(); }
        }

        [Fact]
        public void RegisterButton_SearchesThePagesFirmName_WithoutAWholeOrganisationNumber_AndFillsTheChosenCompany()
        {
            Page((s, frame) =>
            {
                TCompData.SetFirmName(s, "fjordheim");
                frame.CIN_StrMvEdit.Text = "9876";
                int listed = -1;
                TCustomForm.ShowModalHook = f => { var d = (DalriBex.TZalviNorCompanySearchForm)f; d.SearchButton.Click(); listed = d.CompaniesListView.Items.Count;
                    d.CompaniesListView.Selected = d.CompaniesListView.Items[1]; d.ChooseButton.Click(); };
                frame.AkRegSpeedButton.Click();
                Assert.Equal(2, listed); // the register's two companies with the name
                Assert.Equal("923456789", TCompData.GetCompanyIdNo(s));
                Assert.Equal("Fjordheim Fisk ANS", TCompData.GetFirmName(s));
                Assert.Equal("Ålesund", TCompData.GetFirmAddress_Town(s));
            });
        }

        [Fact]
        public void RegisterButton_TellsOfACompanyTheRegisterDoesNotKnow_AndLeavesThePage()
        {
            Page((s, frame) =>
            {
                TCompData.SetFirmName(s, "Eget AS");
                frame.CIN_StrMvEdit.Text = "999999999";
                Assert.Equal("Ingen organisasjoner funnet", Assert.Throws<PrilaRio.EZalviNorException>(() => frame.AkRegSpeedButton.Click()).Message);
                Assert.Equal("Eget AS", TCompData.GetFirmName(s));
            });
        }
    }
}
