using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Runtime.Remoting.Messaging;
using System.Runtime.Remoting.Proxies;
using Borland.Vcl;
using BureauServerNetToComAPI;
using Xunit;

namespace Tests
{
    /// <summary>001 with the bureau register connected (TReTigerConnection over the bureau's COM server, whose facades answer here):
    /// a bureau file's PDF saved into the client's folder, and the bureau's file list.</summary>
    [Collection("Licence")]
    public class Bureau001Tests
    {
        // The bureau's COM server as it answers: each facade call is noted; Answer gives the replies (else none).
        class Server : RealProxy
        {
            public readonly List<string> Calls = new List<string>();
            public readonly Dictionary<string, Func<object[], object>> Answer = new Dictionary<string, Func<object[], object>>();
            Server(Type t, Server s) : base(t) { if (s != null) { Calls = s.Calls; Answer = s.Answer; } }
            public Server() : base(typeof(IBureauBasicFacade)) { }
            public T Facade<T>() => (T)new Server(typeof(T), this).GetTransparentProxy();
            public override IMessage Invoke(IMessage msg)
            {
                var m = (IMethodCallMessage)msg; var t = ((MethodInfo)m.MethodBase).ReturnType;
                Calls.Add(m.MethodName + "(" + string.Join(",", m.Args) + ")");
                object r = Answer.TryGetValue(m.MethodName, out var f) ? f(m.Args) : t.IsValueType && t != typeof(void) ? Activator.CreateInstance(t) : null;
                return new ReturnMessage(r, m.Args, m.ArgCount, m.LogicalCallContext, m);
            }
        }
        class Doc : IBureauCyveviaDocumentInfo { }

        const BindingFlags Any = BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public;
        static void Facades(object basic, object op, object status)
        {
            var h = BureauServerTalkUnit.TBureauFacadeHandler.GetInstance();
            h.GetType().GetField("FBasicFacade", Any).SetValue(h, basic);
            h.GetType().GetField("FOperationFacade", Any).SetValue(h, op);
            h.GetType().GetField("FOperationStatusFacade", Any).SetValue(h, status);
        }

        // The bureau (version 2015.2) connected as the program connects it, its administrator logged in; the test runs; all is put back.
        static void Connected(Server server, Action test)
        {
            server.Answer["InitConnection_2"] = a => { a[0] = 2015; a[1] = 2; return true; };
            server.Answer["AdministratorLogin"] = a => true;
            server.Answer["GetLatestExceptionMessage"] = a => "";
            var flags = BureauFlagManagerUnit.TBureauFlagManager.GetInstance();
            var oldTiger = tiTigerConnectionUnit.Units.tiTigerConnectionUnit.Tiger; var oldRe = TigerConnectionUnit.Units.TigerConnectionUnit.ReTiger;
            Facades(server.Facade<IBureauBasicFacade>(), server.Facade<IBureauOperationFacade>(), server.Facade<IBureauOperationStatusFacade>());
            flags.set_OnGetIsBureauUsed((ref bool v) => v = true);
            try
            {
                var bureau = new TigerConnectionUnit.TReTigerConnection { AdministratorName = "ADM" };
                bureau.ServerState = tiTigerConnectionUnit.TServerState.ssBureau;
                Assert.Equal(tiTigerConnectionUnit.TServerState.ssNetwork, bureau.ServerState);
                test();
            }
            finally
            {
                TCustomForm.ShowModalHook = null; CYVEVIAMessagesUnit.TMEPMessages.SetInterface(null); flags.set_OnGetIsBureauUsed(null); Facades(null, null, null);
                tiTigerConnectionUnit.Units.tiTigerConnectionUnit.Tiger = oldTiger; TigerConnectionUnit.Units.TigerConnectionUnit.ReTiger = oldRe;
            }
        }

        [Fact]
        public void BureauFilesPdf_SavedToTheClient_IsWrittenInTheClientsFolder_AndHandedToTheBureau()
        {
            var s = Audit001.NewFile();
            Audit001.Item(s, nameof(MvFundamentalDataUnit.TMvFundamentalDataModel)).FormDataNeeded();
            s.FileName = Audit001.Temp("Kund.wka");
            s.IsBureauFile = true;
            s.ClientInfo.PersonId = "{C1}";
            var ids = Audit001.App.CurrentClientIDS;
            ids.Klient_Id = "{C1}"; ids.TgPeriod_id = "2023-01-01-2023-12-31"; ids.TgService_id = "-3"; ids.TgStage_id = "";
            string folder = Path.GetDirectoryName(Audit001.Temp("x"));
            var server = new Server();
            server.Answer["GetOperationTypeId"] = a => 5;
            server.Answer["GetDocumentFolderPath"] = a => folder;
            server.Answer["SetDocumentInfo"] = a => true;
            server.Answer["GetListOfCyveviaDocumentName"] = a => new object[0, 1]; // none of the client's documents yet
            bool settingsShown = false;
            Connected(server, () =>
            {
                // the bureau's save dialog: the user opens the PDF settings, closes them, then saves under the proposed name
                TCustomForm.ShowModalHook = f =>
                {
                    if (f is PDFExportSettingsFormUnit.TPDFSettingsForm p) { settingsShown = true; p.OKButton.Click(); return; }
                    var d = (BureauSaveFileDialogUnit.TBureauSaveFileDialog)f;
                    if (d.EditPdfSettingsButton.Visible) d.EditPdfSettingsButton.Click();
                    d.OkButton.Click();
                };
                var tree = new PrintTreeUnit.TPrintTreeRoot();
                tree.Add(Audit001.Item(s, nameof(MvFundamentalDataUnit.TMvFundamentalDataModel)).FactoryPrintNode());
                PrintDlgUnit.TPrintDlgForm.CreateFullDokPDF(s, tree, false);
            });
            // the PDF written into the client's folder (the bureau's, for the stage) is handed to the bureau as the stage's document
            string call = server.Calls.Find(c => c.StartsWith("SetDocumentInfo(")), pdf = call.Split(',')[1];
            Assert.Equal("SetDocumentInfo({C1}," + pdf + ",5,2023-01-01-2023-12-31,Kund.pdf,)", call);
            Assert.Equal(Path.Combine(folder, "Kund.pdf"), Path.GetFullPath(pdf.Replace('\\', '/')));
            Assert.StartsWith("%PDF", File.ReadAllText(pdf));
            Assert.True(settingsShown);
        }

        class PersonData : IBureauPersonData { }
        class Person : BureauPerson { }
        class Address : BureauAddress { }
        class Phone : BureauPhoneNumber { }

        /// <summary>The file import (TFileImportManager) on the bureau: a file whose client's number two companies share is put
        /// off to the duplicate pass, where the user picks the company; the file is then imported into it.</summary>
        [Fact]
        public void FileImport_ImportsADuplicatesFile_IntoThePersonTheUserPicks()
        {
            string dir = Path.Combine(Path.GetTempPath(), "dup-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            File.WriteAllText(Path.Combine(dir, "a.cyv"), "x");
            const string p1 = "{11111111-1111-1111-1111-111111111111}", p2 = "{22222222-2222-2222-2222-222222222222}";
            var server = new Server();
            server.Answer["GetListOfPersonData"] = a => new object[,] { { new PersonData { PersonGuid = p1, Name = "AB Test", Ssn = "5560001234" } }, { new PersonData { PersonGuid = p2, Name = "AB Test", Ssn = "5560001234" } } };
            server.Answer["PersonExists"] = a => true;
            server.Answer["ClientExists"] = a => true;
            server.Answer["GetPerson"] = a => new Person { PersonGuid = (string)a[0], CompanyTypeId = -1, CompanyName = "AB Test", Ssn = "5560001234" };
            server.Answer["UpdatePerson"] = a => true;
            server.Answer["GetAdministratorGuid"] = a => "{A1}";
            server.Answer["GetAddress"] = a => new Address();
            server.Answer["GetPhoneNumber"] = a => new Phone();
            server.Answer["SetAddress"] = a => true;
            server.Answer["SetPhoneNumber"] = a => true;
            var m = new FileImportManagerUnit.TFileImportManager(null);
            int picked = 0;
            Connected(server, () =>
            {
                m.FilePath = dir;
                m.IncludeFileMask = "*.cyv";
                m.ReadListOfFiles();
                m.ClientAdministrator = new TiAdministratorInfoListUnit.TTiAdministratorInfo("{A1}", "Admin", "ADM", "");
                m.OnReadFile += delegate (FileImportManagerUnit.TFileImportManager s, string f, FileImportTypesUnit.TImportFileInfoItem i, ref bool x, ref FileImportTypesUnit.TFileImportStatus r, out string id, out string ssn, out string n, out tiCustomClientUnit.TPersonType t)
                { id = ""; ssn = "5560001234"; n = "AB Test"; t = tiCustomClientUnit.TPersonType.ptCorporation; i.PeriodDescription = "2023-01-01-2023-12-31"; };
                m.OnGetClientData += delegate (FileImportManagerUnit.TFileImportManager s, tiCustomClientUnit.TtiCustomClient c, FileImportTypesUnit.TImportFileInfoItem i, ref bool x, ref FileImportTypesUnit.TFileImportStatus r) { };
                m.OnGetServiceStage += delegate (FileImportManagerUnit.TFileImportManager s, FileImportTypesUnit.TImportFileInfoItem i, string g, ref string d, out string p, out int sv, out int st, out int ns, out string a, out string c, out string u) { p = a = c = u = ""; sv = st = ns = 0; return false; };
                // the persons with that number: the user double-clicks the first
                TCustomForm.ShowModalHook = f => { var d = (TiShowPersonsFormUnit.TTiPersonForm)f; picked++; d.PersonListBox.ItemIndex = 0; d.PersonListBox.DblClick(); };
                m.ImportFiles(m, delegate (FileImportManagerUnit.TFileImportManager s, ref bool quit, int v, string title) { });
            });
            var item = (FileImportTypesUnit.TImportFileInfoItem)m.FileInfoList[0];
            Assert.Equal(1, picked);
            Assert.Equal(FileImportTypesUnit.TFileImportStatus.fisOk, item.FileImportStatus);
            Assert.Equal(1, m.FileCountImportedOk);
            Assert.Contains(server.Calls, c => c.StartsWith("UpdatePerson("));
            Directory.Delete(dir, true);
        }

        [Fact]
        public void BureauFileList_AsksTheBureauForTheYearsAuditFiles_AndReadsTheChosenOne()
        {
            var app = Host001.Start();
            app.DeleteAll(false); // no file open
            var msgs = new Answers(); CYVEVIAMessagesUnit.TMEPMessages.SetInterface(msgs);
            string file = Audit001.Temp("Kund.wka");
            File.WriteAllText(file, "");
            var server = new Server();
            server.Answer["GetListOfCyveviaDocumentInfo_2"] = a => new object[,] { { new Doc { AbsoluteFilePath = file, ClientGuid = "{C1}" } } };
            int listed = -1; var noRow = TModalResult.mrYes;
            Connected(server, () =>
            {
                TCustomForm.ShowModalHook = f =>
                {
                    var d = (FileSelectionDlgUnit.TFileSelectionForm)f; listed = d.ListView.Items.Count;
                    d.DeleteFileButton.Click(); d.OpenButton.Click(); noRow = d.ModalResult; // no row chosen: Delete and Open are disabled
                    d.ListView.Selected = d.ListView.Items[0]; d.OpenButton.Click();
                };
                app.ShowBureauFileList();
            });
            Assert.Equal(1, listed);
            Assert.Equal(TModalResult.mrNone, noRow);
            Assert.Contains("GetListOfCyveviaDocumentInfo_2(.wka,", string.Join(";", server.Calls)); // the year's audit files
            Assert.Equal(new[] { 0x5ab }, msgs.Codes); // the chosen file is read: this empty one cannot be
        }

        /// <summary>A bureau file opened for its client (073's OpenCommand) while the bureau reports an error on the client: the user is
        /// told the file could not be read, and no file is given back (the one read is closed again).</summary>
        [Fact]
        public void BureauFile_IsNotGivenBack_WhenTheBureauFailsOnItsClient()
        {
            var app = Host001.Start();
            var s = Audit001.NewAppFile();
            string file = Audit001.Temp("Kund.wka");
            typeof(AuditAppUnit.TAuditApp).GetMethod("AutoWrite", Any).Invoke(app, null); // a whole audit file (the demo may not save)
            File.Move(AuditAppUnit.TAuditApp.GetAutoStoreFilePathMask(s.StorageUnit.Id, false), file);
            app.DeleteAll(false);
            var msgs = new Answers(); CYVEVIAMessagesUnit.TMEPMessages.SetInterface(msgs);
            AuditStorageUnit.TAuditStorageUnit opened = null;
            var server = new Server();
            Connected(server, () =>
            {
                server.Answer["GetLatestExceptionMessage"] = a => "Klientregistret svarar inte";
                opened = app.ReadAll(file, "{11111111-1111-1111-1111-111111111111}");
            });
            Assert.Equal(new[] { 0x5ab }, msgs.Codes);
            Assert.Null(opened);
            Assert.Null(app.ActiveStorageUnit);
        }

        /// <summary>The bureau's login (TTiTigerBureauConnection.Login): the stored name refused, its password dialog asks; OK logs in
        /// with what the user typed (a refused pair keeps the dialog open, the password cleared), which is kept for later logins.</summary>
        [Fact]
        public void BureauLogin_AsksForNameAndPassword_WhenTheStoredOnesAreRefused()
        {
            var server = new Server();
            Connected(server, () =>
            {
                server.Answer["AdministratorLogin"] = a => (string)a[0] == "ANNA" && (string)a[1] == "HEMLIGT"; // a client's login: sent upper-cased
                var tiger = tiTigerConnectionUnit.Units.tiTigerConnectionUnit.Tiger;
                var tries = new List<string>();
                TCustomForm.ShowModalHook = f =>
                {
                    var d = (TiPasswordDlgUnit.TTiPasswordDlg)f;
                    foreach (var password in new[] { "fel", "hemligt" })
                    {
                        MvPages001Tests.Type(d.UsernameEdit, "Anna"); MvPages001Tests.Type(d.PasswordEdit, password);
                        d.OKBtn.Click();
                        tries.Add(password + ":" + (d.ModalResult == TModalResult.mrOk ? "accepted" : "refused, password " + d.PasswordEdit.Text.Length));
                    }
                };
                bool ok = tiger.Login();
                Assert.Equal(new[] { "fel:refused, password 0", "hemligt:accepted" }, tries);
                Assert.True(ok);
                Assert.Equal("Anna", tiger.AdministratorName);
            });
        }

        /// <summary>The bureau's person choice (TTigerConnection.SelectPerson): the row the user selects is the one returned.</summary>
        [Fact]
        public void BureauPersonChoice_GivesTheSelectedRow()
        {
            Connected(new Server(), () =>
            {
                var list = new tiPersonLightListUnit.TtiPersonLightList();
                foreach (var name in new[] { "Anna", "Bo", "Ny" }) list.Add(new tiPersonLightListUnit.TtiPersonLight { Name = name, Ssn = "19700101-0000" });
                TCustomForm.ShowModalHook = f => { var d = (TiShowPersonsFormUnit.TTiPersonForm)f; d.PersonListBox.ItemIndex = 1; d.PersonListBox.Click(); d.SelectButton.Click(); };
                Assert.Equal(1, tiTigerConnectionUnit.Units.tiTigerConnectionUnit.Tiger.SelectPerson("19700101-0000", "Bo", list));
            });
        }
    }
}
