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

        static bool Sign(AuditStorageUnit.TAuditStorageUnit s, TModalResult answer, out ISignerList signers)
        {
            TCustomForm.ShowModalHook = f => { var d = (TSigningStaffForm)f; d.SignerCheckListBox.set_Checked(1, true); d.ModalResult = answer; };
            try { return TSigningStaffForm.ShowDlg(TSigningStaffForm.lg.bsi, s, out signers); }
            finally { TCustomForm.ShowModalHook = null; }
        }

        [Fact]
        public void StaffCheckedInTheDialogSign()
        {
            ISignerList signers;
            Assert.True(Sign(FileWithStaff(), TModalResult.mrOk, out signers));
            Assert.Equal(1, signers.Count);
            Assert.Equal("Erik", signers[0].FirstName);
            Assert.Equal("Ek", signers[0].LastName);
        }

        [Fact]
        public void CancelledDialogGivesNoSigners()
        {
            ISignerList signers;
            Assert.False(Sign(FileWithStaff(), TModalResult.mrCancel, out signers));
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
            TCustomForm.ShowModalHook = f => { var d = (TSharedFileListForm)f; offered = new[] { d.CheckListBox.Items.Count.ToString(), d.CheckListBox.Items[0] }; d.OkButtonClick(null); d.ModalResult = TModalResult.mrOk; };
            TSharedFormResObj res;
            try { res = TSharedFileListForm.ShowDlg(TSharedFileListForm.wv.cdt, s); }
            finally { TCustomForm.ShowModalHook = null; }
            Assert.Equal(new[] { "1", "Kund-Anna.wka" }, offered);
            Assert.Equal(Path.Combine(dir, "Kund-Anna.wka"), res.FileList[0]);
        }

        [Fact]
        public void FileListShowsTheSaveFoldersAuditFiles_WithoutCheckOutInThisBuild()
        {
            Audit001.NewFile();
            string dir = Path.GetDirectoryName(Audit001.Temp("x"));
            Shared(Path.Combine(dir, "Kund.wka"), "");
            File.WriteAllText(Path.Combine(dir, "Kund.txt"), "");
            OptionsUnit.TOptions.GetInstance().SetSavePath(dir);
            bool checkOutShown = true; int listed = -1;
            TCustomForm.ShowModalHook = f => { var d = (FileListFormUnit.TFileListForm)f; listed = d.ListView.Items.Count; checkOutShown = d.HandleCheckOutBitBtn.Visible; d.ListView.ItemIndex = 0; d.ModalResult = TModalResult.mrOk; };
            string path, name;
            try { Assert.True(FileListFormUnit.TFileListForm.ExecuteDlg(out path, out name)); }
            finally { TCustomForm.ShowModalHook = null; }
            Assert.Equal(1, listed);
            Assert.Equal("Kund.wka", name);
            Assert.False(checkOutShown); // simple check-out is a module this build never turns on (TDebugModules)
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
                if (f is UiInput.TInputDlg input) { input.InputEdit.Text = "Kund AB 2024"; input.ModalResult = TModalResult.mrOk; return; }
                var d = (FileListFormUnit.TFileListForm)f;
                d.ListView.ItemIndex = 0;
                d.ChangeDescriptionActionExecute(null); // the list's "change text"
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
