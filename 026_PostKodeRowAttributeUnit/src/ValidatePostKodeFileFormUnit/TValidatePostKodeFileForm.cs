/*
 * Modal dialog asking what to do about a file path that no longer exists: keep the reference,
 * point to another folder, or remove it. ShowDlg creates the form, fills its captions from the
 * path, shows it, and maps the checked radio button to a result, frees the form, and on a new
 * folder rewrites the path through its ref parameter.
 */
using System.ComponentModel;
using Borland.Delphi;
using Borland.Vcl;
using Borland.Vcl.Units;

namespace ValidatePostKodeFileFormUnit
{
  [TUnitName("ValidatePostKodeFileFormUnit")]
  public partial class TValidatePostKodeFileForm : TForm
  {
    public TLabel HeaderLabel;
    public TRadioButton FolderRadioButton;
    public TRadioButton RemoveRadioButton;
    public TEdit FolderEdit;
    public TRadioButton KeepRadioButton;
    public TButton OkButton;
    public TButton CancelButton;
    public TSpeedButton FolderSpeedButton;
    public TOpenDialog OpenDialog;

    public TValidatePostKodeFileForm(Component AOwner) : base(AOwner)
    {
    }

    public void FolderSpeedButtonClick(object Sender)
    {
      if (OpenDialog.Execute())
      {
        // Only the folder of the picked file is kept.
        FolderEdit.Text = SysUtils.ExtractFilePath(OpenDialog.FileName);
      }
    }
    internal void Init(string FileName)
    {
      // The captions are format strings whose placeholders receive the file name, then the folder;
      // formatting overwrites them, so Init fits one call per form.
      HeaderLabel.Caption = SysUtils.Format(HeaderLabel.Caption, new object[] { SysUtils.ExtractFileName(FileName), SysUtils.ExtractFilePath(FileName) });
      FolderRadioButton.Caption = SysUtils.Format(FolderRadioButton.Caption, new object[] { SysUtils.ExtractFileName(FileName) });
      FolderEdit.Text = SysUtils.ExtractFilePath(FileName);
      OpenDialog.FileName = SysUtils.ExtractFileName(FileName);
      OpenDialog.InitialDir = SysUtils.ExtractFilePath(FileName);
    }
    public static TValidatePostKodeFileFormResults ShowDlg(a Self, ref string FileName)
    {
      // Cancel, or OK with no radio button checked, leaves this keep result.
      var Result = TValidatePostKodeFileFormResults.vpkffrKeepReference;

      TValidatePostKodeFileForm DialogObj = new TValidatePostKodeFileForm(null);
      try
      {
        DialogObj.Init(FileName);
        if (DialogObj.ShowModal() == Controls.mrOk)
        {
          if (DialogObj.KeepRadioButton.Checked)
            Result = TValidatePostKodeFileFormResults.vpkffrKeepReference;
          else if (DialogObj.FolderRadioButton.Checked)
          {
            Result = TValidatePostKodeFileFormResults.vpkffrNewPath;
            // ExtractFilePath keeps the trailing separator, so "D:\New\" + "pk.txt" gives
            // "D:\New\pk.txt"; typed text without one joins directly.
            FileName = DialogObj.FolderEdit.Text + SysUtils.ExtractFileName(FileName);
          }
          else if (DialogObj.RemoveRadioButton.Checked)
            Result = TValidatePostKodeFileFormResults.vpkffrRemoveReference;
        }
      }
      finally
      {
        // The form is freed in finally even if Init or ShowModal throws.
        DialogObj.Free();
      }

      return Result;
    }
  } // TValidatePostKodeFileForm
} // ValidatePostKodeFileFormUnit
