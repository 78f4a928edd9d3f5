using System.IO;
using Borland.Vcl;
using GetStaffForSigningFormUnit;
using MvAssignmentEntryUnit;
using SharedFileListFormUnit;
using StorageTypes;
using Xunit;

namespace Tests
{
    /// <summary>001 multi-user and signing: the staff who sign (TSigningStaffForm), the shared copies of a file to merge (TSharedFileListForm).</summary>
    [Collection("Licence")]
    public class Multiuser001Tests
    {
        /// <summary>A file whose assignment entry lists Anna Berg and Erik Ek (the grid as the assignment entry builds it).</summary>
        static AuditStorageUnit.TAuditStorageUnit FileWithStaff()
        {
            var s = Audit001.NewFile();
            var entry = MvUtilsUnit.TMvUtil.GetGroupModel(s, "/root/years[1]/", "fundamentaldata", true).AddModel(new MvModelUnit.TMd("AssignmentEntry"), true);
            var grid = (MvModelUnit.TGridMd)entry.AddModel(TMvAssignmentEntryModel.AssignmentGridModelFactory(entry, "assignmentstaff-model-endless"), true);
            foreach (var (first, last) in new[] { ("Anna", "Berg"), ("Erik", "Ek") })
            {
                grid.AddRow();
                MvUtilsUnit.TMvUtil.SetGridCell(grid, "first-name-edit", grid.RowCount(), first);
                MvUtilsUnit.TMvUtil.SetGridCell(grid, "surname-edit", grid.RowCount(), last);
            }
            return s;
        }

        /// <summary>The user ticks Erik Ek in the signing dialog and presses a button (OK: OkButton, Cancel: Button2).</summary>
        static bool Sign(AuditStorageUnit.TAuditStorageUnit s, string button, out ISignerList signers)
        {
            TCustomForm.ShowModalHook = f => { var d = (TSigningStaffForm)f; d.SignerCheckListBox.set_Checked(1, true); ((TButton)typeof(TSigningStaffForm).GetField(button).GetValue(d)).Click(); };
            try { return TSigningStaffForm.ShowDlg(TSigningStaffForm.lg.bsi, s, out signers); }
            finally { TCustomForm.ShowModalHook = null; }
        }

        [Fact]
        public void StaffCheckedInTheDialogSign()
        {
            ISignerList signers;
            Assert.True(Sign(FileWithStaff(), "OkButton", out signers));
            Assert.Equal(1, signers.Count);
            Assert.Equal("Erik", signers[0].FirstName);
            Assert.Equal("Ek", signers[0].LastName);
        }

        [Fact]
        public void CancelledDialogGivesNoSigners()
        {
            ISignerList signers;
            Assert.False(Sign(FileWithStaff(), "Button2", out signers));
            Assert.Equal(0, signers.Count);
        }

        static void Shared(string file, string guid)
        {
            var writers = new TInterfaceList();
            var meta = new TStorageMetaData();
            meta["shareguid"] = guid;
            StorageManagerUnit.TStorageManager.SaveFile(writers, meta, file, null, null);
        }

        [Fact]
        public void MergeListOffersTheOtherCopiesOfTheSameShare()
        {
            var s = Audit001.NewFile();
            string dir = Path.GetDirectoryName(Audit001.Temp("x"));
            s.FileName = Path.Combine(dir, "Kund.wka");
            s.AccessManager.OriginalFileName = "Kund.wka";
            s.AccessManager.ShareGuid = "{share-1}";
            Shared(s.FileName, "{share-1}");
            Shared(Path.Combine(dir, "Kund-Anna.wka"), "{share-1}");
            Shared(Path.Combine(dir, "Kund-Erik.wka"), "{share-2}");
            Shared(Path.Combine(dir, "Annan.wka"), "{share-1}");
            string[] offered = null;
            TCustomForm.ShowModalHook = f => { var d = (TSharedFileListForm)f; offered = new[] { d.CheckListBox.Items.Count.ToString(), d.CheckListBox.Items[0] }; d.OkButton.Click(); };
            TSharedFormResObj res;
            try { res = TSharedFileListForm.ShowDlg(TSharedFileListForm.wv.cdt, s); }
            finally { TCustomForm.ShowModalHook = null; }
            Assert.Equal(new[] { "1", "Kund-Anna.wka" }, offered);
            Assert.Equal(Path.Combine(dir, "Kund-Anna.wka"), res.FileList[0]);
        }

        /// <summary>073's CatalogueCommand: the file list shows the save folder's audit files; Print does nothing with no file chosen,
        /// with one chosen it previews the list (each file's description, name and date under the headings), which the user prints;
        /// the user presses Open, and the program reads the chosen file (TAuditApp.ReadAll with the list's folder and name).</summary>
        [Fact]
        public void FileListShowsTheSaveFoldersAuditFiles_WithoutCheckOutInThisBuild_AndOpensTheOneChosen()
        {
            string dir = Path.GetDirectoryName(Audit001.Temp("x"));
            foreach (var name in new[] { "Annan", "Kund" }) // two audit files as the program writes them: its automatic backup (the demo may not save)
            {
                var file = Audit001.NewAppFile();
                CompDataUnit.TCompData.SetFirmName(file, name + " AB");
                typeof(AuditAppUnit.TAuditApp).GetMethod("AutoWrite", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(Audit001.App, null);
                File.Move(AuditAppUnit.TAuditApp.GetAutoStoreFilePathMask(file.StorageUnit.Id, false), Path.Combine(dir, name + ".wka")); // taken away: no backup is left for the next start
            }
            File.WriteAllText(Path.Combine(dir, "Kund.txt"), "");
            OptionsUnit.TOptions.GetInstance().SetSavePath(dir);
            bool checkOutShown = true; int listed = -1, previewed = 0;
            DelphiUnityUnit.TDelphiUnity.GetInstance().RegisterType(typeof(IImageBuilderUnit.IImageBuilder), typeof(PrintJobs001Tests.PlainImages)); // 073's is WPF
            TCustomForm.ShowModalHook = f =>
            {
                if (f is ReportPreviewFormUnit.TPreviewForm p) { previewed++; p.AllPagesItemClick(null); return; } // the preview's "print all"
                var d = (FileListFormUnit.TFileListForm)f;
                listed = d.ListView.Items.Count; checkOutShown = d.HandleCheckOutBitBtn.Visible;
                d.PrintButton.Click(); // no file chosen: nothing
                for (int i = 0; i < listed; i++) if (d.ListView.Items[i].SubItems[0] == "Annan.wka") d.ListView.Items[i].Selected = true;
                d.PrintButton.Click();
                d.OpenFileButton.Click();
            };
            string path = null, chosen = null, printed;
            try { printed = Audit001.Printed(() => Assert.True(FileListFormUnit.TFileListForm.ExecuteDlg(out path, out chosen))); }
            finally { TCustomForm.ShowModalHook = null; }
            Assert.Equal(1, previewed);
            foreach (var text in new[] { "Bibliotek", "Företagsnamn/Beskrivning", "Filnamn", "Datum", "Annan AB", "Annan.wka", "Kund AB", "Kund.wka", Borland.Vcl.Units.SysUtils.DateToStr(Borland.Vcl.Units.SysUtils.Date()) })
                Assert.Contains(text, printed);
            Assert.Equal(2, listed);
            Assert.Equal("Annan.wka", chosen);
            Assert.False(checkOutShown); // simple check-out is a module this build never turns on (TDebugModules)
            Assert.NotNull(Audit001.App.ReadAll(chosen, path, "")); // as CatalogueCommand
            Assert.Equal("Annan AB", CompDataUnit.TCompData.GetFirmName(Audit001.App.ActiveStorageUnit)); // not the file open before (Kund AB)
        }

        [Fact]
        public void DescriptionChangedInTheFileList_IsInTheFileWhenReadAgain()
        {
            Audit001.NewFile();
            string dir = Path.GetDirectoryName(Audit001.Temp("x"));
            Shared(Path.Combine(dir, "Kund.wka"), "");
            OptionsUnit.TOptions.GetInstance().SetSavePath(dir);
            TCustomForm.ShowModalHook = f =>
            {
                if (f is UiInput.TInputDlg input) { input.InputEdit.Text = "Kund AB 2024"; input.OKButton.Click(); return; }
                var d = (FileListFormUnit.TFileListForm)f;
                d.ListView.Items[0].Selected = true;
                d.ChangeDescriptionButton.Click(); // the list's "change text"
            };
            string path, name;
            try { FileListFormUnit.TFileListForm.ExecuteDlg(out path, out name); }
            finally { TCustomForm.ShowModalHook = null; }
            var meta = new TStorageMetaData();
            StorageManagerUnit.TStorageManager.GetFileMetaData(Path.Combine(dir, "Kund.wka"), meta, null);
            Assert.Equal("Kund AB 2024", meta.Description);
        }
    }
}
