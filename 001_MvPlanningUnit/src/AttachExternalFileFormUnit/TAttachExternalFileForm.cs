/*
 * Lets the user confirm attaching an external file. ShowDlg first rejects the path when a file
 * with the same name is already attached to the active storage unit, then when no file exists at
 * the path, and shows a message for each. Only if both checks pass is the form created, prefilled
 * and shown modally. An OK close copies the description and both check boxes back to the caller.
 * While the dialog is open, AsLinkCheckBoxClick keeps the two check boxes consistent.
 */
namespace AttachExternalFileFormUnit
{
	using System.Runtime.InteropServices;

	using Borland.Delphi;
	using Borland.Vcl;

	using HelpSystemUnit;
	using AttachedFileExtenderUnit;
	[Borland.Delphi.TUnitName("AttachExternalFileFormUnit")]
	public class TAttachExternalFileForm : TForm
	{
		public TLabel OriginalFileNameLabel;
		public TEdit OriginalFileNameEdit;
		public TLabel DescriptionLabel;
		public TEdit DescriptionEdit;
		public TCheckBox AsLinkCheckBox;
		public TButton OkButton;
		public TButton CancelButton;
		public TButton HelpButton;
		public TBevel Bevel1;
		public TCheckBox YearIndependent_CheckBox;

		public void HelpButtonClick(object Sender)
		{
			THelpSystem.ShowHelp("AttachExternalFile_DLG");
		}

		public void FormKeyDown(object Sender, ref ushort Key, TShiftState Shift)
		{
			// Only key code 112 with no shift keys held opens help.
			if (((Key == 112) && (Shift == 0)))
				HelpButtonClick(Sender);
		}

		public void AsLinkCheckBoxClick(object Sender)
		{
			// Linking and year independence exclude each other: ticking AsLink disables and clears
			// the year box, and unticking it only re-enables the box.
			YearIndependent_CheckBox.Enabled = (!(Sender as TCheckBox).@Checked);
			if ((Sender as TCheckBox).@Checked)
				YearIndependent_CheckBox.@Checked = false;
		}

		public static bool ShowDlg([In]string FilePath, ref string Description, ref bool AsLink, ref bool YearIndep)
		{
			bool result;
			TAttachExternalFileForm AttachExternalFileForm;
			bool IsOk;

			// Check that the external file is not already attached!
			result = false;
			IsOk = false;
			// The duplicate test compares only the file name, so C:\a\x.doc and D:\b\x.doc count
			// as the same attachment.
			if ((AttachedFileExtenderUnit.TAttachedFile.FindExtDocFromOriginalName(Borland.Vcl.Units.SysUtils.ExtractFileName(FilePath),
				AuditAppUnit.Units.AuditAppUnit.AuditApp.ActiveStorageUnit) == null))
				IsOk = true;
			if (!IsOk)
			{
				AuditMessageDlg.Units.AuditMessageDlg.AuMessageDlg
					(AuditAppRes.Properties.Resources.AttachExternalFileForm_ExternalFileDuplicateQustion, TMsgDlgType.mtConfirmation, new TMsgDlgBtn[1] {TMsgDlgBtn.mbOK},
					0);
			}
			// Check that the file is not a folder
			if (IsOk)
			{
				IsOk = Borland.Vcl.Units.SysUtils.FileExists(FilePath);
				if (!IsOk)
				{
					AuditMessageDlg.Units.AuditMessageDlg.AuMessageDlg
						(AuditAppRes.Properties.Resources.AttachExternalFileForm_ExternalFileIsFolder, TMsgDlgType.mtConfirmation, new TMsgDlgBtn[1] {TMsgDlgBtn.mbOK},
						0);
				}
			}

			// When either check fails, false is returned and Description, AsLink and YearIndep are
			// left unchanged.
			if (IsOk)
			{
				AttachExternalFileForm = new TAttachExternalFileForm(null);
				try
				{
					AttachExternalFileForm.OriginalFileNameEdit.Text = FilePath;
					// The description defaults to the bare file name, for example report.pdf for a
					// full path ending in report.pdf.
					AttachExternalFileForm.DescriptionEdit.Text = Borland.Vcl.Units.SysUtils.ExtractFileName(FilePath);
					if (AttachExternalFileForm.ShowModal() == Borland.Vcl.Units.Controls.mrOk)
					{
						Description = AttachExternalFileForm.DescriptionEdit.Text;
						AsLink = AttachExternalFileForm.AsLinkCheckBox.@Checked;
						// YearIndep follows the checkbox state, so a ticked box
						// yields true.
						YearIndep = AttachExternalFileForm.YearIndependent_CheckBox.@Checked;
						result = true;
					}
				}
				finally
				{
					// The form is freed whether or not ShowModal throws, since it has no owner.
					AttachExternalFileForm.Free();
				}
			}
			return result;
		}

		static TAttachExternalFileForm()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::AttachExternalFileFormUnit.Units.AttachExternalFileFormUnit).TypeHandle);
		}

		public TAttachExternalFileForm(System.ComponentModel.Component AOwner)
			: base(AOwner)
		{
		}

		[Borland.Delphi.TIdentifier("CreateNew")]
		public TAttachExternalFileForm(System.ComponentModel.Component AOwner, [System.Runtime.InteropServices.DefaultParameterValue(0)]int Dummy, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.DefaultParameterValue((TCustomForm.__n0be0df517a220723ab663310)0)]TCustomForm.__n0be0df517a220723ab663310 CreateNewMarker)
			: base(AOwner, Dummy, CreateNewMarker)
		{
		}
	} // class TAttachExternalFileForm
}//namespace
