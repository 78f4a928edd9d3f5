/*
 * Shows a modal progress dialog that runs a caller-supplied validation callback on each
 * TImportFileInfoItem in a list, storing each result in the item's FileImportStatus. ShowDlg hands
 * the sender, callback and list to a new form, shows it and frees it. ValidateFiles closes the
 * form when the last file is done.
 */
namespace ValidateFilesFormUnit {
    using System.ComponentModel;
    using FileImportManagerUnit;
    using FileImportTypesUnit;
    using Borland.Delphi;
    using System;
    using Borland.Vcl;

    [TUnitName("ValidateFilesFormUnit")]
    public partial class TValidateFilesForm : TForm {
      public TProgressBar ProgressBar;
      public TLabel Label2;
      public TLabel FileLabel;
      internal TObjectList FFileInfoList;
      
      public TValidateFilesForm(System.ComponentModel.Component AOwner) : base(AOwner) {
      }
      
      public void FormShow(object Sender) {
        // PostMessage only queues the message, so whatever it triggers runs from the message loop
        // after FormShow returns.
        Borland.Vcl.Units.Windows.PostMessage(this.Handle, 273, new IntPtr(40960), IntPtr.Zero);
      }
      
      internal void ValidateFiles() {
        this.ProgressBar.Max = this.FFileInfoList.Count;
        int first = 0;
        {
          TImportFileInfoItem item;
          int last = this.FFileInfoList.Count - 1;
          int index = first;
          if (last >= index) {
            last += 1;
            do {
              item = (TImportFileInfoItem)(this.FFileInfoList[index]);
              this.FileLabel.Caption = item.FileName;
              this.ProgressBar.StepIt();
              // Lets the label and bar repaint before the callback, which may block.
              Borland.Vcl.Units.Forms.Application.ProcessMessages();
              item.FileImportStatus = this.FValidateFileEvent.Invoke(this.FSender, item.FileName, item);
              index++;
            } while (index != last);
          }
        }
        this.Close();
      }
      
      [TMethod(4)]
      public static void ShowDlg(TValidateFilesForm.MetaClass Self, TFileImportManager aSender, TValidateFileEvent aValidateFileEvent, TObjectList aFileInfoList) {
        TValidateFilesForm ValidateFilesForm = new TValidateFilesForm(null);
        try {
          ValidateFilesForm.FSender = aSender;
          ValidateFilesForm.FValidateFileEvent = aValidateFileEvent;
          // The caller's list itself is stored, so the results are written into the caller's
          // items.
          ValidateFilesForm.FFileInfoList = aFileInfoList;
          ValidateFilesForm.ShowModal();
        } finally {
          ValidateFilesForm.Free();
        }
      }
    }
}
