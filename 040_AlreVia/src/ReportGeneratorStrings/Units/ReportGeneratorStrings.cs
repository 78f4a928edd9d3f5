/*
 * Declares string constants, each tagged with the TResourceKeyString attribute, for printer,
 * preview, PDF save dialog, page layout, layer and archive I/O, export and image alignment
 * messages. Every value follows one pattern: the unit name, a colon, then the constant's own name.
 * For example, PrintInProgressMsg holds "ReportGeneratorStrings:PrintInProgressMsg". Apart from
 * these, the class has only a static constructor, which initializes Borland.Delphi.Units.System
 * and then calls the empty Initialize.
 */
using Borland.Vcl;

using Borland.Vcl.Units;
using Vcl = Borland.Vcl.Units;

using Borland.Delphi.Units;
using Delphi = Borland.Delphi.Units;

namespace ReportGeneratorStrings.Units
{
	#region Classes

	public sealed class ReportGeneratorStrings
	{
#region TResourceKeyStringAttribute

		/// <summary>
		/// The value is a key string, not the message text itself. Member names are unique within a
		/// class and each key repeats its member's name, so no two keys here can collide. Renaming
		/// a constant does not change its value, so a rename must also change the string, or the
		/// key no longer matches the name.
		/// </summary>
		[Borland.Delphi.TResourceKeyString]
 		public const string SetExportSettings_ErrMsg = "ReportGeneratorStrings:SetExportSettings_ErrMsg";
		[Borland.Delphi.TResourceKeyString]
 		public const string Preview_Printer_Txt = "ReportGeneratorStrings:Preview_Printer_Txt";
		[Borland.Delphi.TResourceKeyString]
 		public const string Preview_NoPrinter_Txt = "ReportGeneratorStrings:Preview_NoPrinter_Txt";
		[Borland.Delphi.TResourceKeyString]
 		public const string Preview_PageNo_Txt = "ReportGeneratorStrings:Preview_PageNo_Txt";
		[Borland.Delphi.TResourceKeyString]
 		public const string Preview_Caption_Txt = "ReportGeneratorStrings:Preview_Caption_Txt";
		/// <summary>
		/// Reading any of these constants does not run the static constructor, because C# puts the
		/// const value in at each place it is used. A caller in another assembly keeps the old text
		/// until that assembly is rebuilt.
		/// </summary>
		[Borland.Delphi.TResourceKeyString]
 		public const string CannotInitializeDriverErrMsg = "ReportGeneratorStrings:CannotInitializeDriverErrMsg";
		[Borland.Delphi.TResourceKeyString]
 		public const string PrintInProgressMsg = "ReportGeneratorStrings:PrintInProgressMsg";
		[Borland.Delphi.TResourceKeyString]
 		public const string FailedInitAbortProcErrMsg = "ReportGeneratorStrings:FailedInitAbortProcErrMsg";
		[Borland.Delphi.TResourceKeyString]
 		public const string GeneralPrintErrMsg = "ReportGeneratorStrings:GeneralPrintErrMsg";
		/// <summary>
		/// The order of declaration has no effect on the values. Moving a constant to another
		/// group, such as among these printer error keys, changes no key.
		/// </summary>
		[Borland.Delphi.TResourceKeyString]
 		public const string OutOfDiscErrMsg = "ReportGeneratorStrings:OutOfDiscErrMsg";
		[Borland.Delphi.TResourceKeyString]
 		public const string OutOfMemoryErrMsg = "ReportGeneratorStrings:OutOfMemoryErrMsg";
		[Borland.Delphi.TResourceKeyString]
 		public const string OpeningPrintOutErrMsg = "ReportGeneratorStrings:OpeningPrintOutErrMsg";
		[Borland.Delphi.TResourceKeyString]
 		public const string ClosingPrintOutErrMsg = "ReportGeneratorStrings:ClosingPrintOutErrMsg";
		[Borland.Delphi.TResourceKeyString]
 		public const string OpeningPrinterErrMsg = "ReportGeneratorStrings:OpeningPrinterErrMsg";
		[Borland.Delphi.TResourceKeyString]
 		public const string ClosingPrinterErrMsg = "ReportGeneratorStrings:ClosingPrinterErrMsg";
		[Borland.Delphi.TResourceKeyString]
 		public const string InvalidPaperTrayIndexErrMsg = "ReportGeneratorStrings:InvalidPaperTrayIndexErrMsg";
		[Borland.Delphi.TResourceKeyString]
 		public const string PrinterNotFoundErrMsg = "ReportGeneratorStrings:PrinterNotFoundErrMsg";
		[Borland.Delphi.TResourceKeyString]
 		public const string NoPrinterInstalledErrMsg = "ReportGeneratorStrings:NoPrinterInstalledErrMsg";
		/// <summary>
		/// Digits are part of both the name and the key. PrinterSetting_Duplex2_Txt holds
		/// "ReportGeneratorStrings:PrinterSetting_Duplex2_Txt", for example. The three Duplex
		/// entries and the three RsvStyle entries are separate constants, so adding a fourth needs
		/// its own attributed line.
		/// </summary>
		[Borland.Delphi.TResourceKeyString]
 		public const string PrinterSetting_Standard_Txt = "ReportGeneratorStrings:PrinterSetting_Standard_Txt";
		[Borland.Delphi.TResourceKeyString]
 		public const string PrinterSetting_Orientation1_Txt = "ReportGeneratorStrings:PrinterSetting_Orientation1_Txt";
		[Borland.Delphi.TResourceKeyString]
 		public const string PrinterSetting_Duplex1_Txt = "ReportGeneratorStrings:PrinterSetting_Duplex1_Txt";
		[Borland.Delphi.TResourceKeyString]
 		public const string PrinterSetting_Duplex2_Txt = "ReportGeneratorStrings:PrinterSetting_Duplex2_Txt";
		[Borland.Delphi.TResourceKeyString]
 		public const string PrinterSetting_Duplex3_Txt = "ReportGeneratorStrings:PrinterSetting_Duplex3_Txt";
		[Borland.Delphi.TResourceKeyString]
 		public const string PrinterSetting_TrueType1_Txt = "ReportGeneratorStrings:PrinterSetting_TrueType1_Txt";
		[Borland.Delphi.TResourceKeyString]
 		public const string PrinterSetting_RsvStyle1_Txt = "ReportGeneratorStrings:PrinterSetting_RsvStyle1_Txt";
		[Borland.Delphi.TResourceKeyString]
 		public const string PrinterSetting_RsvStyle2_Txt = "ReportGeneratorStrings:PrinterSetting_RsvStyle2_Txt";
		[Borland.Delphi.TResourceKeyString]
 		public const string PrinterSetting_RsvStyle3_Txt = "ReportGeneratorStrings:PrinterSetting_RsvStyle3_Txt";
		/// <summary>
		/// The attribute is placed on each constant separately. A constant added without its own
		/// attribute line is an ordinary string const, even inside this region.
		/// </summary>
		[Borland.Delphi.TResourceKeyString]
 		public const string PrintDeviceCreateMsg = "ReportGeneratorStrings:PrintDeviceCreateMsg";
		[Borland.Delphi.TResourceKeyString]
 		public const string PrinterDriverMissingErrMsg = "ReportGeneratorStrings:PrinterDriverMissingErrMsg";
		[Borland.Delphi.TResourceKeyString]
 		public const string FailedInitializePrinterErrMsg = "ReportGeneratorStrings:FailedInitializePrinterErrMsg";
		[Borland.Delphi.TResourceKeyString]
 		public const string CancelPrintMsg = "ReportGeneratorStrings:CancelPrintMsg";
		/// <summary>
		/// All four of these keys begin with "ReportGeneratorStrings:PdfSaveDialog_". Only the rest
		/// of the string, Title_Txt, Filter_Txt, PdfButton_Hint or PdfButton_Txt, tells them apart,
		/// so a test on that shared start matches all four.
		/// </summary>
		[Borland.Delphi.TResourceKeyString]
 		public const string PdfSaveDialog_Title_Txt = "ReportGeneratorStrings:PdfSaveDialog_Title_Txt";
		[Borland.Delphi.TResourceKeyString]
 		public const string PdfSaveDialog_Filter_Txt = "ReportGeneratorStrings:PdfSaveDialog_Filter_Txt";
		[Borland.Delphi.TResourceKeyString]
 		public const string PdfSaveDialog_PdfButton_Hint = "ReportGeneratorStrings:PdfSaveDialog_PdfButton_Hint";
		[Borland.Delphi.TResourceKeyString]
 		public const string PdfSaveDialog_PdfButton_Txt = "ReportGeneratorStrings:PdfSaveDialog_PdfButton_Txt";
		/// <summary>
		/// A name that starts with a lowercase c keeps that letter in its key. cNestedLineBlock
		/// gives "ReportGeneratorStrings:cNestedLineBlock", so the text
		/// "ReportGeneratorStrings:NestedLineBlock" would not equal it.
		/// </summary>
		[Borland.Delphi.TResourceKeyString]
 		public const string cNestedLineBlock = "ReportGeneratorStrings:cNestedLineBlock";
		[Borland.Delphi.TResourceKeyString]
 		public const string cLineEndWithoutLineBegin = "ReportGeneratorStrings:cLineEndWithoutLineBegin";
		[Borland.Delphi.TResourceKeyString]
 		public const string cUnneededLineBlock = "ReportGeneratorStrings:cUnneededLineBlock";
		[Borland.Delphi.TResourceKeyString]
 		public const string cNestedPageBreakBlock = "ReportGeneratorStrings:cNestedPageBreakBlock";
		[Borland.Delphi.TResourceKeyString]
 		public const string cPageBreakEndWithoutPageBreakBegin = "ReportGeneratorStrings:cPageBreakEndWithoutPageBreakBegin";
		[Borland.Delphi.TResourceKeyString]
 		public const string cNewPageNotAllowedInNoPageBreakSection = "ReportGeneratorStrings:cNewPageNotAllowedInNoPageBreakSection";
		[Borland.Delphi.TResourceKeyString]
 		public const string cUnsecureLeftOfPage = "ReportGeneratorStrings:cUnsecureLeftOfPage";
		[Borland.Delphi.TResourceKeyString]
 		public const string Forest_Init_ErrMsg = "ReportGeneratorStrings:Forest_Init_ErrMsg";
		[Borland.Delphi.TResourceKeyString]
 		public const string Forest_SetMargin_ErrMsg = "ReportGeneratorStrings:Forest_SetMargin_ErrMsg";
		[Borland.Delphi.TResourceKeyString]
 		public const string CreateForm_ErrMsg = "ReportGeneratorStrings:CreateForm_ErrMsg";
		[Borland.Delphi.TResourceKeyString]
 		public const string LoadLayerGroup_ErrMsg = "ReportGeneratorStrings:LoadLayerGroup_ErrMsg";
		[Borland.Delphi.TResourceKeyString]
 		public const string CreateLayer_Msg = "ReportGeneratorStrings:CreateLayer_Msg";
		[Borland.Delphi.TResourceKeyString]
 		public const string LoadLayer_ErrMsg = "ReportGeneratorStrings:LoadLayer_ErrMsg";
		[Borland.Delphi.TResourceKeyString]
 		public const string SaveLayer_ErrMsg = "ReportGeneratorStrings:SaveLayer_ErrMsg";
		[Borland.Delphi.TResourceKeyString]
 		public const string LoadLayer_PglObject_ErrMsg = "ReportGeneratorStrings:LoadLayer_PglObject_ErrMsg";
		[Borland.Delphi.TResourceKeyString]
 		public const string LoadLayer_TextPglObject_ErrMsg = "ReportGeneratorStrings:LoadLayer_TextPglObject_ErrMsg";
		/// <summary>
		/// OpenInput_ErrMsg and OpenInputNotFound_ErrMsg are separate keys, yet a test for strings
		/// starting with "ReportGeneratorStrings:OpenInput" matches both, and the same holds for
		/// the Manager_OpenInput pair further down.
		/// </summary>
		[Borland.Delphi.TResourceKeyString]
 		public const string OpenInput_ErrMsg = "ReportGeneratorStrings:OpenInput_ErrMsg";
		[Borland.Delphi.TResourceKeyString]
 		public const string OpenInputNotFound_ErrMsg = "ReportGeneratorStrings:OpenInputNotFound_ErrMsg";
		[Borland.Delphi.TResourceKeyString]
 		public const string OpenOutput_ErrMsg = "ReportGeneratorStrings:OpenOutput_ErrMsg";
		[Borland.Delphi.TResourceKeyString]
 		public const string CloseInput_ErrMsg = "ReportGeneratorStrings:CloseInput_ErrMsg";
		[Borland.Delphi.TResourceKeyString]
 		public const string CloseOutput_ErrMsg = "ReportGeneratorStrings:CloseOutput_ErrMsg";
		[Borland.Delphi.TResourceKeyString]
 		public const string FileArchive_SaveXmlDelete_ErrMsg = "ReportGeneratorStrings:FileArchive_SaveXmlDelete_ErrMsg";
		/// <summary>
		/// Password messages have one key per operation: FileArchive_Password_ErrMsg here, plus
		/// four LayerIO keys below for opening input, opening output, loading a form and saving a
		/// form. Each has its own key string.
		/// </summary>
		[Borland.Delphi.TResourceKeyString]
 		public const string FileArchive_Password_ErrMsg = "ReportGeneratorStrings:FileArchive_Password_ErrMsg";
		[Borland.Delphi.TResourceKeyString]
 		public const string LayerIO_OpenInputPassword_ErrMsg = "ReportGeneratorStrings:LayerIO_OpenInputPassword_ErrMsg";
		[Borland.Delphi.TResourceKeyString]
 		public const string LayerIO_OpenOutputPassword_ErrMsg = "ReportGeneratorStrings:LayerIO_OpenOutputPassword_ErrMsg";
		[Borland.Delphi.TResourceKeyString]
 		public const string LayerIO_LoadFormPassword_ErrMsg = "ReportGeneratorStrings:LayerIO_LoadFormPassword_ErrMsg";
		[Borland.Delphi.TResourceKeyString]
 		public const string LayerIO_SaveFormPassword_ErrMsg = "ReportGeneratorStrings:LayerIO_SaveFormPassword_ErrMsg";
		[Borland.Delphi.TResourceKeyString]
 		public const string LayerIO_SaveFormDelete_ErrMsg = "ReportGeneratorStrings:LayerIO_SaveFormDelete_ErrMsg";
		[Borland.Delphi.TResourceKeyString]
 		public const string EmfToLLPdf_ErrMsg = "ReportGeneratorStrings:EmfToLLPdf_ErrMsg";
		/// <summary>
		/// Each Manager open or close operation has two keys, one with NoLayer in its name and one
		/// without. Manager_OpenInputNoLayer_ErrMsg and Manager_OpenInput_ErrMsg are one such pair.
		/// The four operations give eight keys, followed by Manager_DrawTextAlignment_ErrMsg.
		/// </summary>
		[Borland.Delphi.TResourceKeyString]
 		public const string Manager_OpenInputNoLayer_ErrMsg = "ReportGeneratorStrings:Manager_OpenInputNoLayer_ErrMsg";
		[Borland.Delphi.TResourceKeyString]
 		public const string Manager_OpenInput_ErrMsg = "ReportGeneratorStrings:Manager_OpenInput_ErrMsg";
		[Borland.Delphi.TResourceKeyString]
 		public const string Manager_OpenOutputNoLayer_ErrMsg = "ReportGeneratorStrings:Manager_OpenOutputNoLayer_ErrMsg";
		[Borland.Delphi.TResourceKeyString]
 		public const string Manager_OpenOutput_ErrMsg = "ReportGeneratorStrings:Manager_OpenOutput_ErrMsg";
		[Borland.Delphi.TResourceKeyString]
 		public const string Manager_CloseInputNoLayer_ErrMsg = "ReportGeneratorStrings:Manager_CloseInputNoLayer_ErrMsg";
		[Borland.Delphi.TResourceKeyString]
 		public const string Manager_CloseInput_ErrMsg = "ReportGeneratorStrings:Manager_CloseInput_ErrMsg";
		[Borland.Delphi.TResourceKeyString]
 		public const string Manager_CloseOutputNoLayer_ErrMsg = "ReportGeneratorStrings:Manager_CloseOutputNoLayer_ErrMsg";
		[Borland.Delphi.TResourceKeyString]
 		public const string Manager_CloseOutput_ErrMsg = "ReportGeneratorStrings:Manager_CloseOutput_ErrMsg";
		[Borland.Delphi.TResourceKeyString]
 		public const string Manager_DrawTextAlignment_ErrMsg = "ReportGeneratorStrings:Manager_DrawTextAlignment_ErrMsg";
		/// <summary>
		/// Twelve constants share the ExportCyveviaReport_ prefix. Ten end in _ErrMsg, but
		/// ExportToExcelCaption and PleaseWaitExportToExcel do not, so choosing keys by an _ErrMsg
		/// ending leaves those two out.
		/// </summary>
		[Borland.Delphi.TResourceKeyString]
 		public const string ExportCyveviaReport_NoDataToExport_ErrMsg = "ReportGeneratorStrings:ExportCyveviaReport_NoDataToExport_ErrMsg";
		[Borland.Delphi.TResourceKeyString]
 		public const string ExportCyveviaReport_ErrorOpenFile_ErrMsg = "ReportGeneratorStrings:ExportCyveviaReport_ErrorOpenFile_ErrMsg";
		[Borland.Delphi.TResourceKeyString]
 		public const string ExportCyveviaReport_CannotContactVirtualExcel_ErrMsg = "ReportGeneratorStrings:ExportCyveviaReport_CannotContactVirtualExcel_ErrMsg";
		[Borland.Delphi.TResourceKeyString]
 		public const string ExportCyveviaReport_ExcelIsNotInstalled_ErrMsg = "ReportGeneratorStrings:ExportCyveviaReport_ExcelIsNotInstalled_ErrMsg";
		[Borland.Delphi.TResourceKeyString]
 		public const string ExportCyveviaReport_ExcelVersion_ErrMsg = "ReportGeneratorStrings:ExportCyveviaReport_ExcelVersion_ErrMsg";
		[Borland.Delphi.TResourceKeyString]
 		public const string ExportCyveviaReport_ExcelExportIsSlow_ErrMsg = "ReportGeneratorStrings:ExportCyveviaReport_ExcelExportIsSlow_ErrMsg";
		[Borland.Delphi.TResourceKeyString]
 		public const string ExportCyveviaReport_ExportToExcelCaption = "ReportGeneratorStrings:ExportCyveviaReport_ExportToExcelCaption";
		[Borland.Delphi.TResourceKeyString]
 		public const string ExportCyveviaReport_PleaseWaitExportToExcel = "ReportGeneratorStrings:ExportCyveviaReport_PleaseWaitExportToExcel";
		[Borland.Delphi.TResourceKeyString]
 		public const string ExportCyveviaReport_CannotContactVirtualWord_ErrMsg = "ReportGeneratorStrings:ExportCyveviaReport_CannotContactVirtualWord_ErrMsg";
		[Borland.Delphi.TResourceKeyString]
 		public const string ExportCyveviaReport_WordIsNotInstalled_ErrMsg = "ReportGeneratorStrings:ExportCyveviaReport_WordIsNotInstalled_ErrMsg";
		[Borland.Delphi.TResourceKeyString]
 		public const string ExportCyveviaReport_WordVersion_ErrMsg = "ReportGeneratorStrings:ExportCyveviaReport_WordVersion_ErrMsg";
		[Borland.Delphi.TResourceKeyString]
 		public const string ExportCyveviaReport_CanNotOpenFile_ErrMsg = "ReportGeneratorStrings:ExportCyveviaReport_CanNotOpenFile_ErrMsg";
		[Borland.Delphi.TResourceKeyString]
 		public const string ExportToPDF_Failed_Error = "ReportGeneratorStrings:ExportToPDF_Failed_Error";
		[Borland.Delphi.TResourceKeyString]
 		public const string ExportGroupCation_WordProcessor = "ReportGeneratorStrings:ExportGroupCation_WordProcessor";
		[Borland.Delphi.TResourceKeyString]
 		public const string ExportGroupCation_SpreadSheet = "ReportGeneratorStrings:ExportGroupCation_SpreadSheet";
		[Borland.Delphi.TResourceKeyString]
 		public const string ExportGroupCaption_OtherFormats = "ReportGeneratorStrings:ExportGroupCaption_OtherFormats";
		/// <summary>
		/// There are six caption keys, for Pdf, Word, tab-separated clipboard, tab-separated file,
		/// Rtf and Excel. Each ends in _Caption, so the ending alone does not tell them apart.
		/// </summary>
		[Borland.Delphi.TResourceKeyString]
 		public const string ExportPdf_Caption = "ReportGeneratorStrings:ExportPdf_Caption";
		[Borland.Delphi.TResourceKeyString]
 		public const string ExportWord_Caption = "ReportGeneratorStrings:ExportWord_Caption";
		[Borland.Delphi.TResourceKeyString]
 		public const string ExportTabSeparatedInClipboard_Caption = "ReportGeneratorStrings:ExportTabSeparatedInClipboard_Caption";
		[Borland.Delphi.TResourceKeyString]
 		public const string ExportTabSeparatedFile_Caption = "ReportGeneratorStrings:ExportTabSeparatedFile_Caption";
		[Borland.Delphi.TResourceKeyString]
 		public const string ExportRtf_Caption = "ReportGeneratorStrings:ExportRtf_Caption";
		[Borland.Delphi.TResourceKeyString]
 		public const string ExportExcel_Caption = "ReportGeneratorStrings:ExportExcel_Caption";

		/// <summary>
		/// The alignment entries hold key strings only. For example, AlignCenter holds
		/// "ReportGeneratorStrings:AlignCenter", and this class attaches no numeric alignment code
		/// to any of them.
		/// </summary>
		[Borland.Delphi.TResourceKeyString]
 		public const string ImageNotFound_ErrMsg = "ReportGeneratorStrings:ImageNotFound_ErrMsg";
		[Borland.Delphi.TResourceKeyString]
 		public const string ImageAlignNotSet = "ReportGeneratorStrings:ImageAlignNotSet";
		[Borland.Delphi.TResourceKeyString]
 		public const string ValignTop = "ReportGeneratorStrings:ValignTop";
		[Borland.Delphi.TResourceKeyString]
 		public const string ValignMiddle = "ReportGeneratorStrings:ValignMiddle";
		[Borland.Delphi.TResourceKeyString]
 		public const string ValignBottom = "ReportGeneratorStrings:ValignBottom";
		[Borland.Delphi.TResourceKeyString]
 		public const string AlignLeft = "ReportGeneratorStrings:AlignLeft";
		[Borland.Delphi.TResourceKeyString]
 		public const string AlignCenter = "ReportGeneratorStrings:AlignCenter";
		[Borland.Delphi.TResourceKeyString]
 		public const string AlignRight = "ReportGeneratorStrings:AlignRight";
		/// <summary>
		/// The shared prefix "ReportGeneratorStrings:" is 23 characters long. Dropping the first 23
		/// characters of any value here leaves the constant's name, so this value gives "rsDraft".
		/// </summary>
		[Borland.Delphi.TResourceKeyString]
 		public const string rsDraft = "ReportGeneratorStrings:rsDraft";

#endregion TResourceKeyStringAttribute

		#region Unit Initialization

		/// <summary>
		/// Runs once, before the first instance is created or the first static member other than a
		/// const is used. The class declares no private constructor, so new
		/// ReportGeneratorStrings() compiles and triggers this. Borland.Delphi.Units.System is
		/// ready before Initialize is called.
		/// </summary>
		static ReportGeneratorStrings()
		{
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Delphi.Units.System).TypeHandle);
			Initialize();
		}

		/// <summary>
		/// If a direct call is the first use of the class, the static constructor runs first and
		/// already calls this once, so the body runs twice on that call. Anything added here must
		/// cope with being run again.
		/// </summary>
		public static void Initialize()
		{
		}

		#endregion Unit Initialization

	}

	#endregion Classes

}
