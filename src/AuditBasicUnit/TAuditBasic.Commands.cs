// TAuditBasic's members that 073's commands call (Backup, the debug address command), written from their callers.
using System.IO;
using Borland.Vcl;
using SysUtils = Borland.Vcl.Units.SysUtils;

namespace AuditBasicUnit
{
	public partial class TAuditBasic
	{
		/// <summary>Backup: copies every file of a folder (the open file's folder first offered) to another folder,
		/// both chosen in the copy-all dialog with their path histories.</summary>
		public static void CopyAll()
		{
			var StorageUnit = AuditAppUnit.Units.AuditAppUnit.AuditApp.ActiveStorageUnit;
			string FromDir = StorageUnit != null ? SysUtils.ExtractFilePath(StorageUnit.FileName) : "", ToDir = "";
			if (!CopyAllDlgUnit.TCopyAllDlg.DlgCopyAll(ref FromDir, ref ToDir, AuditConstUnit.Units.AuditConstUnit.hlPath, AuditConstUnit.Units.AuditConstUnit.hlPath, "BackupApp"))
				return;
			Directory.CreateDirectory(ToDir);
			foreach (string F in Directory.GetFiles(FromDir, AuditConstUnit.Units.AuditConstUnit.cAllFiles))
				File.Copy(F, Path.Combine(ToDir, Path.GetFileName(F)), true);
		}

		/// <summary>Shows the model address of the focused model-view control (with its view's base address).</summary>
		public static void GetCurrentMvAdressOnControl(AuditStorageUnit.TAuditStorageUnit AuditStorageUnit)
		{
			TWinControl Control = Borland.Vcl.Units.Forms.Screen.ActiveControl;
			string Address = Control == null ? "" : MvModelViewControlsUnit.Units.MvModelViewControlsUnit.GetMVAddressFromControl(Control);
			CYVEVIAMessagesUnit.TMEPMessages.ErrMsg(CYVEVIAMessagesUnit.TErrMsgKind.Info, 0, Address);
		}
	}
}
