/*
 * Prints reports to a printer device reached through a shared manager singleton. RenderPages and
 * OnPreviewPrintEvent start a print job when needed, loop over reports and copies, and call
 * DoPrint for each. DoPrint walks a report's pages, opens and closes physical sheets with
 * StartPage and EndPage, sets GDI extents so report units map onto printer pixels, and renders
 * each page onto FCanvas. The two StartDocBetween flags decide whether the printer document is
 * ended after each report or after each sheet. FCanvas is created lazily and freed when a document
 * or job ends.
 */
using System; using Math = System.Math;
using System.Windows.Forms;
using System.ComponentModel;
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Delphi.Units;
using Borland.Vcl;
using Borland.Vcl.Units;
using Microsoft.Win32;
namespace PrintoutGeneratorUnit {
[TUnitName("PrintoutGeneratorUnit")]
public partial class TPrintoutGenerator : ReportTypesUnit.IPageRenderer, IDisposable
	{


	/// <summary>
	/// Canvas handed to the printer device when a document starts. It is created in DoPrint or
	/// RenderPages and freed in EndPrintJob or in DoPrint's cleanup.
	/// </summary>
	internal TCanvas FCanvas;

	/// <summary>
	/// When set, DoPrint's cleanup ends the printer document, so each report pass gets its own
	/// document.
	/// </summary>
	internal bool FStartDocBetweenReports;

	/// <summary>
	/// When set, the document is also ended inside the page loop at sheet boundaries (every second
	/// sheet for duplex), as well as at the end of each pass.
	/// </summary>
	internal bool FStartDocBetweenPapers;

	protected internal bool Disposed_;

	  /// <summary>
	  /// Pages map onto sheets by PagesPerSheet. NewPageNo counts rendered pages from 1, and a
	  /// sheet starts when NewPageNo-1 is a multiple of PagesPerSheet. For example, with 2 per
	  /// sheet, pages 1, 3 and 5 open sheets, and the previous sheet is closed just before pages 3
	  /// and 5. Nothing is printed if InitPageSequence returns false.
	  /// </summary>
	  internal void DoPrint(ReportTypesUnit.IRendableReportData Report)
	  {
		 RenderOptionsUnit.TRenderOptions Options;
		 PrinterDeviceUnit.TPrinterDevice PrinterDevice;
		 RenderOptionsUnit.TMoveAndScaleData MaS = default, MaSPrinter = default;
		 ReportTypesUnit.TPaperSize PaperSize;
		 TPrinterOrientation PaperOrientation;
		 TPrinterOrientation OrgPaperOrientation;
		 ReportTypesUnit.TPageOrientationUsage OrgOrientationUsage;
		 ReportTypesUnit.TPageMarginsMM ReportMargins = default;
		 ReportTypesUnit.TPageMarginsMM MarginDiffs = default;
		 ReportTypesUnit.TPageMarginsMM GeneratedMargins;
		 string PageSequenceId = null;
		 ReportTypesUnit.TPrintoutOptions PrintoutOptions;
		 bool PrintoutOptionsDiffer;
		 nint MemoryDC;
		 int DeviceResolution;
		 ReportTypesUnit.TViewportDpiAndScale ScaleData;
		 int ViewPortWndExtentX;
		 int ViewPortWndExtentY;
		 int ViewPortExtentX;
		 int ViewPortExtentY;
		 int Err;
		 int Page = 0;
		 int PageNo;
		 int NewPageNo;
		 int PrintPageNo;
		 bool SheetOpen = false;
		 TPoint PrinterPaperSize, PrintOffsetPixels;
		 PrintJobDialogUnit.TPrintJobDialog PrintJobDialog;
		 string Msg;
		 Options = ReportGeneratorManagerUnit.TReportGeneratorManager.GetInstance().Options;
		 PrinterDevice = ReportGeneratorManagerUnit.TReportGeneratorManager.GetInstance().PrinterDevice;
		 ReportGeneratorManagerUnit.TReportGeneratorManager.GetInstance().DoPreRenderReportEvent(this,Report);
		 if (ReportGeneratorManagerUnit.TReportGeneratorManager.GetInstance().UseReportPrintoutOptions)
		 {
			PrintoutOptions = Report.GetPrintoutOptions();
			// The device is reconfigured only if the report's options differ from its current
			// ones. An open document is ended first, but only when neither StartDocBetween flag is
			// set.
			PrintoutOptionsDiffer = PrinterDevice.AnyPrintoutOptionDiffer(PrintoutOptions);
			Options.SetPrintoutOptions(PrintoutOptions);
			if (PrintoutOptionsDiffer)
			{
			   if (!this.FStartDocBetweenReports && !FStartDocBetweenPapers && PrinterDevice.Printing)
			   {
				  PrinterDevice.EndPrintingDoc();
			   }
			   PrinterDevice.SetPrinterOptions();
			}
		 }
		 else
		 {
			// Without report printout options, only the page sequence is taken from the report and
			// the device is left as configured.
			Options.SetPageSequence(Report.GetPrintoutOptions().PageSequence);
		 }
		 if (Report.InitPageSequence(ref PageSequenceId,Options.PageSequence,Options.FolderPages))
		 {
			MemoryDC = PrinterDevice.DC;
			// Orientation settings are saved here and restored after the loop. With several pages
			// per sheet, usage is forced to pouChosen.
			OrgPaperOrientation = Options.PaperOrientation;
			OrgOrientationUsage = Options.OrientationUsage;
			if (Options.PagesPerSheet > 1)
			{
			   Options.SetOrientationUsage(ReportTypesUnit.TPageOrientationUsage.pouChosen);
			}
			// Report resolution in dots per inch, used below to turn millimetre page sizes into
			// window extents.
			DeviceResolution = Report.GetReportDpi();
			NewPageNo = 1;
			PrintJobDialog = PrinterDevice.PrintJobDialog as PrintJobDialogUnit.TPrintJobDialog;
			Msg = ReportGeneratorStrings.Units.ReportGeneratorStrings.PrintInProgressMsg;
			PrintJobDialog.DialogText = SysUtils.Format(Msg,new object[] { Report.GetId() });
			try
			{
			   while (Report.GetNextPage(ref Page))
			   {
				  // A page value of -1 gets default size, orientation and margins. It is never
				  // rendered, but if the render event accepts it, it still advances NewPageNo and
				  // the sheet handling.
				  if (Page != -1)
				  {
					 PageNo = Report.GetPageNumber(PageSequenceId,Page);
                        PaperSize = Report.GetPageSize(PageSequenceId, Page);
                        PaperOrientation = Report.GetPageOrientation(PageSequenceId,Page);
					 MaS.PageMarginsMM = Report.GetPageMargins(PageSequenceId,Page);
				  }
				  else
				  {
					 PageNo = Page;
					 PaperSize = ReportTypesUnit.Units.ReportTypesUnit.cDefaultPaperSize;
					 PaperOrientation = ReportTypesUnit.Units.ReportTypesUnit.cDefaultPageOrientation;
					 MaS.PageMarginsMM = ReportTypesUnit.Units.ReportTypesUnit.cUndefinedMarginsMM;
				  }
				  // Determine page number to be printed to the report page
				  switch (Options.PageNumberUsage)
				  {
					 case ReportTypesUnit.TPageNumberUsage.pnuDesigned:
						{
						   PrintPageNo = PageNo;
						   break;
						}
					 case ReportTypesUnit.TPageNumberUsage.pnuSerial:
						{
						   PrintPageNo = Page;
						   break;
						}
					 // Counted numbering uses NewPageNo, which grows only for pages the render
					 // event accepts, so skipped pages leave no gaps.
					 case ReportTypesUnit.TPageNumberUsage.pnuCounted:
						{
						   PrintPageNo = NewPageNo;
						   break;
						}
					 default:
						{
						   PrintPageNo = Page;
						   break;
						}
				  }
				  // Closes the previous sheet when this page begins a new one. SheetOpen prevents
				  // closing a sheet that was never started.
				  if (((NewPageNo > 1)
						  && PrinterDevice.Printing)
						&& ((NewPageNo - 1) % Options.PagesPerSheet == 0) && SheetOpen)
				  {
					 Err = Borland.Vcl.Units.Windows.EndPage(MemoryDC);
					 SheetOpen = false;
					 if (Err < 0 && Err != -2 && Err != -3)
					 {
						// SP_PENDING error is ignored to avoid an exception at print cancel
						PrinterDevice.ShowError(Err);
					 }
					 // After closing a sheet, the document is ended every sheet for simplex but
					 // only every second sheet for duplex. For example, with duplex and 2 per
					 // sheet, (NewPageNo-1) % 4 == 0 ends it after pages 4 and 8.
					 if (Options.PaperTrayIndex == -2
						|| FStartDocBetweenPapers)
					 {
						if (Options.DuplexMode == ReportTypesUnit.TDuplexMode.dmNoDuplex && (NewPageNo - 1) % Options.PagesPerSheet == 0
						   || Options.DuplexMode != ReportTypesUnit.TDuplexMode.dmNoDuplex && (NewPageNo - 1) % (2 * Options.PagesPerSheet) == 0)
						{
						   PrinterDevice.EndPrintingDoc();
						}
					 }
				  }
				  // Per-page orientation switching happens only with one page per sheet and
				  // without report printout options. Under pouChosen, from the second page on, an
				  // orientation changed earlier is reset to the saved one.
				  if (Options.PagesPerSheet == 1
					&& !ReportGeneratorManagerUnit.TReportGeneratorManager.GetInstance().UseReportPrintoutOptions)
				  {
					 if (Options.OrientationUsage == ReportTypesUnit.TPageOrientationUsage.pouPerPage
						&& PaperOrientation != Options.PaperOrientation)
					 {
						PrinterDevice.SetPaperOrientation(PaperOrientation);
					 }
					 else
					 {
						if (Options.OrientationUsage == ReportTypesUnit.TPageOrientationUsage.pouChosen
						   && NewPageNo > 1
						   && OrgPaperOrientation != Options.PaperOrientation)
						{
						   PrinterDevice.SetPaperOrientation(OrgPaperOrientation);
						}
					 }
				  }
				  // The event can skip a page, and a pending abort skips every remaining page.
				  // Skipped pages do not advance NewPageNo.
				  if (ReportGeneratorManagerUnit.TReportGeneratorManager.GetInstance().DoShallRenderPageEvent(this,Report.GetId(),PrintPageNo,NewPageNo,PaperSize,PaperOrientation,MaS.PageMarginsMM) && !PrinterDevice.AbortingPrintJob)
				  {
					 // The document starts lazily at the first accepted page, so a pass whose
					 // pages are all skipped starts no new document here.
					 if (!PrinterDevice.Printing)
					 {
						if (FCanvas == null)
						{
						   FCanvas = new TCanvas();
						}
						PrinterDevice.StartPrintingDoc(FCanvas,Report.GetReportName());
					 }
					 FCanvas.Refresh();
					 // StartPage is called only for the first page of a sheet. Later pages on the
					 // same sheet draw into the page already open.
					 if (((NewPageNo - 1) % Options.PagesPerSheet == 0) && (Borland.Vcl.Units.Windows.StartPage(MemoryDC) < 1))
					 {
						PrinterDevice.ShowError(10030);
					 }
					 SheetOpen = true;
					 if (Page != -1)
					 {
						ReportGeneratorManagerUnit.TReportGeneratorManager.GetInstance().DoPreRenderPageEvent(this,Report,Page);
						Borland.Vcl.Units.Windows.SetBkMode(MemoryDC,1);
						Borland.Vcl.Units.Windows.SetMapMode(MemoryDC,8);
						PrinterPaperSize = PrinterDevice.PrinterPaperSizePixels;
						MaSPrinter.PageSizeMM = PrinterDevice.PrinterPaperSizeMM;
						Options.FitReportPage(PageNo,Page,NewPageNo,PaperSize,PaperOrientation,ref MaS,ref MaSPrinter);
						// The device offset moves the printable area without changing its size: it
						// is added on the left and top and subtracted on the right and bottom.
						GeneratedMargins.Left = MaSPrinter.PageMarginsMM.Left + Options.DeviceOffsetMM.X;
						GeneratedMargins.Top = MaSPrinter.PageMarginsMM.Top + Options.DeviceOffsetMM.Y;
						GeneratedMargins.Right = MaSPrinter.PageMarginsMM.Right - Options.DeviceOffsetMM.X;
						GeneratedMargins.Bottom = MaSPrinter.PageMarginsMM.Bottom - Options.DeviceOffsetMM.Y;
						Options.SetGeneratedMarginsMM(GeneratedMargins);
						Options.SetReportMarginsMM(MaS.PageMarginsMM);
						//Find the print offset in the current resolution
						PrintOffsetPixels.X = (int)(Math.Round(GeneratedMargins.Left * PrinterDevice.Resolution.X / 25.4) - PrinterDevice.PrinterMarginsPixels.Left);
						PrintOffsetPixels.Y = (int)(Math.Round(GeneratedMargins.Top * PrinterDevice.Resolution.Y / 25.4) - PrinterDevice.PrinterMarginsPixels.Top);
						//Save the scaling parameters for the report
						ScaleData = Report.GetViewPortCurrentScale();
						ScaleData.ViewPortType = ReportTypesUnit.TViewPortType.vptPrinter;
						// The window extent is the report page in report dots (210 mm at 300 dpi
						// gives round(2480.3) = 2480). The viewport extent is the printer page in
						// pixels times both fit scales, so one report dot maps to viewport/window
						// pixels.
						ViewPortWndExtentX = (int)Math.Round(MaS.PageSizeMM.X / 25.4 * DeviceResolution);
						ViewPortWndExtentY = (int)Math.Round(MaS.PageSizeMM.Y / 25.4 * DeviceResolution);
						Borland.Vcl.Units.Windows.SetWindowExtEx(MemoryDC,ViewPortWndExtentX,ViewPortWndExtentY,IntPtr.Zero);
						ViewPortExtentX = (int)Math.Round(PrinterPaperSize.X * MaSPrinter.PageScale.X * MaS.PageScale.X);
						ViewPortExtentY = (int)Math.Round(PrinterPaperSize.Y * MaSPrinter.PageScale.Y * MaS.PageScale.Y);
						Borland.Vcl.Units.Windows.SetViewportExtEx(MemoryDC,ViewPortExtentX,ViewPortExtentY,IntPtr.Zero);
						// DPI stored for the report is 300 times that ratio. For example, a
						// 4960-pixel viewport over a 2480-dot window gives 600.
						ScaleData.DPI = (int)Math.Round(300 * (ViewPortExtentX / (double)ViewPortWndExtentX));
						ScaleData.Scale = 100;
						ScaleData.WndX = ViewPortWndExtentX;
						ScaleData.WndY = ViewPortWndExtentY;
						ScaleData.ViewPortX = ViewPortExtentX;
						ScaleData.ViewPortY = ViewPortExtentY;
						Report.SetViewPortCurrentScale(ScaleData);
						// The origin is set last, so drawing starts at the offset computed above
						// with the extents already in place.
						Borland.Vcl.Units.Windows.SetViewportOrgEx(MemoryDC,PrintOffsetPixels.X,PrintOffsetPixels.Y,IntPtr.Zero);
						Report.RenderPage(PageSequenceId,Page,FCanvas,100);
						ReportGeneratorManagerUnit.TReportGeneratorManager.GetInstance().DoPostRenderPageEvent(this,Report,Page);
					 }
					 NewPageNo++;
				  }
			   }
			}
			finally
				{
			   // Runs even after an exception and closes an open sheet. The document is ended, and
			   // the canvas freed, when a StartDocBetween flag is set or no outer print job is
			   // running.
			   if (PrinterDevice.Printing)
			   {
				  Err = SheetOpen ? Borland.Vcl.Units.Windows.EndPage(MemoryDC) : 0;
				  if (Err < 0 && Err != -2 && Err != -3)
				  {
					 // SP_PENDING error is ignored to avoid an exception at print cancel
					 PrinterDevice.ShowError(Err);
				  }
				  if (FStartDocBetweenReports
					 || FStartDocBetweenPapers
					 || !PrinterDevice.InPrintJob)
				  {
					 PrinterDevice.EndPrintingDoc();
					 object tempRefVar_FCanvas = FCanvas;
					 SysUtils.FreeAndNil(ref tempRefVar_FCanvas);
					 FCanvas = (TCanvas) tempRefVar_FCanvas;
				  }
						else if (Options.DuplexMode != ReportTypesUnit.TDuplexMode.dmNoDuplex && ((NewPageNo - 1) - 1) % (2 * Options.PagesPerSheet) < Options.PagesPerSheet)
				  {
					 //Send empty page to printer to keep landscape/portrait paper orientation in duplex printing
					 if (Borland.Vcl.Units.Windows.StartPage(MemoryDC) < 1)
					 {
						PrinterDevice.ShowError(10030);
					 }
					 Err = Borland.Vcl.Units.Windows.EndPage(MemoryDC);
					 if (Err < 0 && Err != -2 && Err != -3)
					 {
						// SP_PENDING error is ignored to avoid an exception at print cancel
						PrinterDevice.ShowError(Err);
					 }
				  }
			   }
				}
			// This restore and the post-render event run only if the loop finished without an
			// exception.
			if (OrgPaperOrientation != Options.PaperOrientation)
			{
			   PrinterDevice.SetPaperOrientation(OrgPaperOrientation,ref ReportMargins,ref MarginDiffs); // Set back the orientation
			}
			if (OrgOrientationUsage != Options.OrientationUsage)
			{
			   Options.SetOrientationUsage(OrgOrientationUsage);
			}
			ReportGeneratorManagerUnit.TReportGeneratorManager.GetInstance().DoPostRenderReportEvent(this,Report);
		 }
	  }

	  public TPrintoutGenerator()
	  {

		 this.FCanvas = null;
		 this.FStartDocBetweenReports = false;
		 this.FStartDocBetweenPapers = false;
	  }

	  /// <summary>
	  /// Only records disposal. FCanvas is not released here.
	  /// </summary>
	  public virtual void Dispose()
	  {
		 if (!Disposed_)
		 {
			Disposed_ = true;
		 }
	  }

	  // Реализация ReportTypesUnit.IPageRenderer /// ReportTypesUnit.IPageRenderer
	  public object GetAsObject()
	  {
		 return this;
	  }

	  /// <summary>
	  /// Pairs with EndPrintJob, which also frees the canvas.
	  /// </summary>
	  public bool StartPrintJob()
	  {
		 bool Result;

		 ReportGeneratorManagerUnit.TReportGeneratorManager Manager;

		 Manager = ReportGeneratorManagerUnit.TReportGeneratorManager.GetInstance();
		 Result = Manager.PrinterDevice.StartPrintJob();
		 return Result;
	  }

	  public bool EndPrintJob()
	  {
		 bool Result;

		 Result = ReportGeneratorManagerUnit.TReportGeneratorManager.GetInstance().PrinterDevice.EndPrintJob();
		 if (FCanvas != null)
		 {
			object tempRefVar_FCanvas = FCanvas;
			SysUtils.FreeAndNil(ref tempRefVar_FCanvas);
			FCanvas = (TCanvas) tempRefVar_FCanvas;
		 }
		 return Result;
	  }

	  public void AbortPrintJob()
	  {
		 ReportGeneratorManagerUnit.TReportGeneratorManager.GetInstance().PrinterDevice.AbortPrintJob();
	  }

	  public bool Printing()
	  {
		 return ReportGeneratorManagerUnit.TReportGeneratorManager.GetInstance().PrinterDevice.Printing;
	  }

	  /// <summary>
	  /// No job starts when Copies is zero or less or the manager cannot start one. The finally
	  /// still calls the manager's EndPrintJob on both of these early returns.
	  /// </summary>
	  public void OnPreviewPrintEvent(ReportTypesUnit.IRendableReportData Report, string PageSequenceId, int ActivePageNo, ReportTypesUnit.TPrintPageOption PrintPageOption)
	  {

		 try
		 {
				if (ReportGeneratorManagerUnit.TReportGeneratorManager.GetInstance().Options.Copies <= 0 || !ReportGeneratorManagerUnit.TReportGeneratorManager.GetInstance().StartPrintJob(null))
				{
					return;
				}
				if (ReportGeneratorManagerUnit.TReportGeneratorManager.GetInstance().DoShallRenderReportEvent(this,Report.GetId(),false,ActivePageNo,PrintPageOption) && ReportGeneratorManagerUnit.TReportGeneratorManager.GetInstance().Options.Copies > 0)
			{
			   // ppoCurrentPage prints only the active page number as its sequence, and ppoAll
			   // uses the report's active sequence. Any other option leaves the sequence
			   // unchanged.
			   if (PrintPageOption != ReportTypesUnit.TPrintPageOption.ppoAll)
				{
					if (PrintPageOption == ReportTypesUnit.TPrintPageOption.ppoCurrentPage)
						{
							Report.SetPrintoutPageSequence(SysUtils.IntToStr(ActivePageNo));
						}
					} else
				{
					Report.SetPrintoutPageSequence(Report.GetActivePageSequence());
				}
				int CopyCount = ReportGeneratorManagerUnit.TReportGeneratorManager.GetInstance().Options.Copies;
				for (int Copy = 1; Copy <= CopyCount; Copy++)
				{
					this.DoPrint(Report);
				}
				}
			 }
		 finally
			{
			ReportGeneratorManagerUnit.TReportGeneratorManager.GetInstance().EndPrintJob();
		 }
	  }

	  /// <summary>
	  /// A job is started here only if the manager has none, and then it is ended in the finally.
	  /// Inside an existing job with no open document, a document is started here unless a
	  /// StartDocBetween flag is set or the job carries a single report's title.
	  /// </summary>
	  public void RenderPages(ReportTypesUnit.IRendableReportContainer RendableReportContainer)
	  {
		 int ICopies;
		 int IRepPart;
		 bool InitialPrintJob;
		 TObjectList List;
		 TReportData ReportData;
		 ReportGeneratorManagerUnit.TReportGeneratorManager Manager;
		 int I;
		 ReportTypesUnit.IRendableReportData Report;
		 if ((RendableReportContainer == null) || ReportGeneratorManagerUnit.TReportGeneratorManager.GetInstance().Options.Copies == 0 || ReportGeneratorManagerUnit.TReportGeneratorManager.GetInstance().PrinterDevice.AbortingPrintJob )
		 {
			return;
		 }
		 List = null;
		 ReportData = null;
		 InitialPrintJob = false;
		 Manager = ReportGeneratorManagerUnit.TReportGeneratorManager.GetInstance();
		 try
		 {
				if (!Manager.InPrintJob)
				{
					Manager.SetDocumentName(RendableReportContainer);
					// When this is true, later calls in the same job skip starting a document
					// here, leaving DoPrint to start it.
					Manager.InLocalPrintJobWithOneReport = Manager.UseSingleReportIdAsTitle && RendableReportContainer.GetReportCount() == 1;
					InitialPrintJob = true;
					if (!ReportGeneratorManagerUnit.TReportGeneratorManager.GetInstance().StartPrintJob(null))
					{
						return;
					}
				}
				else if (!Manager.Printing)
				{
					if (!Manager.InLocalPrintJobWithOneReport || !Manager.UseSingleReportIdAsTitle)
					{
						if (!FStartDocBetweenReports && !FStartDocBetweenPapers)
						{
							FCanvas = new TCanvas();
								if (!Manager.PrinterDevice.StartPrintingDoc(FCanvas,Manager.GetDocumentName()))
							{
								return;
							}
						}
					}
				}
				// Collated mode runs over all reports once per copy. For example, 2 copies of A
				// and B print A, B, A, B. Report data is built on the first copy and reused by
				// position later, and each report is finished only after the last copy.
				if (ReportGeneratorManagerUnit.TReportGeneratorManager.GetInstance().Options.CollateReports)
				{
					List = new TObjectList();
					for (IRepPart = 1; IRepPart <= ReportGeneratorManagerUnit.TReportGeneratorManager.GetInstance().Options.Copies; IRepPart++)
					  {
						 I = 0;
						 RendableReportContainer.InitReportLoop();
						 Report = RendableReportContainer.GetNextReport();
						 if (Report != null)
						 {
							do
							   {
								  try {
								  if (IRepPart == 1)
								  {
									 ReportData = new TReportData();
									 TPrintoutGenerator.InitReportData(Report,ref ReportData);
									 List.Add(ReportData);
								  }
								  else
								  {
									 ReportData = List.get_Items(I) as TReportData;
									 I++;
								  }
								  ReportGeneratorManagerUnit.TReportGeneratorManager.GetInstance().Options.MaxPageNo = ReportData.PageCount;
								  // The third argument is true when this call joined a job that
								  // was already running.
								  if (ReportGeneratorManagerUnit.TReportGeneratorManager.GetInstance().DoShallRenderReportEvent(this,ReportData.ReportId,!InitialPrintJob,-1,ReportTypesUnit.TPrintPageOption.ppoAll))
								  {
									 this.DoPrint(Report);
								  }
								  } finally {
								  if (IRepPart == ReportGeneratorManagerUnit.TReportGeneratorManager.GetInstance().Options.Copies)
								  {
                                     {
                                         Report.DoneReport(ReportData.PageSequenceId);
                                     }
								  }
								  Report = RendableReportContainer.GetNextReport();
								  // Cleared so the outer finally does not free an object that List
								  // still holds.
								  ReportData = null;
								  }
							} while (Report != null);
						 }
					  }
				}
				else
				{
				  // Non-collated mode reuses one TReportData, refilled for each report and freed
				  // in the finally. Each report prints all its copies back to back and is then
				  // finished.
				  RendableReportContainer.InitReportLoop();
				  Report = RendableReportContainer.GetNextReport();
				  ReportData = new TReportData();
				  if (Report != null)
				  {
					 do
						{
						   try {
						   TPrintoutGenerator.InitReportData(Report,ref ReportData);
						   ReportGeneratorManagerUnit.TReportGeneratorManager.GetInstance().Options.MaxPageNo = ReportData.PageCount;
						   if (ReportGeneratorManagerUnit.TReportGeneratorManager.GetInstance().DoShallRenderReportEvent(this,ReportData.ReportId,!InitialPrintJob,-1,ReportTypesUnit.TPrintPageOption.ppoAll))
						   {
							  for (ICopies = 1; ICopies <= ReportGeneratorManagerUnit.TReportGeneratorManager.GetInstance().Options.Copies; ICopies++)
							  {
								 this.DoPrint(Report);
							  }
						   }
						   } finally {
						   // DoneReport runs even if printing a copy threw.
						   Report.DoneReport(ReportData.PageSequenceId);
						   Report = RendableReportContainer.GetNextReport();
						   }
						} while (Report != null);
				  }
				}
		} finally {
         if (InitialPrintJob)
			{
			   ReportGeneratorManagerUnit.TReportGeneratorManager.GetInstance().EndPrintJob();
			}
			List?.Free();
			ReportData?.Free();
        }
		}

	  public bool IsPreviewer()
	  {
		 return false;
	  }

	  public bool IsExportFilter()
	  {
		 return false;
	  }

	  [Browsable(false)]
	  public bool StartDocBetweenReports
		  {
		  get
			{
			  return FStartDocBetweenReports;
		  }
	  set
			{

			   FStartDocBetweenReports = value;
		 }
	  }

	  [Browsable(false)]
	  public bool StartDocBetweenPapers
		  {
		  get
			{
			  return FStartDocBetweenPapers;
		  }
	  set
			{

			   FStartDocBetweenPapers = value;
		 }
	  }

	  /// <summary>
	  /// InitReport starts the report, and the sequence id it returns is later used for
	  /// GetPageCount and DoneReport. Data must already be non-null.
	  /// </summary>
	  private static void InitReportData([In] ReportTypesUnit.IRendableReportData Report, ref TReportData Data)
	  {
		 Data.PageSequenceId = Report.InitReport();
		 Data.ReportId = Report.GetId();
		 Data.ReportName = Report.GetReportName();
		 Data.PageCount = Report.GetPageCount(Data.PageSequenceId);
	  }

	}
}
