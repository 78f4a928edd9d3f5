/*
 * Declares the file-type enum, a set of event holder classes and the resource keys for the file
 * selection dialog. Each holder wraps a single public delegate field on a ProcBase or FuncBase
 * base. Three of the FuncBase holders also expose a virtual bool method that passes their field to
 * ExecuteFuncAsBoolean. The settings and form classes have empty bodies here.
 */
using System.Xml.Serialization;
using Borland.Delphi;
using Borland.Delphi.System;
using Borland.Vcl.Graphics;
using Borland.Vcl.Extctrls;
using Borland.Vcl.Controls;
using Borland.Vcl.Stdctrls;
using Borland.Vcl.Forms;
using Borland.Vcl.Buttons;
using Borland.Vcl.ValEdit;
using Borland.Vcl.Menus;
using Borland.Vcl.Dialogs;
using Borland.Vcl.Mask;
using Borland.Vcl.Grids;
using Borland.Vcl.Comctrls;
using Borland.Vcl.Dbgrids;
using Borland.Vcl.Db;
using Borland.Vcl.Actnlist;
using Borland.Vcl.Imglist;
using Borland.Vcl.Windows;
using Borland.Vcl.SysUtils;
using Borland.Vcl.Variants;
using Borland.Vcl.Messages;
using Borland.Vcl.StrUtils;
using Borland.Vcl.FilCtrl;
using Borland.Vcl.Math;
using Borland.Vcl.Contnrs;
using DSiWin32;
using FilenameDialogDlgUnit;
using UpdateHelperUnit;
using EditPathDlgUnit;
using CyveviaFileInfoListUnit;
using StorageUtilityUnit;
using tiTigerConnectionUnit;
using CYVEVIAMessagesUnit;
using Streams;
using StringListResizeUnit;
using Outline;
using ScreenCursorStackUnit;
using FileSaveDialog;
using ViewPdfFileForm;
using NjConstUnit;
namespace FileSelectionDlgUnit
{
	/// <summary>
	/// ftSingleCyvevia is fixed at 0 and the later members follow in order, so stored ordinals depend
	/// on this order.
	/// </summary>
	public enum TFileType { ftSingleCyvevia = 0, ftMultipleCyvevia, ftSinglePdf }
	/// <summary>
	/// Unlike the other FuncBase holders with an Execute method, this one only exposes its
	/// DelReportEvent field, so it offers no bool wrapper.
	/// </summary>
	public class TOnAnalysisReport : FuncBase
	{
		public /* event */ DelReportEvent OnAnalysisReport;
	}
	public class TOnAnalysisReportEnabled : FuncBase
	{
		public /* event */ RefFunc OnAnalysisReportEnabled = null;
		/// <summary>
		/// The result is whatever ExecuteFuncAsBoolean gives for the handler currently stored in
		/// the field. Because the method is virtual, a subclass can change that result.
		/// </summary>
		public virtual bool ExecuteOnAnalysisReportEnabled() 
		{
			return ExecuteFuncAsBoolean(OnAnalysisReportEnabled);
		}
	}
	public class TOnConvertAll : ProcBase
	{
		public /* event */ RefProc OnConvertAll = null;
	}
	public class TOnEmailAction : ProcBase
	{
		public /* event */ TOnEmailEvent OnEmailAction = null;
	}
	public class TOnFileContentOutline : FuncBase
	{
		public /* event */ TFileContentOutlineEvent OnFileContentOutline = null;
		public virtual bool ExecuteOnFileContentOutline() 
		{
			return ExecuteFuncAsBoolean(OnFileContentOutline);
		}
	}
	/// <summary>
	/// The four fill-list holders have the same shape but are separate classes, each with its own
	/// RefProc slot. Assigning one leaves the other three unchanged.
	/// </summary>
	public class TOnFillList1 : ProcBase
	{
		public /* event */ RefProc OnFillList1 = null;
	}
	public class TOnFillList2 : ProcBase
	{
		public /* event */ RefProc OnFillList2 = null;
	}
	public class TOnFillList3 : ProcBase
	{
		public /* event */ RefProc OnFillList3 = null;
	}
	public class TOnFillList4 : ProcBase
	{
		public /* event */ RefProc OnFillList4 = null;
	}
	public class TOnGetFileInfoList : FuncBase
	{
		public /* event */ RefFunc OnGetFileInfoList = null;
		public virtual bool ExecuteOnGetFileInfoList() 
		{
			return ExecuteFuncAsBoolean(OnGetFileInfoList);
		}
	}
	/// <summary>
	/// This holder and TOnOpenSingleFormDlg derive from FuncBase but have no Execute method here.
	/// They only expose their typed delegate field.
	/// </summary>
	public class TOnOpenSingleForm : FuncBase
	{
		public /* event */ TOnOpenSingleFormEvent OnOpenSingleForm = null;
	}
	public class TOnOpenSingleFormDlg : FuncBase
	{
		public /* event */ TOnOpenSingleFormDlgEvent OnOpenSingleFormDlg = null;
	}
	public class TOnPrint : ProcBase
	{
		public /* event */ TOnPrintEvent OnPrint = null;
	}
	
	public class TFileSelectionSettings : TFormSettings
	{
	}
	
	public class TFileSelectionForm : TForm
	{
	}
}
namespace FileSelectionDlgUnit.Units
{
	/// <summary>
	/// Each constant holds a lookup key rather than display text. The key is the unit name, a colon
	/// and the constant's own name, so a renamed constant needs its string changed to keep that
	/// pattern.
	/// </summary>
	public sealed class FileSelectionDlgUnit
	{
		[Borland.Delphi.TResourceKeyString]
		public const string rsSearchTextNotFoundStartFromTop = "FileSelectionDlgUnit:rsSearchTextNotFoundStartFromTop";
		[Borland.Delphi.TResourceKeyString]
		public const string rsSearchTextNotFound = "FileSelectionDlgUnit:rsSearchTextNotFound";
		[Borland.Delphi.TResourceKeyString]
		public const string rsAllYears = "FileSelectionDlgUnit:rsAllYears";
		[Borland.Delphi.TResourceKeyString]
		public const string rsAllMonths = "FileSelectionDlgUnit:rsAllMonths";
		[Borland.Delphi.TResourceKeyString]
		public const string rsNumberOfFiles = "FileSelectionDlgUnit:rsNumberOfFiles";
		[Borland.Delphi.TResourceKeyString]
		public const string rsDoYouWantToDelete = "FileSelectionDlgUnit:rsDoYouWantToDelete";
		[Borland.Delphi.TResourceKeyString]
		public const string rsFilterRadioGroupWithOffice = "FileSelectionDlgUnit:rsFilterRadioGroupWithOffice";
		[Borland.Delphi.TResourceKeyString]
		public const string rsFilterRadioGroupNoOffice = "FileSelectionDlgUnit:rsFilterRadioGroupNoOffice";
		[Borland.Delphi.TResourceKeyString]
		public const string rsStateSearchCriteria = "FileSelectionDlgUnit:rsStateSearchCriteria";
	}
}
