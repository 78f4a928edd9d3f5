using System.IO;
using Microsoft.Win32;
using AttachedFileExtenderUnit;
using MvModelUnit;
using MvUtilsUnit;
using NavigationViewInterface;
using WeltaTix.Classes;
using WeltaTix.Dialogs.ChangeExtFileFyDlg;
using WeltaTix.ViewModel;

namespace WeltaTix.Commands
{
    /// <summary>
    /// The info panel's attachment commands that no file of the repository holds: each acts on the
    /// active navigation item's attachments (the list the panel shows) and puts its change in the list.
    /// </summary>
    public abstract class ExtFileListCommand : ExtFileBaseCommand
    {
        protected ExtFileListCommand(InfoViewModel model) : base(model) { }

        protected static TAttachedFilesExtender Extender()
        {
            return TMvUtil.GetOrCreateAttachedFilesExtender(TNavigationViewServices.NavigationView.ActiveItem);
        }

        /// <summary>Files the user picks in the open-file dialog (none on cancel).</summary>
        protected static string[] PickFiles()
        {
            var dialog = new OpenFileDialog { Multiselect = true, CheckFileExists = true };
            return dialog.ShowDialog() == true ? dialog.FileNames : new string[0];
        }

        /// <summary>Adds each picked file with add(extender, file, name) and shows the new entries.</summary>
        protected void AddPicked(System.Action<TAttachedFilesExtender, string, string> add)
        {
            foreach (string fileName in PickFiles())
            {
                TAttachedFilesExtender ext = Extender();
                add(ext, fileName, Path.GetFileName(fileName));
                Model.AttachedFiles.Add(new AttachedFile(ext[ext.Count - 1]));
            }
        }

        protected bool SelectedIsFile()
        {
            var file = Model.SelectedAttachedFile?._AttachedFile;
            return file != null && (file.IsExternalFile() || file.IsExternalFileReference());
        }
    }

    /// <summary>Copies files into the archive (as the panel does with a file dropped on it to be added).</summary>
    public class CopyExtFileIntoArchiveCommand : ExtFileListCommand
    {
        public CopyExtFileIntoArchiveCommand(InfoViewModel model) : base(model) { }
        public override void Execute(object parameter) { AddPicked((ext, file, name) => ext.AddFile(file, name, true)); }
    }

    /// <summary>Adds references to files kept outside the archive (as a dropped file to be referenced).</summary>
    public class AddRefOfExtFileIntoArchiveCommand : ExtFileListCommand
    {
        public AddRefOfExtFileIntoArchiveCommand(InfoViewModel model) : base(model) { }
        public override void Execute(object parameter) { AddPicked((ext, file, name) => ext.AddFileReference(file, name, -1)); }
    }

    /// <summary>Renames the selected attachment (its description), asked in an input box; cancel or an
    /// unchanged text changes nothing.</summary>
    public class ChangeExtFileDescriptionCommand : ExtFileListCommand
    {
        public ChangeExtFileDescriptionCommand(InfoViewModel model) : base(model) { }

        public override void Execute(object parameter)
        {
            AttachedFile file = Model.SelectedAttachedFile;
            if (file == null) return;
            string text = Microsoft.VisualBasic.Interaction.InputBox(Properties.Resources.InfoView_Popup_ChangeDescription ?? "", "", file.Description);
            if (text != "" && text != file.Description)
                file.Description = text;
        }

        public override bool CanExecute(object parameter) { return base.CanExecute(parameter) && Model.SelectedAttachedFile != null; }
    }

    /// <summary>Turns the selected archived file into a reference to the file it came from (kept outside
    /// the archive): the reference is added under the same description and the archived entry removed.</summary>
    public class ChangeExtFileConnectionToRefCommand : ExtFileListCommand
    {
        public ChangeExtFileConnectionToRefCommand(InfoViewModel model) : base(model) { }

        public override void Execute(object parameter)
        {
            AttachedFile file = Model.SelectedAttachedFile;
            if (file == null || !file._AttachedFile.IsExternalFile() || !System.IO.File.Exists(file._AttachedFile.FilePath)) return;
            TAttachedFilesExtender ext = Extender();
            int index = ext.IndexOf(file._AttachedFile);
            if (index < 0) return;
            ext.AddFileReference(file._AttachedFile.FilePath, file.Description, -1);
            Model.AttachedFiles.Add(new AttachedFile(ext[ext.Count - 1]));
            Model.AttachedFiles.Remove(file);
            ext.Delete(index);
        }

        public override bool CanExecute(object parameter) { return base.CanExecute(parameter) && Model.SelectedAttachedFile != null && Model.SelectedAttachedFile._AttachedFile.IsExternalFile(); }
    }

    /// <summary>Moves the selected archived file to another financial year, chosen in the year dialog.</summary>
    public class ChangeFYearExtFileCommand : ExtFileListCommand
    {
        public ChangeFYearExtFileCommand(InfoViewModel model) : base(model) { }

        public override void Execute(object parameter)
        {
            if (!SelectedIsFile()) return;
            var document = Model.SelectedAttachedFile._AttachedFile.GetExternalDocument();
            int year;
            if (document != null && ChangeExtFileFyDlg.Execute(App.auditApp.ActiveStorageUnit, TAttachedFile.GetExternalDocumentYear(document), out year))
                TAttachedFile.SetExternalDocumentYear(document, year);
        }

        public override bool CanExecute(object parameter) { return base.CanExecute(parameter) && SelectedIsFile(); }
    }
}
