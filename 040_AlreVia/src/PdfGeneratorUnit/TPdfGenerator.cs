/*
 * Exports reports to PDF by drawing each page into a temporary metafile and handing that file to
 * static PDF functions on the PdfGeneratorUnit unit class, which keep the open document as shared
 * state. Execute opens an export job when no document is open or one is printing: StartExportJob
 * copies the settings and may prompt for a file name, and StartPrintJob creates the file.
 * RenderPages then walks the container's reports and pages, passing each page through Wmf96 and
 * AddPage, then deleting the temporary file. After its pages, a report's attachments can be
 * embedded, with MIME types from a static handler or an extension table. Whoever starts a job ends
 * it in a finally block, so a nested call that finds a document already open leaves it open.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Borland.Delphi;
using Borland.Vcl;
using ReportTypesUnit;
using RenderOptionsUnit;
using ReportGeneratorManagerUnit;
using PdfExportSettingsUnit;


namespace PdfGeneratorUnit
{ 
  [global::Borland.Delphi.TUnitNameAttribute("PdfGeneratorUnit")]
  public partial class TPdfGenerator : global::ReportGeneratorExportUnit.TExportMethod, global::ReportTypesUnit.IPageRenderer, IDisposable
  {
    /// <summary>
    /// Owned by the generator and freed in Dispose; its ExportSettings is cleared by EndPrintJob.
    /// </summary>
    internal TPdfExportOptions FExportOptions;
    /// <summary>
    /// Starts at -1, is set to 1 by StartPrintJob, and goes up once for each page added.
    /// </summary>
    internal int FCountedPageNo;
    /// <summary>
    /// Static, so one handler serves every instance; it is read and written through synchronized
    /// accessors.
    /// </summary>
    internal static TGetMimeType FOnGetMimeType;
    protected internal bool Disposed_;
    /// <summary>
    /// Returns the path of a new temporary metafile holding one rendered page; the caller must
    /// delete it. The page size always comes from row 1 of cPageSizeMetricsArray, whatever the
    /// report's paper size, and the screen DC is released even on failure.
    /// </summary>
    internal string Wmf96(IRendableReportData Report, string PageSequenceId, int PageNo)
    {
      int screenDpi;
      TMetafile metafile;
      TMetafileCanvas metafileCanvas;
      double pageWidthMM;
      string result;
      IntPtr canvasHandle = default, screenDC;
      int metafileWidth, metafileHeight;
      string tempFileName = global::CyveviaSystemUtils.TFileUtils.GetTempFileName(false, "");
      pageWidthMM = global::ReportTypesUnit.Units.ReportTypesUnit.cPageSizeMetricsArray[1, 0];
      double pixelsPerMMX, pixelsPerMMY;
      double pageHeightMM = global::ReportTypesUnit.Units.ReportTypesUnit.cPageSizeMetricsArray[1, 1];
      screenDpi = global::Borland.Vcl.Units.Forms.Screen.PixelsPerInch;
      screenDC = global::Borland.Vcl.Units.Windows.GetDC(IntPtr.Zero);
      try
      {
        metafile = new TMetafile();
        try
        {
          int viewPortWidth, viewPortHeight;
          global::ReportTypesUnit.TPageMarginsMM margins = Report
            .GetPageMargins(PageSequenceId, PageNo);
          // Page millimetres to screen pixels: at 96 dpi a 254 mm width gives 960.
          viewPortWidth = (int) Math.Round(screenDpi * pageWidthMM / 2.54E1);
          viewPortHeight = (int) Math.Round(screenDpi * pageHeightMM / 2.54E1);
          pixelsPerMMX = (global::Borland.Vcl.Units.Windows.GetDeviceCaps(screenDC, 4) / 2.54E1);
          pixelsPerMMY = (global::Borland.Vcl.Units.Windows.GetDeviceCaps(screenDC, 6) / 2.54E1);
          global::Borland.Vcl.Units.Windows.GetDeviceCaps(screenDC, 8);
          global::Borland.Vcl.Units.Windows.GetDeviceCaps(screenDC, 10);
          // The metafile is sized by scaling the page millimetres with a ratio of two capabilities
          // of the screen device.
          metafileWidth = (int) Math.Round(pageWidthMM * global::Borland.Vcl.Units.Windows.GetDeviceCaps(screenDC, 8) / global::Borland.Vcl.Units.Windows.GetDeviceCaps(screenDC, 4));
          metafileHeight = (int) Math.Round(pageHeightMM * global::Borland.Vcl.Units.Windows.GetDeviceCaps(screenDC, 10) / global::Borland.Vcl.Units.Windows.GetDeviceCaps(screenDC, 6));
          metafile.SetSize(metafileWidth, metafileHeight);
          metafileCanvas = new TMetafileCanvas(metafile, screenDC);
          try
          {
            
            try
            {
              // The report's viewport record is overwritten with the values used here and handed
              // back before RenderPage, so the report can draw with the same mapping.
              TViewportDpiAndScale viewportScale = Report.GetViewPortCurrentScale();
              viewportScale.ViewPortType = TViewPortType.vptPdf; 
              viewportScale.DPI = screenDpi; 
              viewportScale.Scale = 100;
             
              canvasHandle = metafileCanvas.Handle;
              global::Borland.Vcl.Units.Windows.SetBkMode(canvasHandle, 1);
              global::Borland.Vcl.Units.Windows.SetMapMode(canvasHandle, 8);
              // The window extent is in report DPI units and the viewport extent in screen pixels,
              // so GDI maps report coordinates onto screen pixels; at 300 report dpi and 96 screen
              // dpi the factor is 0.32. The viewport origin is moved by the top and left margins
              // converted to pixels.
              int windowExtX = (int) Math.Round(Report
                                                  .GetReportDpi() * pageWidthMM / 2.54E1);
              int windowExtY = (int) Math.Round(Report
                                                  .GetReportDpi() * pageHeightMM / 2.54E1);
              global::Borland.Vcl.Units.Windows.SetWindowExtEx(canvasHandle, windowExtX, windowExtY, IntPtr.Zero);
              int viewportExtX = (int) Math.Round((double) viewPortWidth);
              int viewportExtY = (int) Math.Round((double) viewPortHeight);
              global::Borland.Vcl.Units.Windows.SetViewportExtEx(canvasHandle, viewportExtX, viewportExtY, IntPtr.Zero);
              global::Borland.Vcl.Units.Windows.SetViewportOrgEx(canvasHandle, (int) Math.Round(screenDpi * margins.Left / 2.54E1), (int) Math.Round(screenDpi * margins.Top / 2.54E1), IntPtr.Zero); 
              viewportScale.WndX = windowExtX;
              viewportScale.WndY = windowExtY;
              viewportScale.ViewPortX = viewportExtX;
              viewportScale.ViewPortY = viewportExtY;
              Report.SetViewPortCurrentScale(viewportScale);
              Report.RenderPage(PageSequenceId, PageNo, metafileCanvas, 100);
            }
            catch (Exception caught)
            {
              // Rendering errors are written to the debug output with their class name and not
              // rethrown, so whatever was drawn is still saved.
              global::Borland.Delphi.Units.System.__n27183e02080b4dd4d85181a9 = caught;
              Exception exception = caught;
              global::Borland.Vcl.Units.Windows.OutputDebugString("##### Exception: " + global::Borland.Delphi.TObjectHelper
                                                                                 .ClassName(global::Borland.Delphi.Units.System.__nef0726f7190bd53527b35cfc(exception)));
              global::Borland.Delphi.Units.System.__n27183e02080b4dd4d85181a9 = null;
            }
          }
          finally
          {
            metafileCanvas.Font.Name = "";
            metafileCanvas.Free();
          }
          // Saved only after the canvas is freed, because a VCL metafile receives its drawing when
          // its canvas is released.
          metafile.SaveToFile(tempFileName);
        }
        finally
        {
          metafile.Free();
        }
        result = tempFileName;
      }
      finally
      {
        global::Borland.Vcl.Units.Windows.ReleaseDC(IntPtr.Zero, screenDC);
      }
      return result;
    }
    /// <summary>
    /// Runs only when no document is open or one is printing; it starts its own print job when none
    /// is open and ends it in the finally block only if it started it.
    /// </summary>
    internal void RenderPagesNET(
      IRendableReportContainer RendableReportContainer)
    {
      int pageNo;
      IRendableReportData report;
      TRenderOptions renderOptions;
      bool portrait, jobStarted;
      string pageSequenceId;
      int pageIndex = default;
      TRendableOptions savedRendableOptions;
      string pageFileName;
      string outlinePath = "";
      if (!global::PdfGeneratorUnit.Units.PdfGeneratorUnit.IsPdfDocumentAssigned() | global::PdfGeneratorUnit.Units.PdfGeneratorUnit.IsPdfDocumentPrinting())
      {
        if (RendableReportContainer.GetReportCount() != 0)
        {
          jobStarted = false;
          renderOptions = TReportGeneratorManager.GetInstance().Options;
          try
          {
            if (!global::PdfGeneratorUnit.Units.PdfGeneratorUnit.IsPdfDocumentAssigned())
            {
              if (!StartPrintJob())
              {
                return;
              }
              jobStarted = true;
            }
            RendableReportContainer.InitReportLoop();
            report = RendableReportContainer.GetNextReport();
            if (report != null)
            {
              do
              {
                // The page sequence id returned here is used for the whole report and passed back
                // to DoneReport in the finally block.
                pageSequenceId = report.InitReport();
                renderOptions.MaxPageNo = report.GetPageCount(pageSequenceId);
                TReportGeneratorManager.GetInstance().DoPreRenderReportEvent(this, report);
                renderOptions.SetPageSequence(pageSequenceId);
                List<IAttachment> attachments;
                int attachmentIndex;
                try
                {
                  // Rendable options are set to roNone while the pages are drawn and restored
                  // afterwards, even on error.
                  savedRendableOptions = report.GetRendableOptions();
                  try
                  {
                    report.SetRendableOptions(TRendableOptions.roNone);
                    // If the ShallRender event refuses or the page sequence cannot be set up, the
                    // report adds no pages, but DoneReport still runs and the loop moves on.
                    if (TReportGeneratorManager.GetInstance()
                        .DoShallRenderReportEvent(this, report.GetId(), 
                          global::PdfGeneratorUnit.Units.PdfGeneratorUnit.IsPdfDocumentAssigned(), -1, TPrintPageOption.ppoAll)
                        && report.InitPageSequence(ref pageSequenceId, renderOptions.PageSequence, 
                          renderOptions.FolderPages))
                    {
                      // pageNo counts from 1 within each report, while GetNextPage moves pageIndex
                      // forward.
                      pageNo = 1;
                      while (report.GetNextPage(ref pageIndex))
                      {
                        pageFileName = Wmf96(report, pageSequenceId, pageNo);
                        if (pageNo != -1)
                        {
                          portrait = report.GetPageOrientation(pageSequenceId, (short) pageNo) == TPrinterOrientation.poPortrait;
                        }
                        else
                        {
                          portrait = global::ReportTypesUnit.Units.ReportTypesUnit.cDefaultPageOrientation == TPrinterOrientation.poPortrait;
                        }
                        try
                        {
                          // The outline path is built only on a report's first page, and only that
                          // page passes it to AddPage; later pages pass "".
                          if (pageNo == 1 && report.get_OutlinePath() != null)
                          {

                            outlinePath = this.LocalOutlinePath(report.get_OutlinePath());
                          }
                          global::PdfGeneratorUnit.Units.PdfGeneratorUnit.AddPage(pageFileName, portrait, global::Borland.Vcl.Units.StrUtils
                                                                             .IfThen(pageNo == 1, outlinePath, ""));
                          pageNo++;
                        }
                        finally
                        {
                          // The temporary file is deleted even when AddPage throws.
                          global::PdfGeneratorUnit.Units.PdfGeneratorUnit.RunDeleteFileWithCheck(pageFileName, "RenderPagesNET");
                        }
                        FCountedPageNo++;
                      }
                      // Attachments are added after all of the report's pages and filed under the
                      // same outline path; the link flag is true for atLinkToFile entries.
                      if (FExportOptions.FExportSettings.EmbeddAttachments)
                      {
                        attachments = 
                          report.GetAttachedFiles();
                        if (attachments != null)
                        {
                          int firstIndex = 0;
                          int lastIndex = attachments.Count - 1;
                          attachmentIndex = firstIndex;
                       
                          // The guard skips an empty list; the loop tests the index before
                          // incrementing, so a Count of 3 visits 0, 1 and 2.
                          if (lastIndex >= attachmentIndex)
                          {
                            do
                            {
                              global::PdfGeneratorUnit.Units.PdfGeneratorUnit.AddAttachment(attachments[attachmentIndex].Caption, attachments[attachmentIndex]
                                                                                .FilePath, GetMimeType(attachments[attachmentIndex].FilePath), 
                                attachments[attachmentIndex].AttachmentType == TAttachmentType.atLinkToFile, attachments[attachmentIndex].Url, outlinePath);
                            }
                            while (attachmentIndex++ != lastIndex);
                          }
                        }
                      }
                      // Raised only for reports that passed the ShallRender check.
                      TReportGeneratorManager.GetInstance().DoPostRenderReportEvent(this, report);
                    }
                  }
                  finally
                  {
                    report.SetRendableOptions(savedRendableOptions);
                  }
                }
                finally
                {
                  report.DoneReport(pageSequenceId);
                }
                report = RendableReportContainer.GetNextReport();
              }
              while (!(report == null));
            }
          }
          finally
          {
            if (jobStarted)
            {
              EndPrintJob();
            }
          }
        }
      }
    }
    /// <summary>
    /// A registered handler replaces the table entirely; otherwise the extension, including its
    /// dot, is compared without regard to case, and an unknown extension gives "".
    /// </summary>
    internal string GetMimeType(string FilePath)
    {
      string mimeType;
      if (get_OnGetMimeType() != null)
      {
        mimeType = get_OnGetMimeType().Invoke(FilePath);
      }
      else
      {
        string extension = global::Borland.Vcl.Units.SysUtils.ExtractFileExt(FilePath);
        if (global::Borland.Vcl.Units.SysUtils.SameText(extension, ".txt"))
        {
          mimeType = "text/plain";
        }
        else if (global::Borland.Vcl.Units.SysUtils.SameText(extension, ".jpg") || global::Borland.Vcl.Units.SysUtils.SameText(extension, ".jpeg"))
        {
          mimeType = "image/jpeg";
        }
        else if (global::Borland.Vcl.Units.SysUtils.SameText(extension, ".png"))
        {
          mimeType = "image/png";
        }
        else if (global::Borland.Vcl.Units.SysUtils.SameText(extension, ".rtf"))
        {
          mimeType = "application/rtf";
        }
        else if (global::Borland.Vcl.Units.SysUtils.SameText(extension, ".xls"))
        {
          mimeType = "application/vnd.ms-excel";
        }
        else if (global::Borland.Vcl.Units.SysUtils.SameText(extension, ".xlsx"))
        {
          mimeType = "application/vnd.openxmlformats-officedocument.spreadsheetml.sheet";
        }
        else if (global::Borland.Vcl.Units.SysUtils.SameText(extension, ".doc"))
        {
          mimeType = "application/msword";
        }
        else if (global::Borland.Vcl.Units.SysUtils.SameText(extension, ".docx"))
        {
          mimeType = "application/vnd.openxmlformats-officedocument.wordprocessingml.document";
        }
        else if (global::Borland.Vcl.Units.SysUtils.SameText(extension, ".ppt"))
        {
          mimeType = "application/vnd.ms-powerpoint";
        }
        else if (global::Borland.Vcl.Units.SysUtils.SameText(extension, ".pptx"))
        {
          mimeType = "application/vnd.openxmlformats-officedocument.presentationml.presentation";
        }
        else
        {
          mimeType = "";
        }
      }
      return mimeType;
    }

    /// <summary>
    /// Joins the entries with semicolons, so ["A", "B", "C"] gives "A;B;C"; null or an empty list
    /// gives "".
    /// </summary>
    private string LocalOutlinePath(List<string> OutlinePath)
    {
      int index, lastIndex;
      string result = "";
      if (OutlinePath != null)
      {
        index = 0;
        lastIndex = OutlinePath.Count - 1;
        if (lastIndex >= index)
        {
          do
          {
            if (index > 0)
            {
              result = result + ";" + OutlinePath[index];
            }
            else
            {
              result = OutlinePath[index];
            }
          } while (index++ != lastIndex);
        }
      }
      return result;
    }

    /// <summary>
    /// Forces the unit class's static initialization to run before this type is first used.
    /// </summary>
    static TPdfGenerator()
    {
      global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::PdfGeneratorUnit.Units.PdfGeneratorUnit).TypeHandle);
    }
   

    /// <summary>
    /// Registers under the id "PDF"; the page counter stays at -1 until a print job starts.
    /// </summary>
    public TPdfGenerator():
    base(global::PdfGeneratorUnit.TPdfGenerator.Id())
    {
      FExportOptions = new TPdfExportOptions(null);
      FCountedPageNo = -1;
    }
    /// <summary>
    /// FreeAndNil works on an object local, and the cast then leaves FExportOptions null.
    /// </summary>
    public virtual void Dispose()
    {
      if (!Disposed_)
      {
        object options = FExportOptions;
        global::Borland.Vcl.Units.SysUtils.FreeAndNil(ref options);
        FExportOptions = options as TPdfExportOptions;
        Disposed_ = true;
      }
    }


    public override object GetAsObject()
    {
      return this;
    }

    /// <summary>
    /// Creates the PDF file from the current settings; on any failure it closes the job through
    /// EndPrintJob and returns false without rethrowing.
    /// </summary>
    public bool StartPrintJob()
    {
      bool result = false;
      try
      {
        global::PdfGeneratorUnit.Units.PdfGeneratorUnit.NewPdfFile(ExportSettings.FileName, ExportSettings.ViewFile);
        FCountedPageNo = 1;
        result = true;
      }
      catch (Exception caught)
      {
        object exceptionObject = caught is global::System.Runtime.CompilerServices.RuntimeWrappedException
          ? ((global::System.Runtime.CompilerServices.RuntimeWrappedException) caught).WrappedException
          : caught;
        global::Borland.Delphi.Units.System.__n27183e02080b4dd4d85181a9 = exceptionObject;
        EndPrintJob();
        global::Borland.Delphi.Units.System.__n27183e02080b4dd4d85181a9 = null;
      }
      return result;
    }
    /// <summary>
    /// Closes the document only if one is open, then clears the settings and ends the base job; it
    /// returns true in every case.
    /// </summary>
    public bool EndPrintJob()
    {
      if (global::PdfGeneratorUnit.Units.PdfGeneratorUnit.IsPdfDocumentAssigned())
      {
        global::PdfGeneratorUnit.Units.PdfGeneratorUnit.ClosePdfFile();
      }
      FExportOptions.ExportSettings = null;
      base.EndExportJob();

      return true;
    }

    /// <summary>
    /// Aborts only a document that is open and not printing.
    /// </summary>
    public void AbortPrintJob()
    {
      if (global::PdfGeneratorUnit.Units.PdfGeneratorUnit.IsPdfDocumentAssigned() && !global::PdfGeneratorUnit.Units.PdfGeneratorUnit.IsPdfDocumentPrinting())
      {
        global::PdfGeneratorUnit.Units.PdfGeneratorUnit.AbortPdf();
      }
    }
    public bool Printing()
    {
      return global::PdfGeneratorUnit.Units.PdfGeneratorUnit.IsPdfDocumentAssigned();
    }

    public virtual void RenderPages(IRendableReportContainer RendableReportContainer)
    {
      RenderPagesNET(RendableReportContainer);
    }
    public bool IsPreviewer()
    {
      return false;
    }
    public bool IsExportFilter()
    {
      return true;
    }
    /// <summary>
    /// The PDF-specific steps run only when the base job started and Options has the class type
    /// compared here; StartPrintJob is called only when result is still true.
    /// </summary>
    public override bool StartExportJob(object Options)
    {
      bool result = base.StartExportJob(Options);
      if (result && Options != null && object.Equals(Borland.Delphi.TObjectHelper.ClassType(Options), global::PdfGeneratorUnit.TPdfExportOptions.ef.rq))
      {
        if (!object.Equals(FExportOptions, (Options as global::PdfGeneratorUnit.TPdfExportOptions))
            && (Options as global::PdfGeneratorUnit.TPdfExportOptions).ExportSettings != null)
        {
          // Stores the result of Duplicate on this generator's options instead of the caller's
          // settings object.
          FExportOptions.ExportSettings = (Options as global::PdfGeneratorUnit.TPdfExportOptions).ExportSettings.Duplicate();
        }
        if (FExportOptions.ExportSettings != null)
        {
          // Both a null and an empty file name count as missing; the document name plus ".pdf"
          // becomes the suggested name in the dialog.
          if (Borland.Delphi.Units.System.__n5c13c701d68c16d38d30a747(FExportOptions.ExportSettings.FileName, 
                null) == 0 || Borland.Delphi.Units.System.__n5c13c701d68c16d38d30a747(FExportOptions.ExportSettings.FileName, 
                "") == 0)
          {
            FExportOptions.ExportSettings.FileName = 
              TReportGeneratorManager.GetInstance().GetDocumentFileName() + ".pdf";
            TSaveDialog saveDialog = new global::Borland.Vcl.TSaveDialog(null);
            try
            {
              saveDialog.DefaultExt = "pdf";
              saveDialog.FileName = FExportOptions.ExportSettings.FileName;
              saveDialog.Filter = "Pdf | *.pdf";
              saveDialog.Options = TOpenOptions.ofOverwritePrompt;
              if (saveDialog.Execute(IntPtr.Zero))
              {
                FExportOptions.ExportSettings.FileName = saveDialog.FileName;
              }
              else
              {
                // If the dialog is cancelled, the base job is ended and false is returned before
                // any PDF file is created.
                base.EndExportJob();
                result = false;
                global::Borland.Delphi.Units.System.__n27183e02080b4dd4d85181a9 = null;
                return result;
              }
            }
            finally
            {
              saveDialog.Free();
            }
          }
        }
      }
      // Attachment captions and options are set with fixed values before each job starts.
      PdfGeneratorUnit.Units.PdfGeneratorUnit.SetAttachmentOptions(false, false, true, "Bifogade filer till \"%s\"", 
        ";Bifogade filer: %s", ";Bifogade filer", 
        "Sweden");
      int started;
      if (!result || !StartPrintJob())
      {
        started = 0;
      }
      else
      {
        started = 1;
      }
      result = started != 0;
      return result;
    }
    /// <summary>
    /// If the base job fails to end, EndPrintJob is skipped and the document stays open.
    /// </summary>
    public override bool EndExportJob()
    {
      int
        ended;
      if (!base.EndExportJob() || !EndPrintJob())
      {
        ended = 0;
      }
      else
      {
        ended = 1;
      }
      return ended != 0;
    }
    public override void AbortExportJob()
    {
      AbortPrintJob();
    }
    /// <summary>
    /// True only when a PDF document is open and the base class also reports exporting.
    /// </summary>
    public override bool Exporting()
    {
      int
        exporting;
      if (!Printing() || !base.Exporting())
      {
        exporting = 0;
      }
      else
      {
        exporting = 1;
      }
      return exporting != 0;
    }
    /// <summary>
    /// Starts an export job only when no document is open, so the RenderPagesNET call below finds a
    /// document open and does not start a second one.
    /// </summary>
    public override void Execute(IRendableReportContainer ReportContainer, 
      object Options)
    {
      if (!global::PdfGeneratorUnit.Units.PdfGeneratorUnit.IsPdfDocumentAssigned() | global::PdfGeneratorUnit.Units.PdfGeneratorUnit.IsPdfDocumentPrinting())
      {
        if (ReportContainer.GetReportCount() != 0)
        {
          bool exportStarted = false;
          try
          {
            if (!global::PdfGeneratorUnit.Units.PdfGeneratorUnit.IsPdfDocumentAssigned())
            {
              if (!StartExportJob(Options))
              {
                return;
              }
              exportStarted = true;
            }
            RenderPages(ReportContainer);
          }
          finally
          {
            if (exportStarted)
            {
              EndExportJob();
            }
          }
        }
      }
    }
    public override TExportType GetExportType()
    {
      return TExportType.etExportCanvas;
    }
    public override bool HasOptionsPanel()
    {
      return false;
    }
    public override UserControl GetOptionsUserControl()
    {
      return null;
    }
    /// <summary>
    /// Ignores the control and installs fresh settings that open the file afterwards and do not
    /// e-mail it; it always succeeds.
    /// </summary>
    public override bool SetFromOptionsUserControl(
      UserControl UserControl, ref string Msg)
    {
      FExportOptions.ExportSettings = new TPdfExportSettings();
      FExportOptions.ExportSettings.ViewFile = true;
      FExportOptions.ExportSettings.EMailFile = false;
      return true;
    }
    public override object GetOptions()
    {
      return FExportOptions;
    }
    public override string get_Caption()
    {
      return global::Borland.Delphi.Units.System.__n1ed976cf218efd4876055e6d(typeof(global::ReportGeneratorStrings.Units.ReportGeneratorStrings), "ReportGeneratorStrings:ExportPdf_Caption");
    }
    public override string get_GroupCaption()
    {
      return global::Borland.Delphi.Units.System.__n1ed976cf218efd4876055e6d(typeof(global::ReportGeneratorStrings.Units.ReportGeneratorStrings), "ReportGeneratorStrings:ExportGroupCaption_OtherFormats");
    }
    public static string Id()
    {
      return "PDF";
    }
    /// <summary>
    /// Passes through to the options object; null after EndPrintJob until new settings are set.
    /// </summary>
    [global::System.ComponentModel.Browsable(false)]
    public TPdfExportSettings ExportSettings
    {
      get{return FExportOptions.ExportSettings;
      }
      set{FExportOptions.ExportSettings = value;}
    }
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
    public static TGetMimeType get_OnGetMimeType()
    {
      return FOnGetMimeType;
    }

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
    public static void set_OnGetMimeType(TGetMimeType Value)
    {
      FOnGetMimeType = Value;
    }
    /// <summary>
    /// Adding replaces the single stored handler instead of combining with it, and removing does
    /// nothing, so a handler stays until another is set.
    /// </summary>
    [global::System.ComponentModel.Browsable(false)]
    public static event TGetMimeType OnGetMimeType
    {
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
      add
      {
        set_OnGetMimeType(value);
      }
      remove
      {
      }
    }
  }
}
