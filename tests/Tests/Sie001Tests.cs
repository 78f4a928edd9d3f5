using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Threading;
using AMUtilitiesUnit;
using Borland.Delphi;
using Borland.Vcl;
using CompDataUnit;
using CYVEVIAMessagesUnit;
using ISieImportControlServiceUnit;
using ServiceProviderUnit;
using SieExportUnit;
using SieImportUnit;
using Xunit;

namespace Tests
{
    /// <summary>001 SIE: the company's balances exported (TSieExport.Export) and a SIE file imported into the audit file (TSieFileReader.Import).</summary>
    [Collection("Licence")]
    public class Sie001Tests
    {
        /// <summary>073's import service with its summary window (WPF, which Mono lacks) played by the test: it keeps what the window would list.</summary>
        internal class Summary : WeltaTix.Modules.Imports.Sie.SieImportControl, ISieImportControlService
        {
            public List<TSieImportError> Shown;
            void ISieImportControlService.ShowImportInfoDlg(BaseAppStorageUnit.TBaseAppStorageUnit a, List<TSieImportError> errors, string f, List<IJournalImportInfo> v) => Shown = errors;
        }

        internal static string SieFile(string orgNo, string name, string f = null, string more = "")
        {
            f = f ?? Audit001.Temp("bok.se");
            File.WriteAllText(f, "#FLAGGA 0\r\n#PROGRAM \"Bokf\" 1.0\r\n#FORMAT PC8\r\n#GEN 20240115\r\n#SIETYP 3\r\n#FNR \"K1\"\r\n" +
                "#KPTYP BAS96\r\n#ORGNR " + orgNo + "\r\n#FNAMN \"" + name + "\"\r\n#RAR 0 20230101 20231231\r\n#KONTO 1930 \"Bank\"\r\n#KONTO 3010 \"Forsaljning\"\r\n" +
                "#IB 0 1930 1000.00\r\n#UB 0 1930 6000.00\r\n#RES 0 3010 -5000.00\r\n" + more, Encoding.GetEncoding(437)); // PC8, as #FORMAT says
            return f;
        }

        /// <summary>The user accepts the import's own dialogs, pressing the button that accepts each: the SIE options' OK (Button1),
        /// the closing-of-books dialog's OK, Ja to reading another file than the one last imported, the reader's chart-of-accounts
        /// check's OK (071), the template guide's Finish with what it proposes.</summary>
        internal static void Accept(TCustomForm f)
        {
            if (f is TemporarySveSieOptionDlgUnit.TTmpSieOptionsForm options) options.Button1.Click();
            else if (f is ClosingAccImpDlgUnit.TClosingAccImportDlg closing) closing.OkButton.Click();
            else if (f is SIEFileDialog.TSIEFileDialogForm other) other.JaButton.Click();
            else if (f is SieChartOfAccountsTypeFormUnit.TSieChartOfAccountsTypeForm chart) chart.OKButton.Click();
            else if (f is TemplateGuideFormUnit.TTemplateGuideForm guide) guide.BtnFinish.Click();
        }

        internal static bool Import(string file, IMEPMessages answers = null)
        {
            TMEPMessages.SetInterface(answers);
            TCustomForm.ShowModalHook = Accept; // the import options are accepted
            try { return TSieFileReader.Import(Audit001.App.ActiveStorageUnit, TSieImportType.sitDefault, file); }
            finally { TCustomForm.ShowModalHook = null; TMEPMessages.SetInterface(null); }
        }

        /// <summary>A file imported as the user accepts its dialogs, its control window's summary kept (073's window is WPF), 073's
        /// control registered again after it.</summary>
        internal static void Imported(string file)
        {
            TServiceProvider.GetInstance().RegisterServices(new Summary());
            try { Assert.True(Import(file)); }
            finally { TServiceProvider.GetInstance().RegisterServices(new WeltaTix.Modules.Imports.Sie.SieImportControl()); }
        }

        static bool ImportAnswering(string file, List<string> shown) => Answering(() => Import(file), shown);

        /// <summary>A job (e.g. an import) run as the user who answers its WinForms message boxes (AuditMessageDlg's...): a timer on
        /// the job's thread closes the open (modal) box and keeps its caption and text (Mono's MessageBoxForm.msgbox_text); a box left
        /// open fails the test after 30 s instead of blocking the run (the job's thread is a background one).</summary>
        internal static T Answering<T>(System.Func<T> job, List<string> shown)
        {
            T result = default(T); System.Exception error = null;
            var t = new Thread(() =>
            {
                var timer = new System.Windows.Forms.Timer { Interval = 200 };
                timer.Tick += (o, e) =>
                {
                    foreach (var f in System.Windows.Forms.Application.OpenForms.Cast<System.Windows.Forms.Form>().ToList())
                        if (f.Modal) { shown.Add(f.Text + ": " + f.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance)?.GetValue(f)); f.Close(); }
                };
                timer.Start();
                try { result = job(); } catch (System.Exception x) { error = x; } finally { timer.Dispose(); }
            }) { IsBackground = true };
            t.Start();
            Assert.True(t.Join(30000), "a message box was left open");
            if (error != null) throw new System.Exception("the job failed", error);
            return result;
        }

        [Fact]
        public void ExportWritesTheCompanyAndItsYearToTheChosenFile()
        {
            var s = Audit001.NewFile();
            TCompData.SetFirmName(s, "Test AB");
            TCompData.SetCompanyIdNo(s, "556677-8899");
            TCompData.SetFinancialYear(s, "2023-01-01", "2023-12-31");
            string file = Audit001.Temp("export.se");
            TCommonDialog.ExecuteHook = d => { ((TOpenDialog)d).FileName = file; return true; };
            try { Assert.True(TSieExport.Export(s)); }
            finally { TCommonDialog.ExecuteHook = null; }
            string text = File.ReadAllText(file, Encoding.ASCII);
            Assert.Contains("#ORGNR\t\t556677-8899", text); // the writer's field separator
            Assert.Contains("Test AB", text);
            Assert.Contains("20231231", text);
        }

        [Fact]
        public void ExportIsDroppedWhenTheFileDialogIsCancelled()
        {
            var s = Audit001.NewFile();
            Assert.False(TSieExport.Export(s));
        }

        [Fact]
        public void ImportFillsTheNewFileWithTheCompanyAndItsClosingBalances()
        {
            var s = Audit001.NewFile();
            var summary = new Summary();
            TServiceProvider.GetInstance().RegisterServices(summary);
            try { Assert.True(Import(SieFile("556677-8899", "Test AB"))); }
            finally { TServiceProvider.GetInstance().RegisterServices(new WeltaTix.Modules.Imports.Sie.SieImportControl()); }
            Assert.Empty(summary.Shown); // the file's balances agree
            Assert.Equal("Test AB", TCompData.GetFirmName(s));
            var am = s.AccountsManager;
            var year = TAMUtilities.GetFinancialYearByDates(new TDateTime(2023, 1, 1), new TDateTime(2023, 12, 31), am);
            Assert.Equal((Currency)6000m, am.GetFinancialYearBalance(am.GetUniqueIdByAccountId("1930"), year.UniqueId).Closing);
            Assert.Equal((Currency)(-5000m), am.GetFinancialYearBalance(am.GetUniqueIdByAccountId("3010"), year.UniqueId).Closing);
        }

        /// <summary>The user in the SIE picker: browses to the folder (the folder dialog's stand-in answers it) and chooses the file listed
        /// at place chosen; the other dialogs are accepted (other fills them first). Gives the list the picker showed.</summary>
        static string[] ImportChosenInPicker(string folder, int chosen, System.Func<bool> import, System.Action<TCustomForm> other = null)
        {
            TServiceProvider.GetInstance().RegisterServices(new Summary());
            string[] listed = null;
            TCustomForm.ShowModalHook = f =>
            {
                if (!(f is SieFileSelectionFormUnit.TSieFileSelectionForm picker)) { other?.Invoke(f); Accept(f); return; }
                System.Environment.SetEnvironmentVariable("WIN32STUB_BROWSEFOLDER", folder);
                picker.BrowseFoldersButtonClick(null);
                listed = Enumerable.Range(0, picker.FileListView.Items.Count).Select(i => picker.FileListView.Items[i].Caption).ToArray();
                picker.FileListView.Items[chosen].Selected = true;
                picker.OKButton.Click();
            };
            try { Assert.True(import()); }
            finally
            {
                TCustomForm.ShowModalHook = null; System.Environment.SetEnvironmentVariable("WIN32STUB_BROWSEFOLDER", null);
                TServiceProvider.GetInstance().RegisterServices(new WeltaTix.Modules.Imports.Sie.SieImportControl());
            }
            return listed;
        }

        /// <summary>No file named (the accounts balances view's "Import SIE", 073's ImportSieCommand): in the picker the user browses to
        /// the folder of their three SIE files, which it lists sorted by company, and chooses one; it is read.</summary>
        [Fact]
        public void ImportWithoutAFileNameReadsTheFileChosenInThePicker()
        {
            var s = Audit001.NewFile();
            string dir = Path.GetDirectoryName(SieFile("556677-8899", "Cesar AB"));
            SieFile("556677-8899", "Adam AB", Path.Combine(dir, "adam.se"));
            SieFile("556677-8899", "Bertil AB", Path.Combine(dir, "bertil.se"));
            Assert.Equal(new[] { "Adam AB", "Bertil AB", "Cesar AB" }, ImportChosenInPicker(dir, 1, () => TSieFileReader.Import(s, TSieImportType.sitDefault, "")));
            Assert.Equal("Bertil AB", TCompData.GetFirmName(s));
        }

        /// <summary>A PC8 file with å, ä, ö in the company and an account name: the picker lists the company as written, the import
        /// takes both names, and the export writes them in PC8 (code page 437), as its #FORMAT line says.</summary>
        [Fact]
        public void SwedishLettersOfAPc8FileAreImportedAndExportedAsWritten()
        {
            var s = Audit001.NewFile();
            string dir = Path.GetDirectoryName(SieFile("556677-8899", "Bygg och Måleri AB", null, "#KONTO 2440 \"Leverantörsskulder Åke Öst\"\r\n#UB 0 2440 -1000.00\r\n"));
            Assert.Equal(new[] { "Bygg och Måleri AB" }, ImportChosenInPicker(dir, 0, () => TSieFileReader.Import(s, TSieImportType.sitDefault, "")));
            Assert.Equal("Bygg och Måleri AB", TCompData.GetFirmName(s));
            Assert.Equal("Leverantörsskulder Åke Öst", s.AccountsManager.GetAccount("2440").GetAccountName());
            string file = Audit001.Temp("export.se");
            TCommonDialog.ExecuteHook = d => { ((TOpenDialog)d).FileName = file; return true; };
            try { Assert.True(TSieExport.Export(s)); }
            finally { TCommonDialog.ExecuteHook = null; }
            string text = File.ReadAllText(file, Encoding.GetEncoding(437));
            Assert.Contains("Bygg och Måleri AB", text);
            Assert.Contains("Leverantörsskulder Åke Öst", text);
        }

        /// <summary>A second file for the year of an earlier import asks 1401 (the year's balances are replaced) before the file is
        /// checked: Avbryt keeps the earlier import (OK clears the year then and there, the first commit's ClearAndNewFinancialYear,
        /// as the README says).</summary>
        [Fact]
        public void ASecondFileForAnImportedYear_RefusedAt1401_KeepsTheEarlierImport()
        {
            var s = Audit001.NewFile();
            Imported(SieFile("556677-8899", "Test AB"));
            var am = s.AccountsManager;
            Currency Bank() => am.GetFinancialYearBalance(am.GetUniqueIdByAccountId("1930"), TAMUtilities.GetFinancialYearByDates(new TDateTime(2023, 1, 1), new TDateTime(2023, 12, 31), am).UniqueId).Closing;
            string second = SieFile("556677-8899", "Test AB", Audit001.Temp("andra.se"));
            var asked = new Answers(); // Avbryt
            Assert.False(Import(second, asked));
            Assert.Equal(new[] { 1401 }, asked.Codes);
            Assert.Equal((Currency)6000m, Bank());
        }

        /// <summary>The closing-of-books import's 00A option (073's ImportClosingTheBooksCommand, ReSrBImp.ImportBokslut), in a file
        /// that recorded another import file: in the closing-of-books dialog the user picks 00A and presses OK, the picker lists the
        /// folder's two closing-of-books files, the chosen KUND.00A is shown beside the recorded one and the user says Ja; it is read as SIE.</summary>
        [Fact]
        public void ClosingOfBooks00AImportsTheFileChosenInThePicker_WhenTheUserSaysJaToReplacingTheLastImport()
        {
            var s = Audit001.NewFile();
            CompDataUnit.TCompData.SetFileImport_FileName(s, Audit001.Temp("FORRA.00A"));
            string dir = Path.GetDirectoryName(SieFile("556677-8899", "Kund AB", Audit001.Temp("KUND.00A")));
            SieFile("111111-2222", "Annat AB", Path.Combine(dir, "ANNAT.01A"));
            string asked = null;
            Assert.Equal(new[] { "Annat AB", "Kund AB" }, ImportChosenInPicker(dir, 1, ReSrBImp.Units.ReSrBImp.ImportBokslut, f =>
            {
                if (f is ClosingAccImpDlgUnit.TClosingAccImportDlg d) d.imp00A_RadioButton.Checked = true;
                if (f is SIEFileDialog.TSIEFileDialogForm j) asked = Path.GetFileName(j.RecentFileLabel2.Caption) + " > " + Path.GetFileName(j.NewFileLabel2.Caption);
            }));
            Assert.Equal("FORRA.00A > KUND.00A", asked);
            Assert.Equal("Kund AB", TCompData.GetFirmName(s));
            var am = s.AccountsManager;
            var year = TAMUtilities.GetFinancialYearByDates(new TDateTime(2023, 1, 1), new TDateTime(2023, 12, 31), am);
            Assert.Equal((Currency)6000m, am.GetFinancialYearBalance(am.GetUniqueIdByAccountId("1930"), year.UniqueId).Closing);
        }

        /// <summary>The closing-of-books import's BKS option: the Bokslut program keeps its save folder under the SingleUser key when
        /// the user's own key holds an empty one; the user picks BKS and presses OK, and the file dialog opens in that folder.</summary>
        [Fact]
        public void ClosingOfBooksBksDialogOpensInTheSingleUserSaveFolder_WhenTheUsersOwnIsEmpty()
        {
            Audit001.NewFile();
            string dir = Path.GetDirectoryName(Audit001.Temp("x")) + "/", own = "Software\\Renbenor Juridik\\Bokslut\\" + CyveviaSystemTypes.TMEPGlobal.GetInstance().UserName + "\\Paths";
            string single = "Software\\Renbenor Juridik\\Bokslut\\SingleUser\\Paths", opened = null;
            using (var k = Microsoft.Win32.Registry.CurrentUser.CreateSubKey(own)) k.SetValue("Save", "");
            using (var k = Microsoft.Win32.Registry.CurrentUser.CreateSubKey(single)) k.SetValue("Save", dir);
            TCustomForm.ShowModalHook = f => { var d = (ClosingAccImpDlgUnit.TClosingAccImportDlg)f; d.impBKS_RadioButton.Checked = true; d.OkButton.Click(); };
            TCommonDialog.ExecuteHook = d => { opened = ((TOpenDialog)d).InitialDir; return false; }; // then cancels the file dialog
            try { Assert.False(ReSrBImp.Units.ReSrBImp.ImportBokslut()); }
            finally
            {
                TCustomForm.ShowModalHook = null; TCommonDialog.ExecuteHook = null;
                Microsoft.Win32.Registry.CurrentUser.DeleteSubKey(own); Microsoft.Win32.Registry.CurrentUser.DeleteSubKey(single);
            }
            Assert.Equal(dir, opened);
        }

        /// <summary>The export's own file (its SIE type given) is read back by the import with the same balances.</summary>
        [Fact]
        public void ExportIsReadBackByTheImportWithTheSameBalances()
        {
            Audit001.NewFile();
            var summary = new Summary();
            TServiceProvider.GetInstance().RegisterServices(summary);
            var shown = new List<string>();
            try
            {
                Assert.True(Import(SieFile("556677-8899", "Test AB")));
                string file = Audit001.Temp("export.se");
                TCommonDialog.ExecuteHook = d => { ((TOpenDialog)d).FileName = file; return true; };
                try { Assert.True(TSieExport.Export(Audit001.App.ActiveStorageUnit)); }
                finally { TCommonDialog.ExecuteHook = null; }
                Audit001.NewFile();
                Assert.True(ImportAnswering(file, shown));
            }
            finally { TServiceProvider.GetInstance().RegisterServices(new WeltaTix.Modules.Imports.Sie.SieImportControl()); }
            Assert.Empty(shown); // no reader's message (an export without its SIE type is refused as critical)
            Assert.Empty(summary.Shown);
            var am = Audit001.App.ActiveStorageUnit.AccountsManager;
            var year = TAMUtilities.GetFinancialYearByDates(new TDateTime(2023, 1, 1), new TDateTime(2023, 12, 31), am);
            Assert.Equal((Currency)1000m, am.GetFinancialYearBalance(am.GetUniqueIdByAccountId("1930"), year.UniqueId).Opening);
            Assert.Equal((Currency)6000m, am.GetFinancialYearBalance(am.GetUniqueIdByAccountId("1930"), year.UniqueId).Closing);
            Assert.Equal((Currency)(-5000m), am.GetFinancialYearBalance(am.GetUniqueIdByAccountId("3010"), year.UniqueId).Closing);
            Assert.Equal("Test AB", TCompData.GetFirmName(Audit001.App.ActiveStorageUnit));
        }

        /// <summary>A SIE 4 file with cost centres: the export writes the imported #DIM, #OBJEKT and each #TRANS row's object list
        /// (020's objects query reads its join by SELECT *, whose repeated columns Jet names Table.Column).</summary>
        [Fact]
        public void ExportOfABookWithCostCentresWritesEachVoucherRowsObjects()
        {
            Audit001.NewFile();
            string objects = "#DIM 1 \"Kostnadsställe\"\r\n#OBJEKT 1 \"10\" \"Butik\"\r\n#OBJEKT 1 \"20\" \"Lager\"\r\n#OBJEKT 1 \"30\" \"Kontor\"\r\n";
            string file = SieFile("556677-8899", "Test AB", null, objects + "#VER A 1 20230115 \"Sale\"\r\n{\r\n#TRANS 1930 {1 \"10\"} 5000.00\r\n" +
                "#TRANS 3010 {1 \"20\"} -3000.00\r\n#TRANS 3010 {1 \"30\"} -2000.00\r\n}\r\n");
            File.WriteAllText(file, File.ReadAllText(file, Encoding.GetEncoding(437)).Replace("#SIETYP 3", "#SIETYP 4"), Encoding.GetEncoding(437));
            Imported(file);
            string export = Audit001.Temp("export.se");
            TCommonDialog.ExecuteHook = d => { ((TOpenDialog)d).FileName = export; return true; };
            try { Assert.True(TSieExport.Export(Audit001.App.ActiveStorageUnit)); }
            finally { TCommonDialog.ExecuteHook = null; }
            string[] Lines(string text, string tag) => text.Split('\n').Select(l => System.Text.RegularExpressions.Regex.Replace(l.Trim(), @"\s+", " ").Replace("\"", ""))
                .Where(l => l.StartsWith(tag)).ToArray();
            string written = File.ReadAllText(export, Encoding.GetEncoding(437));
            Assert.Equal(new[] { "#DIM 1 Kostnadsställe" }, Lines(written, "#DIM")); // quotes only where a name needs them
            Assert.Equal(new[] { "#OBJEKT 1 10 Butik", "#OBJEKT 1 20 Lager", "#OBJEKT 1 30 Kontor" }, Lines(written, "#OBJEKT"));
            Assert.Equal(new[] { "{1 10} 5000", "{1 20} -3000", "{1 30} -2000" },
                Lines(written, "#TRANS").Select(l => System.Text.RegularExpressions.Regex.Match(l, @"\{.*\} \S+").Value));
        }

        /// <summary>073's import-control window for a SIE file whose voucher is off balance, its view model as SieImportControlDlg.ShowDlg
        /// makes it (the window is WPF): its texts come from the shell's resources, and its Print (the preview's "print all") prints the error.</summary>
        [Fact]
        public void ImportControlOfAnOffBalanceVoucherIsBuiltAndPrintsTheError()
        {
            var s = Audit001.NewFile();
            var errors = new List<TSieImportError> { new WeltaTix.Modules.Imports.Sie.JournalEntryNotBalancedError("A1 Sale", 100m, 90m, 10m) };
            var vm = new WeltaTix.Modules.Imports.Sie.SieImportControlViewModel(s, errors, "bok.se", false, TSieImportControlTabIndex.noPreferedTab);
            Assert.Equal(6, vm.Selected); // the off-balance vouchers' tab
            Assert.NotNull(vm.SieFileJournalEntryNotBalancedTestInfo.Header);
            DelphiUnityUnit.TDelphiUnity.GetInstance().RegisterType(typeof(IImageBuilderUnit.IImageBuilder), typeof(PrintJobs001Tests.PlainImages)); // 073's is WPF
            TCustomForm.ShowModalHook = f => ((ReportPreviewFormUnit.TPreviewForm)f).AllPagesItemClick(null);
            try { Assert.Contains("(A1 Sale)", Audit001.Printed(() => vm.PrintCommand.Execute(null))); }
            finally { TCustomForm.ShowModalHook = null; }
        }

        /// <summary>073's account choice for a transaction-analysis question (TAccountsFrame.UpdateAccounts, SelectAccountsDlg.Execute;
        /// the window is WPF, its view model as Execute makes it) opened on the imported file with the question's list "1930,(3010)"
        /// marks 1930 as chosen in the question and 3010 as taken out of it.</summary>
        [Fact]
        public void AccountChoiceMarksTheQuestionsChosenAndTakenOutAccounts()
        {
            var s = Audit001.NewFile();
            Imported(SieFile("556677-8899", "Test AB"));
            var vm = new WeltaTix.Dialogs.SelectAccountsDlg.SelectAccountsViewModel(s.TaQueryManager.StorageUnit, "1930,(3010)"); // the storage unit as TEditAccountsForm.EditFromListButtonClick passes it
            Assert.Equal(new[] { "1930", "3010" }, vm.Accounts.Select(a => a.AccountId));
            Assert.Equal(new[] { WeltaTix.Dialogs.SelectAccountsDlg.SelectState.Selected, WeltaTix.Dialogs.SelectAccountsDlg.SelectState.Removed }, vm.Accounts.Select(a => a.SelectedState).ToArray());
        }

        [Fact]
        public void ImportOfAnotherCompanyStopsWhenTheUserDeclines()
        {
            var s = Audit001.NewFile();
            TCompData.SetFirmName(s, "Annat AB");
            TCompData.SetCompanyIdNo(s, "111111-2222");
            var asked = new Answers();
            Assert.False(Import(SieFile("556677-8899", "Test AB"), asked));
            Assert.Contains(1381, asked.Codes);
            Assert.Equal("Annat AB", TCompData.GetFirmName(s));
        }

        /// <summary>The reader's um00003 (not a SIE file) is critical: shown as an error, then IsAllowedToUse() is false and the import stops.</summary>
        [Fact]
        public void ImportOfAFileThatIsNotSieShowsTheReadersErrorAndStops()
        {
            var s = Audit001.NewFile();
            TCompData.SetFirmName(s, "Annat AB");
            string file = Audit001.Temp("bok.se");
            File.WriteAllText(file, "Not a SIE file\r\n");
            var shown = new List<string>();
            Assert.False(ImportAnswering(file, shown));
            Assert.Equal(new[] { "Fel: " + SieStringsUnit.Units.SieStringsUnit.smcFileIsNotASieFileStr }, shown);
            Assert.Equal("Annat AB", TCompData.GetFirmName(s));
        }

        /// <summary>The reader's um00050 (too long account number) is not critical: shown as a warning, the import goes on.</summary>
        [Fact]
        public void ImportGoesOnAfterTheReadersWarning()
        {
            var s = Audit001.NewFile();
            string file = SieFile("556677-8899", "Test AB");
            File.AppendAllText(file, "#KONTO 19301234567 \"Lang\"\r\n");
            var summary = new Summary();
            TServiceProvider.GetInstance().RegisterServices(summary);
            var shown = new List<string>();
            try { Assert.True(ImportAnswering(file, shown)); }
            finally { TServiceProvider.GetInstance().RegisterServices(new WeltaTix.Modules.Imports.Sie.SieImportControl()); }
            Assert.Equal(new[] { "Varning: " + SieStringsUnit.Units.SieStringsUnit.smcTooLongAccountNumbersExistStr }, shown);
            Assert.Equal("Test AB", TCompData.GetFirmName(s));
        }
    }
}
