/*
 * Lets the user save a copy of the selected attachment to a place of their choice outside the
 * archive. This works only if the attachment is an external file or an external file reference. A
 * save dialog picks the target, the command asks its own overwrite question, and the copy is taken
 * from the temp file of the attachment's external document.
 */
using System.IO;
using Microsoft.Win32;
using CYVEVIAMessagesUnit;
using WeltaTix.ViewModel;

namespace WeltaTix.Commands
{
  public class SaveExtFileInArchiveToPlaceOutsideArchiveCommand : ExtFileBaseCommand
  {
    public SaveExtFileInArchiveToPlaceOutsideArchiveCommand(InfoViewModel model) : base(model)
    {
    }

     public override void Execute(object parameter)
     {
       if (Model.SelectedAttachedFile == null)
          return;

       if (Model.SelectedAttachedFile._AttachedFile != null && (Model.SelectedAttachedFile._AttachedFile.IsExternalFile() || Model.SelectedAttachedFile._AttachedFile.IsExternalFileReference()))
       {
         SaveFileDialog fileDialog = new SaveFileDialog
         {
           FileName = Path.GetFileName(Model.SelectedAttachedFile._AttachedFile.FilePath),
           InitialDirectory = Path.GetFullPath(Model.SelectedAttachedFile._AttachedFile.FilePath),
           OverwritePrompt = false,
           CreatePrompt = false
         };

         // ShowDialog returns bool?, and .Value is false on Cancel, so nothing is copied then.
         if (fileDialog.ShowDialog().Value)
         {
           // Copies when the target does not exist or the user answers Yes. Overwrite is true
           // because the user has already agreed at this point.
           if (File.Exists(fileDialog.FileName) == false || TMEPMessages.AskMsg(229, $"Filen \"{fileDialog.FileName}\" finns redan. Vill du ersätta den befintliga filen?") == TAskMsgResult.mrYes)
             File.Copy(Model.SelectedAttachedFile._AttachedFile.GetExternalDocument().TempFile, fileDialog.FileName, true);
         }
       }
     }   
    
    public override bool CanExecute(object parameter)
    {
      return base.CanExecute(parameter) && Model.SelectedAttachedFile != null;
    }
  }
}
