/*
 * Lets the user edit a list of attachment file paths in a modal dialog. ShowForm copies the
 * caller's list into the list box and copies the edited list back only when the dialog closes with
 * OK, so Cancel leaves the caller's list untouched.
 */
using System;
using Borland.Delphi;
using Borland.Vcl;
namespace AttachFilesFormUnit
{
	[TUnitName("AttachFilesFormUnit")]
	public partial class TAttachFilesForm : TForm
	{
		public TListBox FilesListBox;
		public TButton OkButton;
		public TButton AddFileButton;
		public TButton DeleteButton;
		public TButton CancelButton;
		public TButton HelpButton;
		public TOpenDialog OpenDialog;

		public void AddFileButtonClick(object Sender)
		{
			// Browsing starts in the folder holding the running executable, and every file picked
			// is appended, so the same path can be added twice.
			OpenDialog.InitialDir = Borland.Vcl.Units.SysUtils.ExtractFilePath(Borland.Vcl.Units.Forms.Application.ExeName);
			if (OpenDialog.Execute())
			{
				for (int Index = 0; Index <= OpenDialog.Files.Count - 1; Index++)
				{
					FilesListBox.Items.Add(OpenDialog.Files[Index]);
				}
			}
		}
		public void DeleteButtonClick(object Sender)
		{
			// ItemIndex is -1 when nothing is selected, and the button then does nothing.
			if (FilesListBox.ItemIndex >= 0)
			{
				FilesListBox.Items.Delete(FilesListBox.ItemIndex);
			}
		}

		public static void ShowForm(TStringList FileList)
		{
			TAttachFilesForm AttachFilesForm = new TAttachFilesForm(null);
			try
			{
				AttachFilesForm.FilesListBox.Items.Assign(FileList);
				if (AttachFilesForm.ShowModal() == Borland.Vcl.Units.Controls.mrOk)
				{
					FileList.Assign(AttachFilesForm.FilesListBox.Items);
				}
			}
			finally
			{
				// Freed in finally so the form is released even if ShowModal raises.
				AttachFilesForm.Free();
			}
		}

		public TAttachFilesForm(System.ComponentModel.Component AOwner)
			: base(AOwner)
		{
		}
	}
}
