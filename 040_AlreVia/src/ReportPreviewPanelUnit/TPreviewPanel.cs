/*
 * Shows one page of a renderable report at a chosen zoom inside a scroll box that holds an inner
 * panel and a paint box. The navigation methods ask the report data for a page number.
 * SetActivePageNo then picks that page's paper size and orientation, or the defaults when there is
 * no page, and SetPageFormat stores the paper size in millimetres. The zoom methods turn those
 * millimetres and the panel size into FScale, UpdateZoom resizes and centres the inner panel, and
 * PaintReport maps the report's DPI units onto the paint box through isotropic GDI mapping. Scale
 * and zoom mode are saved through a settings singleton under keys that depend on how the panel is
 * hosted, and the generator manager's Previewing flag is set on construction and cleared on
 * Destroy.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using Borland.Delphi;
using Borland.Vcl;
using Borland.Vcl.Units;
using Math = System.Math;

namespace ReportPreviewPanelUnit
{
[Borland.Delphi.TUnitNameAttribute("ReportPreviewPanelUnit")]
public class TPreviewPanel : TCustomPanel
{
    /// <summary>
    /// Cached serial page count from the report data; 0 means not fetched yet, so SetReportData and
    /// SetPageSequenceId keep asking until it is nonzero.
    /// </summary>
    internal int FPages;
    /// <summary>
    /// -1 means no report page is shown; PaintReport then skips the renderer events and RenderPage.
    /// </summary>
    internal int FActivePageNo;
    internal ReportTypesUnit.TPaperSize FPageSize;
    internal Borland.Vcl.TPrinterOrientation FPageOrientation;
    /// <summary>
    /// Horizontal and vertical paper extents in millimetres, already swapped for landscape by
    /// SetPageFormat, and read by every zoom calculation.
    /// </summary>
    internal double FPaperSizeXInMM;
    internal double FPaperSizeYInMM;
    /// <summary>
    /// Zoom in percent, kept within 10..200 by SetScale.
    /// </summary>
    internal int FScale;
    internal ReportTypesUnit.IRendableReportData FReportData;
    internal string FPageSequenceId;
    internal Borland.Vcl.TScrollBox FScrollBox;
    internal Borland.Vcl.TPanel FRptPanel;
    internal Borland.Vcl.TPaintBox FRptPaintBox;
    /// <summary>
    /// Screen pixels per millimetre, PixelsPerInch / 25.4; at 96 dpi this is about 3.78.
    /// </summary>
    internal double FXFactor;
    internal double FYFactor;
    /// <summary>
    /// Chooses which zoom method ResizePanel runs again when the panel changes size.
    /// </summary>
    internal TZoomState FZoomState;
    /// <summary>
    /// -1 stands for no stored value; these three form fields are read and written only in the
    /// settings branch for the standalone preview form.
    /// </summary>
    internal int FFormWidth;
    internal int FFormHeight;
    internal bool FFormIsMaximized;
    internal bool FShowPrinterMargins;
    /// <summary>
    /// Set by InitReport when the parent is not a TPreviewForm; it selects the settings keys and
    /// makes Destroy save settings.
    /// </summary>
    internal bool FPanelInOtherForm;
    internal TPreviewInfo FPreviewInfo;
    /// <summary>
    /// When false, SetPageFormat and ScrollToBottom skip their immediate repaint of the paint box.
    /// </summary>
    internal bool FShallRefresh;

    /// <summary>
    /// Gives the canvas of the inner paint box, which is the surface PaintReport draws on.
    /// </summary>
    internal Borland.Vcl.TCanvas GetPreviewCanvas()
    {
        return FRptPaintBox.Canvas;
    }

    /// <summary>
    /// Only records the page and its paper format; the zoom is not recomputed here, so the inner
    /// panel keeps its bounds until a zoom method or a resize runs.
    /// </summary>
    internal void SetActivePageNo(int PageNo)
    {
        {
            int _UseReportSizeFlag = 0;
            // An empty or null sequence id counts as no report, just like page -1, and leads to
            // the default paper size and orientation.
            if (string.IsNullOrEmpty(FPageSequenceId) || PageNo == (-1))
                _UseReportSizeFlag = 0;
            else
                _UseReportSizeFlag = 1;
            bool _Use_Report_Size = _UseReportSizeFlag != 0;
            FActivePageNo = PageNo;
            // If the PageNo is set to -1, then there is not a report in the panel, so we use this case to set the panel information
            if (_Use_Report_Size)
                SetPageFormat(this, FReportData.GetPageSize(FPageSequenceId, FActivePageNo), FReportData.GetPageOrientation(FPageSequenceId, FActivePageNo));
            else
                SetPageFormat(this, ReportTypesUnit.Units.ReportTypesUnit.cDefaultPaperSize, ReportTypesUnit.Units.ReportTypesUnit.cDefaultPageOrientation);
        }
    }

    /// <summary>
    /// Sets the scaling factor used to display the report.
    /// </summary>
    ///<remarks>
    /// Valid values are from 10 to 200 percent.
    /// This will stop the preview panel from auto sizing the report, or fitting the report to the width of the panel.
    ///</remarks>
    internal void SetScale(int Scale)
    {
        // Out-of-range values are dropped without notice, so a computed zoom of, say, 250 leaves
        // FScale as it was. An equal value is skipped so that no needless relayout happens.
        if ((10 <= Scale && Scale <= 200) && Scale != FScale)
        {
            FScale = Scale;
            // The inner panel is resized before the whole control repaints, so the new size is
            // used when drawing.
            UpdateZoom();
            Refresh();
        }
    }

    internal void SetReportData(ReportTypesUnit.IRendableReportData AReportData)
    {
        FReportData = AReportData;
        // The page count is fetched only while it is still zero; a second report with a different
        // count keeps the old count unless Pages is reset to 0.
        if (FPages == 0)
            SetPages();
    }

    internal void SetPageSequenceId([In] string Value)
    {
        FPageSequenceId = Value;
        //	Fix PageCount after selecting a Tab!
        if (FPages == 0)
            SetPages();
    }

    /// <summary>
    /// Does nothing while no report data is set, which leaves FPages at 0 so that a later setter
    /// call tries again.
    /// </summary>
    internal void SetPages()
    {
        if (FReportData != null)
        {
            FPages = FReportData.GetSerialPageCount();
        }
    }
    /// <summary>
    /// OnPaint handler of the paint box. It fires the pre-render event, works out the page size in
    /// report-DPI units and the paper area in screen pixels, and stores the margins on the shared
    /// manager options. It then maps the DC isotropically from page units to paper pixels with the
    /// origin at the left/top margin, renders, restores the DC, and draws the border and shadow in
    /// plain pixels.
    /// </summary>
    internal void PaintReport(object Sender)
    {
        Borland.Vcl.TCanvas _PageCanvas = default(Borland.Vcl.TCanvas);
        ReportGeneratorManagerUnit.TReportGeneratorManager _Manager = default(ReportGeneratorManagerUnit.TReportGeneratorManager);
        int _Width = 0;
        int _Height = 0;
        Borland.Vcl.TPaintBox _RptPaintBox = default(Borland.Vcl.TPaintBox);
        // Paint the paint box in the preview panel with the report
        int _PageWidthMM = 0;
        int _PageHeightMM = 0;
        int _PaperSizeWidth = 0;
        int _PaperSizeHeight = 0;
        Borland.Vcl.TPoint _ReportOffset = default(Borland.Vcl.TPoint);
        IntPtr _DisplayContextHandle = IntPtr.Zero;
        int _OldDisplayContext = 0;

        // Initialize the preview for the report.
        ReportTypesUnit.IPageRenderer _PreviewGenerator = default(ReportTypesUnit.IPageRenderer);
        // The preview renderer and its pre-render event are used only while a page is active; the
        // post-render event below uses the same guard.
        if (FActivePageNo != (-1))
        {
            _PreviewGenerator = ReportGeneratorManagerUnit.TReportGeneratorManager.GetInstance().GetRenderer(typeof(PreviewGeneratorUnit.TBasePreviewGenerator));
            ReportGeneratorManagerUnit.TReportGeneratorManager.GetInstance().DoPreRenderPageEvent(_PreviewGenerator, FReportData, FActivePageNo);
        }
        _RptPaintBox = FRptPaintBox;
        ReportTypesUnit.TPageMarginsMM Margins = FReportData.GetPageMargins(PageSequenceId, FActivePageNo);

        ReportTypesUnit.TPaperSize PageSize = FReportData.GetPageSize(FPageSequenceId, FActivePageNo);
        Borland.Vcl.TPrinterOrientation PageOrientation = FReportData.GetPageOrientation(FPageSequenceId, FActivePageNo);

        // Column 0 of the metrics row feeds the window width and column 1 the height; these are
        // the same columns SetPageFormat uses for the portrait X and Y.
        double PageHeight_MM = ReportTypesUnit.Units.ReportTypesUnit.cPageSizeMetricsArray[(byte)PageSize, 0];
        double PageWidth_MM = ReportTypesUnit.Units.ReportTypesUnit.cPageSizeMetricsArray[(byte)PageSize, 1];
        // Millimetres to report device units is mm × dpi / 25.4; for example 210 mm at 600 dpi
        // gives 4960.6, rounded to 4961.
        int _MetricalPageWidth = (int)(Math.Round(((double)PageHeight_MM * FReportData.GetReportDpi() / 25.4)));
        int _MetricalPageHeight = (int)(Math.Round(((double)PageWidth_MM * FReportData.GetReportDpi() / 25.4)));
        // The paper area leaves out two ruler strips of 1/4 mm and one shadow strip of 1/2 mm. At
        // 96 dpi these come to 1+1+2 pixels, so an 800-pixel paint box gives 796.
        _PaperSizeWidth = _RptPaintBox.Width - (ScrMetricsToPixel(this, ((double)1) / 4) << 1) - ScrMetricsToPixel(this, ((double)1) / 2);
        _PaperSizeHeight = _RptPaintBox.Height - (ScrMetricsToPixel(this, ((double)1) / 4) << 1) - ScrMetricsToPixel(this, ((double)1) / 2);
        // Paper pixels divided by page inches gives pixels per inch of the page; for example 796 /
        // (210 / 25.4) = 96.3, rounded to 96, and a 20 mm left margin then maps to 20 × 96 / 25.4
        // = 76 pixels.
        _PageWidthMM = (int)(Math.Round((_PaperSizeWidth / (PageHeight_MM / 25.4))));
        _PageHeightMM = (int)(Math.Round((_PaperSizeHeight / (PageWidth_MM / 25.4))));
        _Manager = ReportGeneratorManagerUnit.TReportGeneratorManager.GetInstance();
        // The device offset moves the left/top margins inward and the right/bottom margins back by
        // the same amount. The generated margins and the raw margins are both stored on the
        // manager options before RenderPage is called.
        ReportTypesUnit.TPageMarginsMM GeneratedMargins = new ReportTypesUnit.TPageMarginsMM
        {
            Left = Margins.Left + _Manager.Options.DeviceOffsetMM.X,
            Top = Margins.Top + _Manager.Options.DeviceOffsetMM.Y,
            Right = Margins.Right - _Manager.Options.DeviceOffsetMM.X,
            Bottom = Margins.Bottom - _Manager.Options.DeviceOffsetMM.Y
        };
        _Manager.Options.SetGeneratedMarginsMM(GeneratedMargins);
        _Manager.Options.SetReportMarginsMM(Margins);
        _ReportOffset.X = (int)(Math.Round(GeneratedMargins.Left * _PageWidthMM / 25.4));
        _ReportOffset.Y = (int)(Math.Round(GeneratedMargins.Top * _PageHeightMM / 25.4));

        // Paint the white background of the preview so that we match the size of the actual page.
        _RptPaintBox.Canvas.FillRect(Types.Rect(0, 0, _RptPaintBox.Width - ScrMetricsToPixel(this, ((double)1) / 2), _RptPaintBox.Height - ScrMetricsToPixel(this, ((double)1) / 2)));
        _DisplayContextHandle = _RptPaintBox.Canvas.Handle;
        // Saving the DC state lets RestoreDC below switch back to pixel mapping, so the border and
        // shadow are drawn in screen pixels and not in report units.
        _OldDisplayContext = Windows.SaveDC(_DisplayContextHandle);
        Windows.SetBkMode(_DisplayContextHandle, Windows.TRANSPARENT);
        // MM_ISOTROPIC keeps the x and y scales equal; in this mode the window extent has to be
        // set before the viewport extent, so the order of the calls matters.
        Windows.SetMapMode(_DisplayContextHandle, Windows.MM_ISOTROPIC);
        // In landscape the window extents are swapped, so the longer side of the page runs
        // horizontally.
        switch (PageOrientation)
        {
            case Borland.Vcl.TPrinterOrientation.poPortrait:
                Windows.SetWindowExtEx(_DisplayContextHandle, _MetricalPageWidth, _MetricalPageHeight, IntPtr.Zero);
                break;
            case Borland.Vcl.TPrinterOrientation.poLandscape:
                Windows.SetWindowExtEx(_DisplayContextHandle, _MetricalPageHeight, _MetricalPageWidth, IntPtr.Zero);
                break;
        }

        // Records on the report data the same mapping that was just set on the DC, with preview
        // type, a fixed DPI of 96, the current scale and both extents, and writes it back through
        // SetViewPortCurrentScale.
        var _ViewPortInfo = FReportData.GetViewPortCurrentScale();
        _ViewPortInfo.ViewPortType = ReportTypesUnit.TViewPortType.vptPreview;
        Windows.SetViewportExtEx(_DisplayContextHandle, _PaperSizeWidth, _PaperSizeHeight, IntPtr.Zero);
        // Moving the viewport origin to the margin offset places logical (0,0) at the generated
        // top-left margin of the page.
        Windows.SetViewportOrgEx(_DisplayContextHandle, _ReportOffset.X, _ReportOffset.Y, IntPtr.Zero);
        _ViewPortInfo.DPI = 96;
        _ViewPortInfo.Scale = FScale;
        if (PageOrientation == Borland.Vcl.TPrinterOrientation.poPortrait)
        {
            _ViewPortInfo.WndX = _MetricalPageWidth;
            _ViewPortInfo.WndY = _MetricalPageHeight;
        }
        else
        {
            _ViewPortInfo.WndX = _MetricalPageHeight;
            _ViewPortInfo.WndY = _MetricalPageWidth;
        }
        _ViewPortInfo.ViewPortX = _PaperSizeWidth;
        _ViewPortInfo.ViewPortY = _PaperSizeHeight;
        FReportData.SetViewPortCurrentScale(_ViewPortInfo);
        if (FActivePageNo != (-1))
        {
            // Scale here is the property, that is FScale.
            FReportData.RenderPage(FPageSequenceId, FActivePageNo, _RptPaintBox.Canvas, Scale);
            ReportGeneratorManagerUnit.TReportGeneratorManager.GetInstance().DoPostRenderPageEvent(_PreviewGenerator, FReportData, FActivePageNo);
        }
        Windows.RestoreDC(_DisplayContextHandle, _OldDisplayContext);

        _PageCanvas = FRptPaintBox.Canvas;

        // Draws a border around the preview.
        _PageCanvas.Pen.Color = Borland.Vcl.TColor.clBlack;
        // The border pen is 1/4 mm wide in pixels, and the lines stop short of the shadow strip so
        // that the two do not overlap.
        _PageCanvas.Pen.Width = ScrMetricsToPixel(this, 0.25);
        _PageCanvas.MoveTo(0, 0);
        _PageCanvas.LineTo(0, _RptPaintBox.Height - ScrMetricsToPixel(this, 0.25) - ScrMetricsToPixel(this, 0.5));
        _PageCanvas.LineTo(_RptPaintBox.Width - ScrMetricsToPixel(this, 0.25) - ScrMetricsToPixel(this, 0.5), _RptPaintBox.Height - ScrMetricsToPixel(this, 0.25) - ScrMetricsToPixel(this, 0.5));
        _PageCanvas.LineTo(_RptPaintBox.Width - ScrMetricsToPixel(this, 0.25) - ScrMetricsToPixel(this, 0.5), 0);
        _PageCanvas.LineTo(0, 0);

        // Draws a shadow behind the preview
        _PageCanvas.Brush.Color = Borland.Vcl.TColor.clBlack;
        // The right strip starts 1/2 mm down and the bottom strip starts 1/2 mm right, which gives
        // an offset drop shadow.
        _PageCanvas.Rectangle(_RptPaintBox.Width - ScrMetricsToPixel(this, 0.5), ScrMetricsToPixel(this, 0.5), _RptPaintBox.Width, _RptPaintBox.Height);
        _PageCanvas.Rectangle(ScrMetricsToPixel(this, 0.5), _RptPaintBox.Height - ScrMetricsToPixel(this, 0.5), _RptPaintBox.Width, _RptPaintBox.Height);
    }

    /// <summary>
    /// OnResize handler: reruns the current zoom mode so that fit and width recompute the scale,
    /// while scale mode only re-centres the page.
    /// </summary>
    internal void ResizePanel(object Sender)
    {
        switch (FZoomState)
        {
            case TZoomState.zsZoomToFit:
                ZoomToFit();
                break;
            case TZoomState.zsZoomToScale:
                ZoomToScale();
                break;
            case TZoomState.zsZoomToWidth:
                ZoomToWidth();
                break;
        }
    }

    /// <summary>
    /// Resets the scroll positions first so that SetBounds works from the unscrolled origin, then
    /// sizes the inner panel to the paper × pixels-per-mm × scale/100 plus shadow and rulers. For
    /// example 210 mm at 96 dpi and 100 % gives 794, plus 2 for the shadow and 2 for the rulers,
    /// which is 798. In a 1000-pixel panel it is centred at (1000-798)/2 = 101.
    /// </summary>
    internal void UpdateZoom()
    {
        FScrollBox.VertScrollBar.Position = 0;
        FScrollBox.HorzScrollBar.Position = 0;
        int _PaperLength = 0;
        int _PaperWidth = 0;
        int _MarginLeft = 0;
        int _MarginTop = 0;
        int _RulerWidth = ScrMetricsToPixel(this, ((double)1) / 4);
        int _RulerHeight = ScrMetricsToPixel(this, ((double)1) / 4);
        int _ShadowWidth = ScrMetricsToPixel(this, ((double)1) / 2);
        int _ShadowHeight = ScrMetricsToPixel(this, ((double)1) / 2);

        _PaperLength = (int)(Math.Round((double)(FPaperSizeXInMM * FXFactor / 100) * FScale) + _ShadowWidth + (_RulerWidth << 1));
        _PaperWidth = (int)(Math.Round((double)(FPaperSizeYInMM * FYFactor / 100) * FScale) + _ShadowHeight + (_RulerHeight << 1));
        // The page is centred only while it is smaller than the panel; otherwise it starts at 0
        // and the scroll box scrolls.
        _MarginLeft = _PaperLength < Width ? (Width - _PaperLength) / 2 : 0;
        _MarginTop = _PaperWidth < Height ? (Height - _PaperWidth) / 2 : 0;

        FRptPanel.SetBounds(_MarginLeft, _MarginTop, _PaperLength, _PaperWidth);
        FRptPaintBox.Repaint();
    }

    /// <summary>
    /// Builds the control tree panel → client-aligned scroll box → inner panel (bounds later set by
    /// UpdateZoom) → client-aligned paint box whose OnPaint is PaintReport. It starts with no
    /// report, page -1, 100 % and zoom-to-width. The scroll increments are 5 mm in pixels, which is
    /// 19 at 96 dpi.
    /// </summary>
    public TPreviewPanel(System.ComponentModel.Component AOwner) : base(AOwner)
    {
        FReportData = null;
        FPageSequenceId = "";
        FPages = 0;
        FActivePageNo = -1;
        FScale = 100;
        FZoomState = TZoomState.zsZoomToWidth;
        FShowPrinterMargins = true;
        FPanelInOtherForm = false;
        FFormWidth = -1;
        FFormHeight = -1;
        FFormIsMaximized = false;
        FShallRefresh = true;
        Color = Borland.Vcl.TColor.clBtnShadow;
        // The initial paper extents come from row 1 of the metrics table until SetActivePageNo
        // sets the real format.
        FPaperSizeXInMM = ReportTypesUnit.Units.ReportTypesUnit.cPageSizeMetricsArray[1, 0];
        FPaperSizeYInMM = ReportTypesUnit.Units.ReportTypesUnit.cPageSizeMetricsArray[1, 1];
        FXFactor = Borland.Vcl.Units.Forms.Screen.PixelsPerInch / 25.4;
        FYFactor = Borland.Vcl.Units.Forms.Screen.PixelsPerInch / 25.4;

        FScrollBox = new Borland.Vcl.TScrollBox(this);
        FScrollBox.Parent = this;
        FScrollBox.Align = Borland.Vcl.TAlign.alClient;
        FScrollBox.VertScrollBar.Increment = (Borland.Vcl.TScrollBarInc)(Math.Round((double)(FXFactor * 5)));
        FScrollBox.VertScrollBar.Tracking = true;
        FScrollBox.HorzScrollBar.Increment = (Borland.Vcl.TScrollBarInc)(Math.Round((double)(FYFactor * 5)));
        FScrollBox.HorzScrollBar.Tracking = true;
        FScrollBox.DoubleBuffered = true;

        FRptPanel = new Borland.Vcl.TPanel(FScrollBox);
        FRptPanel.Parent = FScrollBox;
        FRptPanel.Color = Borland.Vcl.TColor.clBtnShadow;
        FRptPanel.Caption = "";
        FRptPanel.BevelOuter = Borland.Vcl.TBevelCut.bvNone;
        FRptPanel.Left = 10;
        FRptPanel.Top = 10;
        FRptPanel.Width = 200;
        FRptPanel.Height = 300;

        FRptPaintBox = new Borland.Vcl.TPaintBox(FRptPanel);
        FRptPaintBox.Parent = FRptPanel;
        FRptPaintBox.Color = Borland.Vcl.TColor.clWhite;
        FRptPaintBox.OnPaint = PaintReport;
        FRptPaintBox.Align = Borland.Vcl.TAlign.alClient;

        OnResize = ResizePanel;
        // Destroy clears this flag again, so its lifetime follows this panel.
        ReportGeneratorManagerUnit.TReportGeneratorManager.GetInstance().Previewing = true;
        FPreviewInfo.Init();
    }

    /// <summary>
    /// The Disposed_ guard makes a second call do nothing. A panel hosted outside the preview form
    /// saves its settings under the other-form keys before the base teardown.
    /// </summary>
    public override void Destroy()
    {
        if (!Disposed_)
        {
            if (FPanelInOtherForm)
            {
                WriteSettings();
            }
            // Tells the Report Generator Manager that no longer in Previewing mode, ie calculating and not printing
            ReportGeneratorManagerUnit.TReportGeneratorManager.GetInstance().Previewing = false;
            base.Destroy();
            Disposed_ = true;
        }
    }

    /// <summary>
    /// Method for settings the intial parameters in the preview panel.
    /// </summary>
    public void InitReport(ReportTypesUnit.IRendableReportData ReportData, string PageSequenceId, TPreviewInfo PreviewInfo)
    {
        SetReportData(ReportData);
        SetPageSequenceId(PageSequenceId);
        ToPage(PreviewInfo.StartPageIndex);
        FPreviewInfo = PreviewInfo;
        FPanelInOtherForm = (Parent as ReportPreviewFormUnit.TPreviewForm) == null;
    }

    /// <summary>
    /// Reads the <see cref="Scale"/> and <see cref="ZoomState"/> properties from the settings xml file and then calls <see cref="ZoomToScale(int)"/> or <see cref="ZoomToFit"/> method.
    /// </summary>
    ///<remarks>
    /// If no scaling key is found in the settings file, the report is zoomed to the width of the panel and the current values are written to the settings file.
    ///</remarks>
    public void ReadSettings(bool IsEmbeddedForm)
    {
        var Settings = CYVEVIASettingsUnit.TMEPSettings.GetInstance();
        int Scale = 0;
        int ZoomState;
        if (IsEmbeddedForm)
        {
            Scale = Settings.ReadInteger(REGISTRY_GROUP_KEY, REGISTRY_EMBEDDED_SCALING_KEY_NAME, -1);
            ZoomState = Settings.ReadInteger(REGISTRY_GROUP_KEY, REGISTRY_EMBEDDED_ZOOMSTATE_KEY_NAME, -1);
        }
        else if (FPanelInOtherForm)
        {
            Scale = Settings.ReadInteger(REGISTRY_GROUP_KEY, REGISTRY_PANEL_IN_OTHER_FORM_SCALING_KEY_NAME, -1);
            ZoomState = Settings.ReadInteger(REGISTRY_GROUP_KEY, REGISTRY_PANEL_IN_OTHER_FORM_ZOOMSTATE_KEY_NAME, -1);
        }
        else
        {
            Scale = Settings.ReadInteger(REGISTRY_GROUP_KEY, REGISTRY_SCALING_KEY_NAME, -1);
            ZoomState = Settings.ReadInteger(REGISTRY_GROUP_KEY, REGISTRY_ZOOMSTATE_KEY_NAME, -1);
            FFormWidth = Settings.ReadInteger(REGISTRY_GROUP_KEY, REGISTRY_FORMWIDTH_KEY_NAME, -1);
            FFormHeight = Settings.ReadInteger(REGISTRY_GROUP_KEY, REGISTRY_FORMHEIGHT_KEY_NAME, -1);
            FFormIsMaximized = Settings.ReadBool(REGISTRY_GROUP_KEY, REGISTRY_FORMISMAXIMIZED_KEY_NAME, false);
        }
        if (Scale == -1)
        {
            ZoomToWidth();
            WriteSettings(IsEmbeddedForm);
        }
        else
        {
            bool Handled = false;
            // The existence of valid ZoomState information will override the Scale setting.
            if (ZoomState != -1)
            {
                try
                {
                    // Fit runs zoom-to-width first so that scrollbars appearing from the width
                    // layout are already settled before the fit size is measured. Scale mode and
                    // unknown values are not handled here and fall through to ZoomToScale.
                    switch ((ReportPreviewPanelUnit.TZoomState)ZoomState)
                    {
                        case ReportPreviewPanelUnit.TZoomState.zsZoomToFit:
                            ZoomToWidth(); // corrects for a client width changed by the appearing scrollbar in the later calculation
                            ZoomToFit();
                            Handled = true;
                            break;
                        case ReportPreviewPanelUnit.TZoomState.zsZoomToWidth:
                            ZoomToWidth();
                            Handled = true;
                            break;
                    }
                }
                catch (Exception)
                {
                }
            }
            // Used for scale mode, an unknown mode or an exception while zooming; an out-of-range
            // stored scale is ignored by SetScale, and the current scale is then saved back.
            if (!Handled)
            {
                ZoomToScale(Scale);
                WriteSettings(IsEmbeddedForm);
            }
        }
    }

    /// <summary>
    /// Prints the pages of the current report being previewed by firing the <see cref="ReportGeneratorManagerUnit.TReportGeneratorManager.OnPreviewPrint">TReportGeneratorManager.OnPreviewPrint</see> event.
    /// </summary>
    /// <param name="PrintPageOption">Default option that is shown in the Page Setup dialog box</param>
    public void PrintPages(ReportTypesUnit.TPrintPageOption PrintPageOption)
    {
        // set default printpageoption
        FPreviewInfo.PrintPageOptionDefault = PrintPageOption;
        // The index is remembered because the print handler may change the active page sequence;
        // afterwards the sequence is initialised again and ToPage goes back, falling back to page
        // 1 if the index is no longer valid.
        int ActivePageIndex = FReportData.GetActivePageIndex();
        // With no handler nothing is printed, but the sequence reset and page restore still run.
        DoPreviewPrintEvent(PrintPageOption);
        // The method calling PageSetup may change the ActivePageSequence. -> Reset the customizer
        string _Discard = null;
        FReportData.InitPageSequence(ref _Discard, FReportData.GetActivePageSequence(), false);
        ToPage(ActivePageIndex);
    }
    /// <summary>
    /// Exports the pages of the current report to various formats by firing the <see cref="ReportGeneratorManagerUnit.TReportGeneratorManager.OnPreviewExport">TReportGeneratorManager.OnPreviewExport</see> event.
    /// </summary>
    public void ExportPages()
    {
        // Same save-and-restore of the active page as in PrintPages, around the export.
        int ActivePageIndex = FReportData.GetActivePageIndex();
        if (!DoPreviewExportEvent())
        {
            // Without a handler, or when the handler returns false, the built-in export dialog
            // opens for a single page, using the export methods listed in the preview info.
            ReportGeneratorExportFormUnit.TExportReportForm.ShowDialog(ReportGeneratorExportFormUnit.TExportReportForm.ProcessScope.PROCESS_SCOPE_SINGLEPAGE, (ReportTypesUnit.IRendableReportContainer)FReportData, FPreviewInfo.ExportMethods, FPreviewInfo.ShowNonActiveExportMethods, false);
        }
        string _Discard_ = null;
        FReportData.InitPageSequence(ref _Discard_, FReportData.GetActivePageSequence(), false);
        ToPage(ActivePageIndex);
    }

    /// <summary>
    /// Settings group and key names; each hosting variant (standalone form, embedded form, panel in
    /// another form) has its own scale and zoom-state keys.
    /// </summary>
    const string REGISTRY_GROUP_KEY = "PsReportPreview";                                // omitting trailing backslash
    const string REGISTRY_SCALING_KEY_NAME = "Zoom";
    const string REGISTRY_ZOOMSTATE_KEY_NAME = "ZoomState";
    const string REGISTRY_EMBEDDED_SCALING_KEY_NAME = "ZoomEmbedded";
    const string REGISTRY_EMBEDDED_ZOOMSTATE_KEY_NAME = "ZoomStateEmbedded";
    const string REGISTRY_FORMWIDTH_KEY_NAME = "FormWidth";
    const string REGISTRY_FORMHEIGHT_KEY_NAME = "FormHeight";
    const string REGISTRY_FORMISMAXIMIZED_KEY_NAME = "FormIsMaximized";
    const string REGISTRY_PANEL_IN_OTHER_FORM_SCALING_KEY_NAME = "ZoomPanelInOtherForm";
    const string REGISTRY_PANEL_IN_OTHER_FORM_ZOOMSTATE_KEY_NAME = "ZoomStatePanelInOtherForm";

    /// <summary>
    /// Writes the <see cref="Scale"/> and <see cref="ZoomState"/> properties to the GUI settings xml file.
    /// </summary>
    
    public void WriteSettings(bool IsEmbeddedForm = false)
    {
        var Settings = CYVEVIASettingsUnit.TMEPSettings.GetInstance();
        if (IsEmbeddedForm)
        {
            Settings.WriteInteger(REGISTRY_GROUP_KEY, REGISTRY_EMBEDDED_SCALING_KEY_NAME, FScale);
            Settings.WriteInteger(REGISTRY_GROUP_KEY, REGISTRY_EMBEDDED_ZOOMSTATE_KEY_NAME, (int)FZoomState);
        }
        else if (FPanelInOtherForm)
        {
            Settings.WriteInteger(REGISTRY_GROUP_KEY, REGISTRY_PANEL_IN_OTHER_FORM_SCALING_KEY_NAME, FScale);
            Settings.WriteInteger(REGISTRY_GROUP_KEY, REGISTRY_PANEL_IN_OTHER_FORM_ZOOMSTATE_KEY_NAME, (int)FZoomState);
        }
        else
        {
            Settings.WriteInteger(REGISTRY_GROUP_KEY, REGISTRY_SCALING_KEY_NAME, FScale);
            Settings.WriteInteger(REGISTRY_GROUP_KEY, REGISTRY_ZOOMSTATE_KEY_NAME, (int)FZoomState);
            Settings.WriteInteger(REGISTRY_GROUP_KEY, REGISTRY_FORMWIDTH_KEY_NAME, FFormWidth);
            Settings.WriteInteger(REGISTRY_GROUP_KEY, REGISTRY_FORMHEIGHT_KEY_NAME, FFormHeight);
            Settings.WriteBool(REGISTRY_GROUP_KEY, REGISTRY_FORMISMAXIMIZED_KEY_NAME, FFormIsMaximized);
        }
    }

    /// <summary>
    /// Return the height/width ratio of the report.
    /// </summary>
    public double Ratio()
    {
        double result = default(double);
        // Divides the horizontal extent by the vertical one after any landscape swap; for example
        // 210 / 297 gives about 0.707.
        result = (double)(FPaperSizeXInMM / FPaperSizeYInMM);
        return result;
    }

    /// <summary>
    /// Zooms so that the current report being previewed is just fitted into the panel.
    /// </summary>
    public void ZoomToFit()
    {
        // Does nothing without report data, which also leaves the zoom state unchanged.
        if (FReportData != null)
        {
            FZoomState = TZoomState.zsZoomToFit;
            // Calculate zoom factor that fits longer side of report into panel
            int _LengthZoomFactor = (int)(Math.Round(95 * (double)base.Width / (FPaperSizeXInMM * FXFactor)));
            int _WidthZoomFactor = (int)(Math.Round(95 * (double)base.Height / (FPaperSizeYInMM * FYFactor)));
            Scale = Borland.Vcl.Units.Math.IfThen(_LengthZoomFactor < _WidthZoomFactor, _LengthZoomFactor, _WidthZoomFactor);
            // Called explicitly because the Scale setter skips UpdateZoom when the value has not
            // changed.
            UpdateZoom();
            // The scrollbars are hidden because the whole page fits inside the panel.
            FScrollBox.AutoScroll = false;
            FScrollBox.VertScrollBar.Visible = false;
            FScrollBox.HorzScrollBar.Visible = false;
        }
    }
    /// <summary>
    /// Sets the scaling factor used to display the report.
    /// </summary>
    /// <param name="aScale">Scaling factor in percent. Default is -1.</param>
    ///<remarks>
    /// Default means, the currently set Scale is used. Otherwise a specific value for the Scale is set.
    /// This stop the preview panel from auto sizing the report, or fitting the report to the width of the panel.
    ///</remarks>
    public void ZoomToScale(int aScale = -1)
    {
        FZoomState = TZoomState.zsZoomToScale;
        // -1 keeps the current scale and only switches the mode and the scrollbar settings.
        if (aScale == -1)
        {
            Scale = FScale;
        }
        else
        {
            Scale = aScale;
        }
        // Called explicitly because SetScale does nothing for an unchanged value, yet the
        // scrollbars and layout still have to follow the new mode.
        UpdateZoom();
        FScrollBox.AutoScroll = true;
        FScrollBox.VertScrollBar.Visible = true;
        FScrollBox.HorzScrollBar.Visible = true;
    }
    /// <summary>
    /// Zooms so that the width of the longer edge of the current report being previewed is just fitted into the panel.
    /// </summary>
    public void ZoomToWidth()
    {
        FZoomState = TZoomState.zsZoomToWidth;
        // The panel width minus two vertical-scrollbar widths, 95 % of it, divided by the paper
        // width in pixels. For example width 1000 with 17-pixel scrollbars gives 966, and 95 × 966
        // / 793.7 = 115.6, rounded to 116.
        Scale = (int)(Math.Round(95 * ((double)(base.Width - (2 * Windows.GetSystemMetrics(Borland.Vcl.Units.Windows.SM_CXVSCROLL)))) / (FPaperSizeXInMM * FXFactor)));

        UpdateZoom();
        FScrollBox.AutoScroll = true;
        FScrollBox.VertScrollBar.Visible = true;
        // Only vertical scrolling is offered, since the page width fits the panel.
        FScrollBox.HorzScrollBar.Visible = false;
    }

    /// <summary>
    /// Range 0 counts as no scrollbar. Position 0 is checked before the bottom test, so a page that
    /// is scrolled nowhere reports ssAtTop. For example, range 2000, client height 600 and position
    /// 1400 reach 2000 and report ssAtBottom.
    /// </summary>
    public TScrollState GetScrollState()
    {
        int VertScrollBottomPosition = FScrollBox.VertScrollBar.Position + FScrollBox.ClientHeight;
        if (FScrollBox.VertScrollBar.Range == 0)
        {
            return TScrollState.ssNoScrollbar;
        }
        else if (FScrollBox.VertScrollBar.Position == 0)
        {
            return TScrollState.ssAtTop;
        }
        else if (VertScrollBottomPosition >= FScrollBox.VertScrollBar.Range)
        {
            return TScrollState.ssAtBottom;
        }
        else
        {
            return TScrollState.ssInBetween;
        }
    }

    public void ScrollVertical(int ScrollBarAction)
    {
        // Passes the scroll-bar action code as wParam, so the scroll box behaves as if its own
        // scrollbar had been used.
        FScrollBox.Perform(Windows.WM_VSCROLL, new IntPtr(ScrollBarAction), IntPtr.Zero);
    }

    public void ScrollHorizontal(int ScrollBarAction)
    {
        FScrollBox.Perform(Windows.WM_HSCROLL, new IntPtr(ScrollBarAction), IntPtr.Zero);
    }

    public void ScrollToBottom()
    {
        // Setting the position to the full range moves the view to the end of the content.
        FScrollBox.VertScrollBar.Position = FScrollBox.VertScrollBar.Range;
        if (FShallRefresh)
        {
            FRptPaintBox.Refresh();
        }
    }

    public bool ToPage(int PageIndex)
    {

        int _PageNo = 0;
        // Page indexes are 1-based serial indexes. An index outside 1..FPages loads page 1 and
        // makes the result false even if that lookup works; for example, with FPages 5 an index of
        // 7 shows page 1 and returns false.
        bool _Ok = PageIndex > 0 && PageIndex <= FPages; 
        if (!_Ok)
            PageIndex = 1;
        _Ok = FReportData.GetSerialPage(ref _PageNo, PageIndex) && _Ok;
        SetActivePageNo(_PageNo);
        return _Ok;
    }

    public bool ToFirstPage()
    {
        bool result = default(bool);
        int _PageNo = 0;
        result = FReportData.GetSerialPage(ref _PageNo, 1);
        SetActivePageNo(_PageNo);
        return result;
    }

    public bool ToPreviousPage()
    {
        bool result = default(bool);
        int _PageNo = 0;
        // The report data keeps track of the current page. At the first page, bjmSameReport wraps
        // to the last page, and any other mode returns false without changing the page.
        result = FReportData.GetPreviousPage(ref _PageNo);
        if (result)
        {
            SetActivePageNo(_PageNo);
        }
        else if (FPreviewInfo.BoundaryJumpMode == TBoundaryJumpMode.bjmSameReport)
        {
            result = ToLastPage();
        }
        return result;
    }

    public bool ToNextPage()
    {
        bool result = default(bool);
        int _PageNo = 0;
        // At the last page, bjmSameReport wraps to the first page; otherwise it returns false and
        // the page stays the same.
        result = FReportData.GetNextPage(ref _PageNo);
        if (result)
        {
            SetActivePageNo(_PageNo);
        }
        else if (FPreviewInfo.BoundaryJumpMode == TBoundaryJumpMode.bjmSameReport)
        {
            result = ToFirstPage();
        }
        return result;
    }

    public bool ToLastPage()
    {
        bool result = default(bool);
        int _PageNo = 0;
        // Uses the live count from the report data rather than the cached FPages.
        result = FReportData.GetSerialPage(ref _PageNo, FReportData.GetSerialPageCount());
        SetActivePageNo(_PageNo);
        return result;
    }

    [TMethodAttribute(4)]
    public static int ScrMetricsToPixel(TPreviewPanel Self, double ScreenMM)
    {
        int result = 0;
        // Self is not read, which is why the static InitScalingForNetPreview passes null. The
        // result is round(PixelsPerInch × mm / 25.4); for example 0.5 mm at 96 dpi gives 1.89,
        // rounded to 2.
        result = (int)(Math.Round((double)(Borland.Vcl.Units.Forms.Screen.PixelsPerInch * (ScreenMM / (double)(25.4)))));
        return result;
    }

    public void MouseWheelHandle(object Sender, Borland.Vcl.TShiftState Shift, int WheelDelta, Borland.Vcl.TPoint MousePos, ref bool Handled)
    {
        Borland.Vcl.TControlScrollBar _VertScrollBar = FScrollBox.VertScrollBar;
        // The remainder below one 120-unit notch is dropped, and each notch scrolls FScale/4
        // pixels. For example +240 at 100 % moves up by 2×100/4 = 50, and -120 moves down by 25.
        FScrollBox.VertScrollBar.Position = FScrollBox.VertScrollBar.Position - (WheelDelta - (WheelDelta % 120)) / 120 * FScale / 4;
        // Setting Handled stops the default wheel handling from scrolling a second time.
        Handled = true;
    }

    public bool DoPreviewPrintEvent(ReportTypesUnit.TPrintPageOption PrintPageOption)
    {
        bool result = default(bool);
        // Returns whether a print handler is assigned; the handler gets the data, the sequence id,
        // the active page and the chosen option.
        result = FPreviewInfo.OnPreviewPrintEvent != null;
        if (result)
        {
            FPreviewInfo.OnPreviewPrintEvent(FReportData, FPageSequenceId, FActivePageNo, PrintPageOption);
        }
        return result;
    }

    public bool DoPreviewExportEvent()
    {
        bool result = default(bool);
        // False when no export handler is assigned or when the handler returns false, and in both
        // cases ExportPages shows its own dialog.
        result = FPreviewInfo.OnPreviewExportEvent != null;
        if (result)
        {
            result = FPreviewInfo.OnPreviewExportEvent(FReportData);
        }
        return result;
    }

    public bool DoPreviewPreviousReportEvent()
    {
        bool result = default(bool);
        // Hands the panel itself to the handler, so the handler can load another report into it;
        // false when no handler is assigned.
        result = FPreviewInfo.OnPreviewPreviousReportEvent != null;
        if (result)
        {
            result = FPreviewInfo.OnPreviewPreviousReportEvent(this);
        }
        return result;
    }

    public bool DoPreviewNextReportEvent()
    {
        bool result = default(bool);
        // Same as the previous-report case, but for the next-report handler.
        result = FPreviewInfo.OnPreviewNextReportEvent != null;
        if (result)
        {
            result = FPreviewInfo.OnPreviewNextReportEvent(this);
        }
        return result;
    }

    [Browsable(false)]
    public int Pages
    {
        get
        {
            return FPages;
        }
        set
        {
            // Writes the cache directly; setting 0 lets the next SetReportData or
            // SetPageSequenceId call fetch the count again.
            FPages = value;
        }
    }

    [Browsable(false)]
    public int ActivePageNo
    {
        get
        {
            return FActivePageNo;
        }
    }

    [Browsable(false)]
    public int Scale
    {
        get
        {
            return FScale;
        }
        set
        {
            // Goes through SetScale's range check and does not change ZoomState.
            SetScale(value);
        }
    }

    [Browsable(false)]
    public TZoomState ZoomState
    {
        get
        {
            // Read-only; only the zoom methods change it.
            return FZoomState;
        }
    }

    [Browsable(false)]
    public int FormWidth
    {
        get
        {
            // Persisted by WriteSettings only in the standalone-form branch, as are FormHeight and
            // FormIsMaximized.
            return FFormWidth;
        }
        set
        {
            FFormWidth = value;
        }
    }

    [Browsable(false)]
    public int FormHeight
    {
        get
        {
            return FFormHeight;
        }
        set
        {
            FFormHeight = value;
        }
    }

    [Browsable(false)]
    public bool FormIsMaximized
    {
        get
        {
            return FFormIsMaximized;
        }
        set
        {
            FFormIsMaximized = value;
        }
    }

    [Browsable(false)]
    public Borland.Vcl.TCanvas PreviewCanvas
    {
        get
        {
            return GetPreviewCanvas();
        }
    }

    [Browsable(false)]
    public ReportTypesUnit.IRendableReportData ReportData
    {
        get
        {
            return FReportData;
        }
        set
        {
            // Goes through SetReportData, which also loads the page count if it is still 0.
            SetReportData(value);
        }
    }

    [Browsable(false)]
    public string PageSequenceId
    {
        get
        {
            return FPageSequenceId;
        }
        set
        {
            // Goes through SetPageSequenceId, which also loads the page count if it is still 0.
            SetPageSequenceId(value);
        }
    }

    [Browsable(false)]
    public bool ShowPrinterMargins
    {
        get
        {
            return FShowPrinterMargins;
        }
        set
        {
            FShowPrinterMargins = value;
        }
    }

    [Browsable(false)]
    public bool ShallRefresh
    {
        get
        {
            return FShallRefresh;
        }
        set
        {
            // Turns off the immediate repaint in SetPageFormat and ScrollToBottom.
            FShallRefresh = value;
        }
    }

    [Browsable(false)]
    public TPreviewInfo PreviewInfo
    {
        get
        {
            return FPreviewInfo;
        }
        set
        {
            // Holds the event handlers, the jump mode, the export settings and the start page used
            // by the navigation and Do* methods.
            FPreviewInfo = value;
        }
    }

    [Browsable(false)]
    public Borland.Vcl.TPrinterOrientation PageOrientation
    {
        get
        {
            // Reflects the orientation last applied by SetPageFormat.
            return FPageOrientation;
        }
    }

    /// <summary>
    /// Method for initializing the scaling for a network preview.
    /// </summary>
    public static void InitScalingForNetPreview(Borland.Vcl.TCanvas Canvas, int ViewPortWidth, int ViewPortHeight, string PageSequenceId, int ActivePageNo, ReportTypesUnit.IRendableReportData ReportData)
    {
        // Sets up the same page-to-pixel mapping as PaintReport, but on a caller's canvas and
        // viewport size, and also stores the margins on the manager options. No SaveDC is done, so
        // the canvas stays in the isotropic mapping after this returns.
        ReportGeneratorManagerUnit.TReportGeneratorManager Manager = default(ReportGeneratorManagerUnit.TReportGeneratorManager);
        ReportTypesUnit.TPageMarginsMM Margins = ReportData.GetPageMargins(PageSequenceId, ActivePageNo);
        ReportTypesUnit.TPaperSize PageSize = ReportData.GetPageSize(PageSequenceId, ActivePageNo);

        Borland.Vcl.TPrinterOrientation PageOrientation = ReportData.GetPageOrientation(PageSequenceId, ActivePageNo);
        double PageHeight_MM = ReportTypesUnit.Units.ReportTypesUnit.cPageSizeMetricsArray[(byte)PageSize, 0];
        double PageWidth_MM = ReportTypesUnit.Units.ReportTypesUnit.cPageSizeMetricsArray[(byte)PageSize, 1];
        int _MetricalPageWidth = (int)(Math.Round(((double)PageHeight_MM * ReportData.GetReportDpi() / 25.4)));
        int _MetricalPageHeight = (int)(Math.Round(((double)PageWidth_MM * ReportData.GetReportDpi() / 25.4)));
        int _PaperSizeWidth = ViewPortWidth - (ScrMetricsToPixel(null, ((double)1) / 4) << 1) - ScrMetricsToPixel(null, ((double)1) / 2);
        int _PaperSizeHeight = ViewPortHeight - (ScrMetricsToPixel(null, ((double)1) / 4) << 1) - ScrMetricsToPixel(null, ((double)1) / 2);
        int _PageWidthMM = (int)(Math.Round((_PaperSizeWidth / (PageHeight_MM / 25.4))));
        int _PageHeightMM = (int)(Math.Round((_PaperSizeHeight / (PageWidth_MM / 25.4))));
        Manager = ReportGeneratorManagerUnit.TReportGeneratorManager.GetInstance();
        ReportTypesUnit.TPageMarginsMM GenMargins = new ReportTypesUnit.TPageMarginsMM
        {
            Left = Margins.Left + Manager.Options.DeviceOffsetMM.X,
            Top = Margins.Top + Manager.Options.DeviceOffsetMM.Y,
            Right = Margins.Right - Manager.Options.DeviceOffsetMM.X,
            Bottom = Margins.Bottom - Manager.Options.DeviceOffsetMM.Y
        };
        Manager.Options.SetGeneratedMarginsMM(GenMargins);
        Manager.Options.SetReportMarginsMM(Margins);
        Borland.Vcl.TPoint _ReportOffset = new Borland.Vcl.TPoint
        {
            X = (int)(Math.Round(GenMargins.Left * _PageWidthMM / 25.4)),
            Y = (int)(Math.Round(GenMargins.Top * _PageHeightMM / 25.4))
        };
        IntPtr _DisplayContextHandle = Canvas.Handle;
        Windows.SetBkMode(_DisplayContextHandle, Windows.TRANSPARENT);
        Windows.SetMapMode(_DisplayContextHandle, Windows.MM_ISOTROPIC);
        switch (PageOrientation)
        {
            case Borland.Vcl.TPrinterOrientation.poPortrait:
                Windows.SetWindowExtEx(_DisplayContextHandle, _MetricalPageWidth, _MetricalPageHeight, IntPtr.Zero);
                break;
            case Borland.Vcl.TPrinterOrientation.poLandscape:
                Windows.SetWindowExtEx(_DisplayContextHandle, _MetricalPageHeight, _MetricalPageWidth, IntPtr.Zero);
                break;
        }
        Windows.SetViewportExtEx(_DisplayContextHandle, _PaperSizeWidth, _PaperSizeHeight, IntPtr.Zero);
        Windows.SetViewportOrgEx(_DisplayContextHandle, _ReportOffset.X, _ReportOffset.Y, IntPtr.Zero);
    }

    private static void SetPageFormat([In] TPreviewPanel Self, [In] ReportTypesUnit.TPaperSize PageSize, Borland.Vcl.TPrinterOrientation PageOrientation)
    {
        // Static with an explicit Self. Portrait takes column 0 of the metrics row as X and column
        // 1 as Y, and landscape swaps them. The scroll positions are reset to the top-left, but
        // the zoom is not recomputed.
        Self.FPageSize = PageSize;
        Self.FPageOrientation = PageOrientation;
        if (Self.FPageOrientation == Borland.Vcl.TPrinterOrientation.poPortrait)
        {
            Self.FPaperSizeXInMM = ReportTypesUnit.Units.ReportTypesUnit.cPageSizeMetricsArray[(byte)Self.FPageSize, 0];
            Self.FPaperSizeYInMM = ReportTypesUnit.Units.ReportTypesUnit.cPageSizeMetricsArray[(byte)Self.FPageSize, 1];
        }
        else
        {
            Self.FPaperSizeXInMM = ReportTypesUnit.Units.ReportTypesUnit.cPageSizeMetricsArray[(byte)Self.FPageSize, 1];
            Self.FPaperSizeYInMM = ReportTypesUnit.Units.ReportTypesUnit.cPageSizeMetricsArray[(byte)Self.FPageSize, 0];
        }
        Self.FScrollBox.VertScrollBar.Position = 0;
        Self.FScrollBox.HorzScrollBar.Position = 0;
        if (Self.FShallRefresh)
        {
            Self.FRptPaintBox.Refresh();
        }
    }
} // TPreviewPanel
} // ReportPreviewPanelUnit
