/*
 * Wraps a preview panel in a window with a toolbar, buttons and keyboard handling for paging,
 * scrolling, zooming, printing and exporting a rendered report. The constructor hands the report
 * to the panel that FormCreate creates, and FormShow then reads saved settings, sizes a standalone
 * window and syncs the controls. Most handlers delegate to FPreviewPanel and then call
 * UpdateControls, so the buttons, page label and zoom text follow the panel's state. Page moves
 * capture the page orientation first, so UpdateZooming can reapply the active zoom mode when a
 * page of different orientation appears. Settings are written on every zoom change when embedded,
 * and once in FormDestroy when standalone.
 */
using System;
using Borland.Vcl;
using Borland.Delphi;
using IImageBuilderUnit;
using DelphiUnityUnit;

namespace ReportPreviewFormUnit
{
   /// <summary>
   /// Hosts one TPreviewPanel, either as its own window or, when given a Parent, inside another
   /// control. FIsEmbeddedForm switches sizing and settings persistence between these two cases.
   /// </summary>
   public class TPreviewForm : Borland.Vcl.TForm
   {
      /// <summary>
      /// Windows virtual-key codes that FormKeyDown, PercentageComboBoxKeyDown and CMDialogKey
      /// compare against the incoming key.
      /// </summary>
      private const UInt16 VK_RETURN = 13;
      private const UInt16 VK_PRIOR = 33;
      private const UInt16 VK_NEXT = 34;
      private const UInt16 VK_END = 35;
      private const UInt16 VK_HOME = 36;
      private const UInt16 VK_LEFT = 37;
      private const UInt16 VK_UP = 38;
      private const UInt16 VK_RIGHT = 39;
      private const UInt16 VK_DOWN = 40;
      private const UInt16 VK_F1 = 112;
      private const UInt16 VK_F6 = 117;

      public Borland.Vcl.TPanel StatusPanel;
      public Borland.Vcl.TPanel BtnPanel;
      public Borland.Vcl.TBitBtn BtnHelp;
      public Borland.Vcl.TBitBtn BtnClose;
      public Borland.Vcl.TBitBtn BtnExport;
      public Borland.Vcl.TBitBtn BtnPrint;
      public Borland.Vcl.TImageList EnabledImageList;
      public Borland.Vcl.TImageList DisabledImageList;
      public Borland.Vcl.TPanel OuterToolbarPanel;
      public Borland.Vcl.TPanel InnerToolbarPanel;
      public Borland.Vcl.TToolBar Toolbar;
      public Borland.Vcl.TToolButton ZoomToFitToolButton;
      public Borland.Vcl.TToolButton ZoomTo100ToolButton;
      public Borland.Vcl.TToolButton ZoomToWidthToolButton;
      public Borland.Vcl.TPanel PercentagePanel;
      public Borland.Vcl.TComboBox PercentageComboBox;
      public Borland.Vcl.TToolButton FirstPageToolButton;
      public Borland.Vcl.TToolButton PrevPageToolButton;
      public Borland.Vcl.TPanel PageNumberPanel;
      public Borland.Vcl.TLabel PageNumberLabel;
      public Borland.Vcl.TToolButton NextPageToolButton;
      public Borland.Vcl.TToolButton LastPageToolButton;
      public Borland.Vcl.TPanel PrinterPanel;
      public Borland.Vcl.TEdit PrinterEdit;
      public Borland.Vcl.TBitBtn PrintPopupMenuBitBtn;
      public Borland.Vcl.TPopupMenu PrintPopupMenu;
      public Borland.Vcl.TMenuItem AllPagesItem;
      public Borland.Vcl.TMenuItem CurrentPageItem;
      /// <summary>
      /// Set in FormShow from whether the form has a Parent, so it stays false until the form is
      /// first shown.
      /// </summary>
      internal bool FIsEmbeddedForm;
      /// <summary>
      /// Created in FormCreate with this form as owner and aligned to the client area; most of what
      /// the toolbar and label show is read from it.
      /// </summary>
      internal ReportPreviewPanelUnit.TPreviewPanel FPreviewPanel;
      /// <summary>
      /// Window that a standalone form is sized and centered against; set in RecalcSizeAndPosition.
      /// </summary>
      internal IntPtr FParentHandle;

      public void ZoomToFitToolButtonClick(System.Object  Sender)
      {
         this.SetZoomToFitAndSave();
      } // ZoomToFitToolButtonClick
      
      
      public void ZoomTo100ToolButtonClick(System.Object  Sender)
      {
         this.SetZoomAndSave(100);
      } // ZoomTo100ToolButtonClick
      
      
      public void ZoomToWidthToolButtonClick(System.Object  Sender)
      {
         this.SetZoomToWidthAndSave();
      } // ZoomToWidthToolButtonClick
      
      
      /// <summary>
      /// Orientation is read before the move so UpdateZooming can compare it with the new page;
      /// controls and zoom are refreshed only when the panel reports that it moved.
      /// </summary>
      public void FirstPageToolButtonClick(System.Object  Sender)
      {
         Borland.Vcl.TPrinterOrientation   OldOrientation;
         
         OldOrientation = this.GetReportOrientation();
         if (this.FPreviewPanel.ToFirstPage())
         {
            this.UpdateControls();
            this.UpdateZooming(OldOrientation);
         } // if
      } // FirstPageToolButtonClick
      
      
      public void PrevPageToolButtonClick(System.Object  Sender)
      {
         Borland.Vcl.TPrinterOrientation   OldOrientation;
         
         OldOrientation = this.GetReportOrientation();
         // Passes true, so the previous page is not scrolled to its bottom. If no move happened,
         // the orientation is unchanged and UpdateZooming does nothing.
         this.ChangeToPreviousPage(true);
         this.UpdateZooming(OldOrientation);
      } // PrevPageToolButtonClick
      
      
      public void NextPageToolButtonClick(System.Object  Sender)
      {
         Borland.Vcl.TPrinterOrientation   OldOrientation;
         
         OldOrientation = this.GetReportOrientation();
         if (this.FPreviewPanel.ToNextPage())
         {
            this.UpdateControls();
            this.UpdateZooming(OldOrientation);
         } // if
      } // NextPageToolButtonClick
      
      
      public void LastPageToolButtonClick(System.Object  Sender)
      {
         Borland.Vcl.TPrinterOrientation   OldOrientation;
         
         OldOrientation = this.GetReportOrientation();
         if (this.FPreviewPanel.ToLastPage())
         {
            this.UpdateControls();
            this.UpdateZooming(OldOrientation);
         } // if
      } // LastPageToolButtonClick
      
      
      public void BtnPrintClick(System.Object  Sender)
      {
         // Uses the default page option from the preview info; the popup menu items pick the
         // current page or all pages instead.
         this.FPreviewPanel.PrintPages(this.PreviewInfo.PrintPageOptionDefault);
      } // BtnPrintClick
      
      
      public void BtnExportClick(System.Object  Sender)
      {
         this.FPreviewPanel.ExportPages();
      } // BtnExportClick
      
      
      /// <summary>
      /// Maps keys either to scrolling within the page or to page changes. With Ctrl held, at a
      /// scroll edge, or with no scrollbar, the paging keys change the page instead of scrolling.
      /// ScrollState is read once, before the switch.
      /// </summary>
      public void FormKeyDown(System.Object  Sender, ref UInt16 Key, TShiftState Shift)
      {
         Boolean   CtrlDown;
         Boolean   ShiftDown;
         ReportPreviewPanelUnit.TScrollState   ScrollState;
         
         ScrollState = this.FPreviewPanel.GetScrollState();
         CtrlDown = (Shift & Borland.Vcl.TShiftState.ssCtrl) != 0;
         ShiftDown = (Shift & Borland.Vcl.TShiftState.ssShift) != 0;
         
         switch (Key)
         {
            case VK_NEXT:
            {
               // Example: PgDn with the view already at the bottom goes to the next page, while in
               // the middle of a tall page it scrolls down by one screen.
               if (CtrlDown || (ScrollState == ReportPreviewPanelUnit.TScrollState.ssAtBottom) || (ScrollState == ReportPreviewPanelUnit.TScrollState.ssNoScrollbar))
               {
                  this.NextPageToolButtonClick(this);
               }
               else
               {
                  this.FPreviewPanel.ScrollVertical((int)ReportPreviewPanelUnit.TVertScrollType.vstPageDown);
               } // if
               break;
            }
            case VK_PRIOR:
            {
               // Ctrl+PgUp passes true and keeps the previous page at its current scroll. Plain
               // PgUp at the top passes false, so the previous page opens scrolled to its bottom
               // and reading continues upward.
               if (CtrlDown || (ScrollState == ReportPreviewPanelUnit.TScrollState.ssAtTop) || (ScrollState == ReportPreviewPanelUnit.TScrollState.ssNoScrollbar))
               {
                  this.ChangeToPreviousPage(CtrlDown);
               }
               else
               {
                  this.FPreviewPanel.ScrollVertical((int)ReportPreviewPanelUnit.TVertScrollType.vstPageUp);
               } // if
               break;
            }
            case VK_HOME:
            {
               if (CtrlDown)
               {
                  this.FirstPageToolButtonClick(this);
               }
               else
               {
                  this.FPreviewPanel.ScrollVertical((int)ReportPreviewPanelUnit.TVertScrollType.vstTop);
               } // if
               break;
            }
            case VK_END:
            {
               if (CtrlDown)
               {
                  this.LastPageToolButtonClick(this);
               }
               else
               {
                  this.FPreviewPanel.ScrollVertical((int)ReportPreviewPanelUnit.TVertScrollType.vstBottom);
               } // if
               break;
            }
            case VK_UP:
            {
               // Ctrl+Shift+Up asks the panel to switch to the previous report. The caption is
               // rebuilt from the new report name only when that call returns true; otherwise the
               // key falls back to the ordinary Up handling below.
               if (CtrlDown && ShiftDown && this.FPreviewPanel.DoPreviewPreviousReportEvent())
               {
                  this.Caption = Borland.Vcl.Units.SysUtils.Format(ReportGeneratorStrings.Units.ReportGeneratorStrings.Preview_Caption_Txt, new Object[] { this.FPreviewPanel.ReportData.GetReportName() });
               }
               else if ((ScrollState == ReportPreviewPanelUnit.TScrollState.ssAtTop) || (ScrollState == ReportPreviewPanelUnit.TScrollState.ssNoScrollbar))
               {
                  this.ChangeToPreviousPage(false);
               }
               else
               {
                  this.FPreviewPanel.ScrollVertical((int)ReportPreviewPanelUnit.TVertScrollType.vstLineUp);
               } // if
               break;
            }
            case VK_DOWN:
            {
               // Same as Ctrl+Shift+Up, but toward the next report; a false result falls back to
               // ordinary Down handling.
               if (CtrlDown && ShiftDown && this.FPreviewPanel.DoPreviewNextReportEvent())
               {
                  this.Caption = Borland.Vcl.Units.SysUtils.Format(ReportGeneratorStrings.Units.ReportGeneratorStrings.Preview_Caption_Txt, new Object[] { this.FPreviewPanel.ReportData.GetReportName() });
               }
               else if ((ScrollState == ReportPreviewPanelUnit.TScrollState.ssAtBottom) || (ScrollState == ReportPreviewPanelUnit.TScrollState.ssNoScrollbar))
               {
                  this.NextPageToolButtonClick(this);
               }
               else
               {
                  this.FPreviewPanel.ScrollVertical((int)ReportPreviewPanelUnit.TVertScrollType.vstLineDown);
               } // if
               break;
            }
            case VK_LEFT:
            {
               this.FPreviewPanel.ScrollHorizontal((int)ReportPreviewPanelUnit.THorScrollType.hstLineLeft);
               break;
            }
            case VK_RIGHT:
            {
               this.FPreviewPanel.ScrollHorizontal((int)ReportPreviewPanelUnit.THorScrollType.hstLineRight);
               break;
            }
            case VK_F1:
            {
               // Help opens only for plain F1; any modifier in Shift suppresses it.
               if (Shift == 0)
               {
                  this.BtnHelpClick(Sender);
               } // if
               break;
            }
            case VK_F6:
            {
               this.BtnPrintClick(this);
               break;
            }
            // Ctrl+P prints like F6 does; P without Ctrl does nothing here.
            case 'P':
            {
               if (CtrlDown)
               {
                  this.BtnPrintClick(Sender);
               } // if
               break;
            }
         } // switch
      } // FormKeyDown
      
      
      public void FormShow(System.Object  Sender)
      {
         // Order matters here. Embedding is detected first. Settings are read before
         // RecalcSizeAndPosition because it uses the saved FormWidth and FormHeight.
         // UpdateControls runs before the zoom buttons are matched to the panel's zoom state.
         this.FIsEmbeddedForm = this.Parent != null;

         this.PrinterEdit.Text = this.PreviewInfo.PrinterName;

         // The initial hint uses the printer name from the preview info; BtnPrintMouseEnter later
         // replaces it with the manager's current printer name and port.
         if (this.PreviewInfo.PrinterName != Borland.Vcl.Units.SysUtils.EmptyStr)
         {
            this.BtnPrint.Hint = ReportGeneratorStrings.Units.ReportGeneratorStrings.Preview_Printer_Txt + ": " + this.PreviewInfo.PrinterName;
         }
         else
         {
            this.BtnPrint.Hint = ReportGeneratorStrings.Units.ReportGeneratorStrings.Preview_NoPrinter_Txt;
         } // if
         
         this.BtnPanel.DoubleBuffered = true;
         // Printing needs a print event handler and at least one page. Export needs an export
         // event or at least one export method registered with the manager, plus at least one
         // page.
         this.BtnPrint.Enabled = (this.PreviewInfo.OnPreviewPrintEvent != null) && (this.FPreviewPanel.Pages > 0);
         this.PrintPopupMenuBitBtn.Enabled = this.BtnPrint.Enabled;
         this.BtnExport.Enabled = ((this.PreviewInfo.OnPreviewExportEvent != null) || (ReportGeneratorManagerUnit.TReportGeneratorManager.GetInstance().ExportMethodCount > 0)) && (this.FPreviewPanel.Pages > 0);
         
         this.FPreviewPanel.ReadSettings(this.FIsEmbeddedForm);

         if (!this.FIsEmbeddedForm)
         {
            RecalcSizeAndPosition(this);
         } // if
         
         this.UpdateControls();

         // At most one zoom button is pressed. For a fixed scale, the 100 button is pressed only
         // at exactly 100 percent.
         switch (this.FPreviewPanel.ZoomState)
         {
            case ReportPreviewPanelUnit.TZoomState.zsZoomToFit:
            {
               this.ZoomToFitToolButton.Down = true;
               break;
            }
            case ReportPreviewPanelUnit.TZoomState.zsZoomToWidth:
            {
               this.ZoomToWidthToolButton.Down = true;
               break;
            }
            case ReportPreviewPanelUnit.TZoomState.zsZoomToScale:
            {
               this.ZoomTo100ToolButton.Down = (this.FPreviewPanel.Scale == 100);
               break;
            }
         } // switch
         
         if (!this.FIsEmbeddedForm)
         {
            // Tabbing into the percentage box is enabled only for a standalone form.
            this.PercentageComboBox.TabStop = true;
         } // if
         
         this.PercentagePanel.ParentBackground = false;
         this.PageNumberPanel.ParentBackground = false;
      } // FormShow
      
      public void FormResize(System.Object  Sender)
      {
         this.UpdateControls();
      } // FormResize
      
      
      public void FormMouseWheel(System.Object  Sender, TShiftState Shift, Int32 WheelDelta, TPoint MousePos, ref Boolean Handled)
      {
         // The panel decides how the wheel scrolls and sets Handled.
         this.FPreviewPanel.MouseWheelHandle(Sender, Shift, WheelDelta, MousePos, ref Handled);
      } // FormMouseWheel
      
      
      public void PercentageComboBoxChange(System.Object  Sender)
      {
         String   S;
         
         // Parses the selected item up to its '%'. Pos is one-based, so for "75%" it returns 3 and
         // Substring(0, 2) yields "75". A fixed percentage releases the fit and width buttons.
         if (this.PercentageComboBox.ItemIndex >= 0)
         {
            S = this.PercentageComboBox.Items[this.PercentageComboBox.ItemIndex];
            this.SetZoomAndSave(Borland.Vcl.Units.SysUtils.StrToInt(S.Substring(0, Borland.Delphi.Units.System.Pos("%", S) -
               1)));
            this.ZoomToFitToolButton.Down = false;
            this.ZoomTo100ToolButton.Down = (this.FPreviewPanel.Scale == 100);
            this.ZoomToWidthToolButton.Down = false;
         } // if
      } // PercentageComboBoxChange
      
      
      /// <summary>
      /// Applies a typed zoom only when the text matches no list item (ItemIndex is -1). Text
      /// before the first '%' is trimmed and parsed; unparsable input falls back to 100, and the
      /// result is clamped to 10..200. Example: "250 %" becomes "250 ", parses to 250, is clamped
      /// to 200 and is shown as "200%"; "abc" gives 100.
      /// </summary>
      public void PercentageComboBoxExit(System.Object  Sender)
      {
         const Int32   cMinScale = 10;
         const Int32   cMaxScale = 200;
         const Int32   cDefaultScale = 100;
         Int32   I;
         String   SText;
         
         if (this.PercentageComboBox.ItemIndex == -1)
         {
            SText = this.PercentageComboBox.Text;
            if (Borland.Delphi.Units.System.Pos("%", SText) > 0)
            {
               SText = SText.Substring(0, Borland.Delphi.Units.System.Pos("%", SText) - 1);
            } // if
            
            I = cDefaultScale;
            try
            {
               I = Borland.Vcl.Units.SysUtils.StrToInt(Borland.Vcl.Units.SysUtils.Trim(SText));
            }
            catch (System.Exception)
            {
               // keep the default scale
            } // try-catch
            
            if (I < cMinScale)
            {
               I = cMinScale;
            } // if
            
            if (I > cMaxScale)
            {
               I = cMaxScale;
            } // if
            
            this.SetZoomAndSave(I);
            
            this.PercentageComboBox.Text = Borland.Vcl.Units.SysUtils.IntToStr(I) + "%";
            this.ZoomToFitToolButton.Down = false;
            this.ZoomTo100ToolButton.Down = (this.FPreviewPanel.Scale == 100);
            this.ZoomToWidthToolButton.Down = false;
         } // if
      } // PercentageComboBoxExit
      
      
      public void PercentageComboBoxKeyDown(System.Object  Sender, ref UInt16 Key, TShiftState Shift)
      {
         // Enter moves focus out of the box, to Print if it is enabled or else to Close, or to the
         // form when the status panel is hidden. It then applies the typed value by calling the
         // exit handler directly.
         if (Key == VK_RETURN)
         {
            if (this.StatusPanel.Visible)
            {
               if (this.BtnPrint.Enabled)
               {
                  this.ActiveControl = this.BtnPrint;
               }
               else
               {
                  this.ActiveControl = this.BtnClose;
               } // if
            }
            else
            {
               this.SetFocus();
            } // if
            
            this.PercentageComboBoxExit(this.PercentageComboBox);
         } // if
      } // PercentageComboBoxKeyDown
      
      
      public void PercentageComboBoxSelect(System.Object  Sender)
      {
         // A list selection moves focus the same way as Enter does, then applies the chosen
         // percentage through PercentageComboBoxChange.
         if (this.StatusPanel.Visible)
         {
            if (this.BtnPrint.Enabled)
            {
               this.ActiveControl = this.BtnPrint;
            }
            else
            {
               this.ActiveControl = this.BtnClose;
            } // if
         }
         else
         {
            this.SetFocus();
         } // if
         
         this.PercentageComboBoxChange(null);
      } // PercentageComboBoxSelect
      
      public void PercentageComboBoxKeyPress(System.Object  Sender, ref char Key)
      {
          
         // The Enter character is discarded, since PercentageComboBoxKeyDown has already acted on
         // that key.
         if (Key == '\r')
         {
            Key = '\0';
         } // if
      } // PercentageComboBoxKeyPress
      
      
      public void BtnHelpClick(System.Object  Sender)
      {
         HelpSystemUnit.THelpSystem.ShowHelp("PsReportPreview");
      } // BtnHelpClick
      
      
      public void FormDestroy(System.Object  Sender)
      {
         // Only a standalone form saves settings at close; an embedded form saves on each zoom
         // change in the Set...AndSave methods. Width and height are stored only when the form is
         // not maximized, so a maximized size never replaces the last normal size.
         if (!this.FIsEmbeddedForm)
         {
            // Remember changed size and zoom level when form was closed
            this.FPreviewPanel.FormIsMaximized = (this.WindowState == TWindowState.wsMaximized);
            if (!this.FPreviewPanel.FormIsMaximized)
            {
               this.FPreviewPanel.FormWidth = this.Width;
               this.FPreviewPanel.FormHeight = this.Height;
            } // if
            this.FPreviewPanel.WriteSettings(this.FIsEmbeddedForm);
         } // if
      } // FormDestroy
      
      
      public void FormCreate(System.Object  Sender)
      {
         TImageList   ImageList;
         Int32   Height;
         Int32   Width;
         IImageBuilder   ImageBuilder;
         
         this.FPreviewPanel = new ReportPreviewPanelUnit.TPreviewPanel(this);
         this.FPreviewPanel.Parent = this;
         this.FPreviewPanel.Align = TAlign.alClient;

         /* with... */
         {
            // The design-time image size is scaled by PixelsPerInch/96; for example, 16 pixels at
            // 144 DPI becomes 24. Each list is built into a temporary TImageList on the toolbar
            // color, copied into the design-time list with Assign, and then freed.
            Height = (Int32)Math.Round(this.EnabledImageList.Height * Borland.Vcl.Units.Forms.Screen.PixelsPerInch / 96.0);
            Width = (Int32)Math.Round(this.EnabledImageList.Width * Borland.Vcl.Units.Forms.Screen.PixelsPerInch /
               96.00);
            ImageList = new TImageList(this);
            // with...
            ImageBuilder = TDelphiUnity.GetInstance().Resolve(typeof(IImageBuilder)) as IImageBuilder;
            {
               // The resolved builder is reused for both the enabled and the disabled image list.
               ImageBuilder.BuildImageList(ReportPreviewFormUnit.Units.ReportPreviewFormUnit.ImageKeys, Width, Height,
                  this.Toolbar.Color, ImageList);
               this.EnabledImageList.Assign(ImageList);
               ImageList.Free();
            } // with
            
            ImageList = new TImageList(this);
            ImageBuilder.BuildImageList(ReportPreviewFormUnit.Units.ReportPreviewFormUnit.DisabledImageKeys, Width,
               Height, this.Toolbar.Color, ImageList);
            this.DisabledImageList.Assign(ImageList);
            ImageList.Free();
         } // with
      } // FormCreate
      
      
      public void PrintPopupMenuBitBtnClick(System.Object  Sender)
      {
         TPoint   P;
         
         /* with... */
         {
            // Point (0, Height) is the button's bottom-left corner in client coordinates;
            // converting it to screen coordinates opens the menu directly below the button.
            P = this.PrintPopupMenuBitBtn.ClientToScreen(Borland.Vcl.Units.Types.Point(0, this.PrintPopupMenuBitBtn.Height));
            this.PrintPopupMenu.Popup(P.X, P.Y);
         } // with
      } // PrintPopupMenuBitBtnClick
      
      
      public void CurrentPageItemClick(System.Object  Sender)
      {
         this.FPreviewPanel.PrintPages(ReportTypesUnit.TPrintPageOption.ppoCurrentPage);
      } // CurrentPageItemClick
      
      
      public void AllPagesItemClick(System.Object  Sender)
      {
         this.FPreviewPanel.PrintPages(ReportTypesUnit.TPrintPageOption.ppoAll);
      } // AllPagesItemClick
      
      
      public void BtnPrintMouseEnter(System.Object  Sender)
      {
         String   PNameAndPort;
         
         // Refreshes the hint on each hover from the manager's current printer name and port,
         // using the no-printer text when the result is empty.
         PNameAndPort = ReportGeneratorManagerUnit.TReportGeneratorManager.GetInstance().GetPrinterNameAndPort();
         if (PNameAndPort != Borland.Vcl.Units.SysUtils.EmptyStr)
         {
            this.BtnPrint.Hint = ReportGeneratorStrings.Units.ReportGeneratorStrings.Preview_Printer_Txt + ": " +
               PNameAndPort;
         }
         else
         {
            this.BtnPrint.Hint = ReportGeneratorStrings.Units.ReportGeneratorStrings.Preview_NoPrinter_Txt;
         } // if
      } // BtnPrintMouseEnter
      
      
      public void FormActivate(System.Object  Sender)
      {
         // A standalone form restores the maximized state kept in the panel's settings each time
         // it activates; an embedded form keeps its window state.
         if (!this.FIsEmbeddedForm)
         {
            if (this.FPreviewPanel.FormIsMaximized)
            {
               this.WindowState = TWindowState.wsMaximized;
            }
            else
            {
               this.WindowState = TWindowState.wsNormal;
            } // if
         } // if
      } // FormActivate
      
      
      internal void ChangeToPreviousPage(Boolean ScrollBarAtBottom)
      {
         // The argument is held in ShallRefresh during the page change, and ShallRefresh is set
         // back to true afterwards on both paths. When the page changes and the argument is false,
         // the panel scrolls to the bottom, so stepping back from the top with Up or PgUp
         // continues from the end of the previous page. The toolbar and Ctrl+PgUp pass true; Up
         // and plain PgUp pass false.
         this.FPreviewPanel.ShallRefresh = ScrollBarAtBottom;
         if (this.FPreviewPanel.ToPreviousPage())
         {
            this.FPreviewPanel.ShallRefresh = true;
            if (!ScrollBarAtBottom)
            {
               this.FPreviewPanel.ScrollToBottom();
            } // if
            
            this.UpdateControls();
         }
         else
         {
            this.FPreviewPanel.ShallRefresh = true;
         } // if
      } // ChangeToPreviousPage
      
      
      internal void SetZoomAndSave(Int32 Scale)
      {
         // Settings are saved immediately only for an embedded form; a standalone form saves them
         // once in FormDestroy.
         this.FPreviewPanel.ZoomToScale(Scale);
         if (this.FIsEmbeddedForm)
         {
            this.FPreviewPanel.WriteSettings(this.FIsEmbeddedForm);
         } // if
         
         this.UpdateControls();
      } // SetZoomAndSave
      
      
      internal void SetZoomToFitAndSave()
      {
         // Down is read after the click has toggled the button. A pressed button zooms to fit; a
         // released one calls ZoomToScale with -1. Saving follows the same rule as SetZoomAndSave.
         if (this.ZoomToFitToolButton.Down)
         {
            this.FPreviewPanel.ZoomToFit();
         }
         else
         {
            this.FPreviewPanel.ZoomToScale(-1);
         } // if
         
         if (this.FIsEmbeddedForm)
         {
            this.FPreviewPanel.WriteSettings(this.FIsEmbeddedForm);
         } // if
         
         this.UpdateControls();
      } // SetZoomToFitAndSave
      
      
      internal void SetZoomToWidthAndSave()
      {
         // Same pattern as SetZoomToFitAndSave, but for the width button and ZoomToWidth.
         if (this.ZoomToWidthToolButton.Down)
         {
            this.FPreviewPanel.ZoomToWidth();
         }
         else
         {
            this.FPreviewPanel.ZoomToScale(-1);
         } // if
         
         if (this.FIsEmbeddedForm)
         {
            this.FPreviewPanel.WriteSettings(this.FIsEmbeddedForm);
         } // if
         
         this.UpdateControls();
      } // SetZoomToWidthAndSave
      
      
      internal void UpdateControls()
      {
         /* with... */
         {
            // The active page index is compared with 1 and with Pages, so it is one-based. First
            // and Last need a page to move to. Prev and Next also stay enabled at the ends when
            // the boundary jump mode is bjmSameReport and there is more than one page. Example: on
            // page 3 of 3 in another mode, Next and Last are disabled while First and Prev are
            // enabled.
            this.FirstPageToolButton.Enabled = ((this.FPreviewPanel.ReportData.GetActivePageIndex() > 1) && (this.FPreviewPanel.Pages > 0));
            this.PrevPageToolButton.Enabled = ((this.FPreviewPanel.ReportData.GetActivePageIndex() > 1) && (this.FPreviewPanel.Pages > 0)) || ((this.FPreviewPanel.PreviewInfo.BoundaryJumpMode == ReportPreviewPanelUnit.TBoundaryJumpMode.bjmSameReport) && (this.FPreviewPanel.Pages > 1));
            this.NextPageToolButton.Enabled = ((this.FPreviewPanel.ReportData.GetActivePageIndex() < this.FPreviewPanel.Pages) && (this.FPreviewPanel.Pages > 0)) || ((this.FPreviewPanel.PreviewInfo.BoundaryJumpMode == ReportPreviewPanelUnit.TBoundaryJumpMode.bjmSameReport) && (this.FPreviewPanel.Pages > 1));
            this.LastPageToolButton.Enabled = ((this.FPreviewPanel.ReportData.GetActivePageIndex() < this.FPreviewPanel.Pages) && (this.FPreviewPanel.Pages > 0));
            this.PercentageComboBox.Text = Borland.Vcl.Units.SysUtils.IntToStr(this.FPreviewPanel.Scale) + "%";
            // The total is shown as at least 1, so an empty report still shows a total of 1. If
            // the formatted caption trims to nothing, a plain "index/total" text is used instead.
            this.PageNumberLabel.Caption = Borland.Vcl.Units.SysUtils.Format(ReportGeneratorStrings.Units.ReportGeneratorStrings.Preview_PageNo_Txt, new Object[] { this.FPreviewPanel.ReportData.GetActivePageIndex(), Borland.Vcl.Units.Math.Max(this.FPreviewPanel.Pages, 1) });
            if (Borland.Vcl.Units.SysUtils.Trim(this.PageNumberLabel.Caption) == "")
            {
               this.PageNumberLabel.Caption = Borland.Vcl.Units.SysUtils.IntToStr(this.FPreviewPanel.ReportData.GetActivePageIndex()) + "/" + Borland.Vcl.Units.SysUtils.IntToStr(Borland.Vcl.Units.Math.Max(this.FPreviewPanel.Pages, 1));
            } // if
         } // with
      } // UpdateControls
      
      
      internal void UpdateZooming(Borland.Vcl.TPrinterOrientation LastPageOrientation)
      {
         // Reapplies the active zoom mode only when the new page's orientation differs, because
         // fit and width results depend on page shape. The order of checks is fit, then 100, then
         // width; otherwise the box's selected percentage is reapplied, which does nothing when no
         // list item is selected.
         if (LastPageOrientation != this.GetReportOrientation())
         {
            if (this.ZoomToFitToolButton.Down)
            {
               this.SetZoomToFitAndSave();
            }
            else
            {
               if (this.ZoomTo100ToolButton.Down)
               {
                  this.SetZoomAndSave(100);
               }
               else
               {
                  if (this.ZoomToWidthToolButton.Down)
                  {
                     this.SetZoomToWidthAndSave();
                  }
                  else
                  {
                     this.PercentageComboBoxChange(null);
                  } // if
               } // if
            } // if
         } // if
      } // UpdateZooming
      
      
      internal Borland.Vcl.TPrinterOrientation GetReportOrientation()
      {
         Borland.Vcl.TPrinterOrientation   Result;
         
         // Returns portrait when no panel exists yet, for example before FormCreate has run.
         if (this.FPreviewPanel != null)
         {
            Result = this.FPreviewPanel.PageOrientation;
         }
         else
         {
            Result = Borland.Vcl.TPrinterOrientation.poPortrait;
         } // if
         
         return Result;
      } // GetReportOrientation

      [TMethod(4u)]
      public static void ShowPreview(TPreviewFormClass Self, System.ComponentModel.Component AOwner, ReportTypesUnit.IRendableReportData ReportData, 
         String PageSequenceId, [System.Runtime.InteropServices.In] ReportPreviewPanelUnit.TPreviewInfo PreviewInfo)
      {
         TPreviewForm   Instance;
         
         // The instance is created before the try, so a failing constructor leaves nothing for the
         // finally block to free.
         Instance = new TPreviewForm(AOwner, ReportData, PageSequenceId, PreviewInfo);
         try
         {
            // With an owner the form is shown modeless and the owner frees it, otherwise it is
            // shown modally and freed when this method returns.
            if (AOwner != null)
            {
               Instance.Show();
            }
            else
            {
               Instance.ShowModal();
            } // if
         }
         finally
         {
            if (AOwner == null)
            {
               Instance.Free();
            } // if
         } // try-finally
      } // ShowPreview

      public TPreviewForm(System.ComponentModel.Component AOwner, ReportTypesUnit.IRendableReportData ReportData,
         String PageSequenceId, [System.Runtime.InteropServices.In] ReportPreviewPanelUnit.TPreviewInfo PreviewInfo) :
            base(AOwner)
      {
         // Needs FPreviewPanel to exist already, and it is created in FormCreate. The caption is
         // built from the report name the same way FormKeyDown rebuilds it after a report switch.
         this.PreviewPanel.InitReport(ReportData, PageSequenceId, PreviewInfo);
         this.Caption = Borland.Vcl.Units.SysUtils.Format(ReportGeneratorStrings.Units.ReportGeneratorStrings.Preview_Caption_Txt, new Object[] { ReportData.GetReportName() });
      } // Create

      /// <summary>
      /// Passes straight to the base CreateNew constructor and does not call InitReport.
      /// </summary>
      [TIdentifier("CreateNew")]
      public TPreviewForm(System.ComponentModel.Component AOwner, Int32 Dummy = 0, [System.Runtime.InteropServices.In] Borland.Vcl.TCustomForm.__n0be0df517a220723ab663310 ACreateMode = 0) : 
            base(AOwner, Dummy, ACreateMode)
      {
      } // CreateNew

      /// <summary>
      /// Reads the panel's preview info, so it is usable only once FPreviewPanel exists.
      /// </summary>
      [System.ComponentModel.Browsable(false)]
      public ReportPreviewPanelUnit.TPreviewInfo PreviewInfo
      {
         get
         {
            return this.FPreviewPanel.PreviewInfo;
         }
      }
      [System.ComponentModel.Browsable(false)]
      public ReportPreviewPanelUnit.TPreviewPanel PreviewPanel
      {
         get
         {
            return this.FPreviewPanel;
         }
      }

      /// <summary>
      /// Matches the signature of the main constructor; ShowPreview receives one as Self.
      /// </summary>
      public delegate TPreviewForm TPreviewFormClass(System.ComponentModel.Component AOwner, ReportTypesUnit.IRendableReportData ReportData, String PageSequenceId, ReportPreviewPanelUnit.TPreviewInfo PreviewInfo);

      /// <summary>
      /// Arrow keys are consumed without calling the base method, so base dialog-key processing
      /// does not act on them and they stay available to FormKeyDown for scrolling and paging. All
      /// other keys go to the base handler.
      /// </summary>
      [MessageMethod(45061)]
      public virtual void CMDialogKey(ref Borland.Vcl.TWMKey AMessage)
      {
         UInt16 Key;
         
         Key = AMessage.CharCode;
         switch (Key)
         {
            case VK_LEFT:
            case VK_UP:
            case VK_RIGHT:
            case VK_DOWN:
            {
               break;
            }
            default:
            {
               base.CMDialogKey(ref AMessage);
               break;
            }
         } // switch
      } // CMDialogKey

      static TPreviewForm()
      {
         // Runs the type initializer of ReportPreviewFormUnit.Units.ReportPreviewFormUnit before
         // TPreviewForm is used, so its static members, such as the ImageKeys and
         // DisabledImageKeys that FormCreate reads, are set up.
         System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(ReportPreviewFormUnit.Units.ReportPreviewFormUnit)
                   .TypeHandle);
      } // TPreviewForm
      
      /// <summary>
      /// Called from FormShow for standalone forms only. Above 96 DPI the toolbar controls are
      /// scaled by PixelsPerInch/96. The form is then sized and centered relative to the main form,
      /// or the application window when there is no main form.
      /// </summary>
      private static void RecalcSizeAndPosition([System.Runtime.InteropServices.In] TPreviewForm Self)
      {
         const Int32 cDelphiCorrection = 30;
         TRect R;
         Int32 MinSizePixels;
         Int32 MinWidth;
         Int32 MinHeight;
         
         if (Borland.Vcl.Units.Forms.Screen.PixelsPerInch > 96)
         {
            /* with... */
            {
               Self.PercentagePanel.Width = (Int32)Math.Round(Self.PercentagePanel.Width * Borland.Vcl.Units.Forms.Screen.PixelsPerInch / 96.0);
               Self.PercentageComboBox.Width = (Int32)Math.Round(Self.PercentageComboBox.Width * Borland.Vcl.Units.Forms.Screen.PixelsPerInch / 96.0);
               Self.PercentageComboBox.Height = (Int32)Math.Round(Self.PercentageComboBox.Height * Borland.Vcl.Units.Forms.Screen.PixelsPerInch / 96.0);
               Self.PageNumberPanel.Width = (Int32)Math.Round(Self.PageNumberPanel.Width * Borland.Vcl.Units.Forms.Screen.PixelsPerInch / 96.0);
               Self.PageNumberLabel.Width = Self.PageNumberPanel.Width;
               Self.Toolbar.ButtonHeight = (Int32)Math.Round(Self.Toolbar.ButtonHeight * Borland.Vcl.Units.Forms.Screen.PixelsPerInch / 96.0);
               Self.Toolbar.ButtonWidth = (Int32)Math.Round(Self.Toolbar.ButtonWidth * Borland.Vcl.Units.Forms.Screen.PixelsPerInch / 96.0);
               Self.PageNumberPanel.Height = Self.Toolbar.ButtonHeight;
            } // with
         } // if
         
         if (Borland.Vcl.Units.Forms.Application.MainForm != null)
         {
            Self.FParentHandle = Borland.Vcl.Units.Forms.Application.MainForm.Handle;
         }
         else
         {
            Self.FParentHandle = Borland.Vcl.Units.Forms.Application.Handle;
         } // if
         
         // R receives the parent window's rectangle in screen coordinates.
         Borland.Vcl.Units.Windows.GetWindowRect(Self.FParentHandle, out R);
         
         MinSizePixels = Self.PreviewInfo.ReduceInitFormSizePixels;
         // The size comes from the parent when the parent is wider and taller than twice the
         // margin, or when a saved size exists. It starts as the parent size minus the margin on
         // each side, and saved values then override it. Example: a 1200x900 parent with a margin
         // of 100 gives 1000x700. Otherwise the design size is kept.
         if (((R.Right - R.Left) > (2 * MinSizePixels)) && ((R.Bottom - R.Top) > (2 * MinSizePixels)) || (Self.FPreviewPanel.FormWidth != -1 && Self.FPreviewPanel.FormHeight != -1))
         {
            Self.Width = R.Right - R.Left - (2 * MinSizePixels);
            Self.Height = R.Bottom - R.Top - (2 * MinSizePixels);

            if (Self.FPreviewPanel.FormWidth != -1)
               Self.Width = Self.FPreviewPanel.FormWidth;
               
            if (Self.FPreviewPanel.FormHeight != -1)
               Self.Height = Self.FPreviewPanel.FormHeight;
               
            // The minimum height is the status panel plus the toolbar plus four margins. A
            // negative BtnPanel.Left means the button panel has been pushed past the left edge, so
            // the width grows by that overflow.
            MinHeight = Self.StatusPanel.Height + Self.Toolbar.Height + (4 * MinSizePixels);
            MinWidth = Self.BtnPanel.Left;
            if (MinWidth < 0)
            {
               Self.Width = Self.Width - MinWidth;
            } // if

            if (Self.Height < MinHeight)
            {
               Self.Height = MinHeight;
            } // if
         } // if
         
         // The form is clamped to the work area; a form that is too tall is set to the work area
         // height minus 30 pixels.
         if (Self.Width > Borland.Vcl.Units.Forms.Screen.WorkAreaWidth)
         {
            Self.Width = Borland.Vcl.Units.Forms.Screen.WorkAreaWidth;
         } // if
         
         if (Self.Height > Borland.Vcl.Units.Forms.Screen.WorkAreaHeight)
         {
            Self.Height = Borland.Vcl.Units.Forms.Screen.WorkAreaHeight - cDelphiCorrection;
         } // if

         // The form is centered over the parent; for example, R.Left 100, a parent width of 1200
         // and a form width of 1000 give Left 200. If the right edge would pass the work area, the
         // form is centered in the work area instead, and Left never goes below zero.
         Self.Left = R.Left + ((R.Right - R.Left - Self.Width) / 2);
         if (Self.Left + Self.Width > Borland.Vcl.Units.Forms.Screen.WorkAreaWidth)
         {
            Self.Left = (Borland.Vcl.Units.Forms.Screen.WorkAreaWidth - Self.Width) / 2;
         } // if
         
         if (Self.Left < 0)
         {
            Self.Left = 0;
         } // if
         
         // Vertical placement follows the same rule as horizontal: centered over the parent,
         // recentered in the work area on overflow, and never above zero.
         Self.Top = R.Top + ((R.Bottom - R.Top - Self.Height) / 2);
         if (Self.Top + Self.Height > Borland.Vcl.Units.Forms.Screen.WorkAreaHeight)
         {
            Self.Top = (Borland.Vcl.Units.Forms.Screen.WorkAreaHeight - Self.Height) / 2;
         } // if
         
         if (Self.Top < 0)
         {
            Self.Top = 0;
         } // if
      } // RecalcSizeAndPosition
   }
}
