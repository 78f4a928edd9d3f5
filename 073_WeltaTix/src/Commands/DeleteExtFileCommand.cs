/*
 * Removes the attached file selected in the info view model from the active navigation item's
 * attachment list. For an external file reference it can also delete the underlying document. For
 * a reference the user answers Yes (unlink and delete the file), No (unlink only) or Cancel, while
 * plain attachments skip the dialog. CanExecute adds a check for a selection to the base class
 * rules.
 */
using System;
using System.IO;
using System.Windows;
using AttachedFileExtenderUnit;
using AuditBasicUnit;
using AuditStorageUnit;
using MvModelUnit;
using MvUtilsUnit;
using WeltaTix.Dialogs.AuditDocumentListDlg;
using WeltaTix.Properties;
using WeltaTix.ViewModel;

namespace WeltaTix.Commands
{
  public class DeleteExtFileCommand : ExtFileBaseCommand
  {
    public DeleteExtFileCommand(InfoViewModel model) : base(model)
    {
    }

    public override void Execute(object parameter)
    {
      if (Model.SelectedAttachedFile == null)
        return;

      TAuditStorageUnit subject = App.auditApp.ActiveStorageUnit;

      // The question text depends on whether the storage unit's file is shared. Only the dialog
      // for external references shows it.
      string confirmMsg = subject.AccessManager.FileShared()
        ? Resources.InfoView_DeleteLinkQuestionFileSharde
        : Resources.InfoView_DeleteLinkQuestionNew;

      TAttachedFilesExtender ext = TMvUtil.GetAttachedFilesExtender(NavigationViewInterface.TNavigationViewServices.NavigationView.ActiveItem);

      bool externalFilereference = Model.SelectedAttachedFile._AttachedFile.IsExternalFileReference();
      MessageBoxResult msgResult;
      if (externalFilereference)
      {
        msgResult = MessageBox.Show(confirmMsg,
          Resources.InfoView_DeleteLinkQuestion_Caption,
          MessageBoxButton.YesNoCancel);
      }
      else
      {
        // Plain attachments count as confirmed, so the check below never cancels them.
        msgResult = MessageBoxResult.Yes;
      }

      // Returns on Cancel for a reference. For a plain attachment the Yes set above means this
      // branch is never taken.
      if (externalFilereference && msgResult == MessageBoxResult.Cancel ||
          !externalFilereference && msgResult != MessageBoxResult.Yes)
        return;

      // Taken here because the file deletion at the end needs it after the item has been removed
      // from the lists.
      string filePath = Model.SelectedAttachedFile._AttachedFile.FilePath;

      int index = ext.IndexOf(Model.SelectedAttachedFile._AttachedFile);
      // If the extender does not hold the file (index -1), neither list changes, yet a Yes on a
      // reference still reaches the file deletion below.
      if (index >= 0)
      {
        Model.AttachedFiles.Remove(Model.SelectedAttachedFile);
        ext.Delete(index);
      }


      // Only Yes deletes the document, while No keeps it and only unlinks. The deletion passes
      // just the file name (fi.Name) together with the active storage unit and its tree model.
      if (externalFilereference && msgResult == MessageBoxResult.Yes)
      {
        FileInfo fi = new FileInfo(filePath);
        AuditDocumentListDlg.DeleteFile(App.auditApp.ActiveStorageUnit, App.auditApp.ActiveStorageUnit.GetTreeModel(true), fi.Name);
      }
    }

    public override bool CanExecute(object parameter)
    {
      return base.CanExecute(parameter) && Model.SelectedAttachedFile != null;
    }
  }
}
