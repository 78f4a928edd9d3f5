using System.Xml.Serialization;
using Borland.Delphi;
using Borland.Delphi.System;
using Borland.Vcl.Dbgrids;
using Borland.Vcl.Imglist;
using Borland.Vcl.Controls;
using Borland.Vcl.Comctrls;
using Borland.Vcl.Forms;
using Borland.Vcl.Graphics;
using Borland.Vcl.Buttons;
using Borland.Vcl.Db;
using Borland.Vcl.Menus;
using Borland.Vcl.Dialogs;
using Borland.Vcl.Stdctrls;
using Borland.Vcl.FilCtrl;
using Borland.Vcl.Grids;
using Borland.Vcl.SysUtils;
using Borland.Vcl.StrUtils;
using SavePdfDialogUnit;
using NJServerConnectionStrings;
using CYVEVIAMessagesUnit;
using CyveviaSystemUtils;
using tiTigerConnectionUnit;

namespace BureauSaveFileDialogUnit
{
#if SAVE_DIALOG_REPEAT // repeat of the event types in ValidateFilesFormUnit/Units/ValidateFilesFormUnit.cs and of TBureauSaveFileDialog in CyveviaFileInfoListUnit/CyveviaFileInfoListUnit.cs
	public class TGetCyveviaFileNamesEvent : ProcBase
	{
		public /* event */ RefProc GetCyveviaFileNamesEvent = null;
	}
	public class TGetPdfFileDataEvent : ProcBase
	{
		public /* event */ RefProc GetPdfFileDataEvent = null;
	}
	
	public partial class TBureauSaveFileDialog : TObject
	{
	}
#endif
}
namespace BureauSaveFileDialogUnit.Units
{
	public sealed class BureauSaveFileDialogUnit
	{
		static BureauSaveFileDialogUnit()
		{
			Initialization();
		}
		/// <summary>
		/// Resets dialog state and event hooks to their defaults; it runs once from the static
		/// constructor.
		/// </summary>
		public static void Initialization()
		{
			TBureauSaveFileDialog.SavePdfFile = false;
			TBureauSaveFileDialog.SaveLocallyChosen = false;
			TBureauSaveFileDialog.OnGetCyveviaFileNamesEvent = null;
			TBureauSaveFileDialog.FOnEditPdfSettingsEvent = null;
			TBureauSaveFileDialog.OnGetPdfFileDataEvent = null;
		}
	}
}
