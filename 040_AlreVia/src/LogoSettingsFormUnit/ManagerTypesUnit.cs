/*
 * Declares the shared vocabulary of the report layers: ordinal enums, [Flags] sets, event and
 * callback delegate signatures, small public-field structs, and the interfaces through which
 * report containers, report data, page renderers, export filters and dialogs talk to each other.
 * Most ordinal enums have a matching [Flags] set whose members follow the same order, so ordinal n
 * corresponds to bit 1 << n. Several enums also declare alias members that reuse an existing
 * value, so either name yields the same number. The interfaces carry no state of their own, and
 * their doc comments give the return conventions callers rely on.
 */
using System;
using System.IO;
using Borland.Vcl;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using LogoSettingsFormUnit;
using MemoTextSplitUnit;
using AlreVia;
using SelvoLia;
using PageFieldLayerUnit;
using PageGraphicsLayerUnit;
using PageLayerFactoryInterface;
using PageSequenceListUnit;
using PdfGeneratorUnit;
using PrintTreeFrameUnit;
using PrintTreeUnit;
using PrinterSettingsUnit;
using RenderOptionsUnit;
using ReportGeneratorExportUnit;
using ReportGeneratorManagerUnit;
using ReportLogoUnit;
using ReportPreviewPanelUnit;
using SavePdfDialogUnit;

namespace LogoSettingsFormUnit {
  /// <summary>
  /// The bits 1, 2 and 4 combine freely. For example, lvpTop | lvpBottom is 5, and 0 means no
  /// position is supported.
  /// </summary>
  [Flags]
                      public enum TSupportedVerticalPositions : byte {
    lvpTop = 1, 
    lvpMiddle = 2, 
    lvpBottom = 4
}
}

namespace MemoTextSplitUnit {
    /// <summary>
    /// Bundles a canvas, a width, a trim switch, a string and two integer positions into one value
    /// type. Because it is a struct, assigning it or passing it by value copies every field, so a
    /// callee's changes reach the caller only through ref or a returned copy.
    /// </summary>
    internal struct SplitTextFrame {
        public TCanvas Canvas;
        public int Width;
        public bool DeleteTrim;
        public String S;
        public int NextToPrint;
        public int I;
    }
}

namespace FenvoNix {
                      /// <summary>
                      /// Ordinals run from 0 to 4 in declaration order. Each matches the bit 1
                      /// &lt;&lt; ordinal in TBorderOnReportSet; for example, borOnBody is 3 here
                      /// and 8 in the set.
                      /// </summary>
                      public enum TBorderOnReport : byte {
    borAroundReport, 
    borLinesBetweenParts, 
    borOnHeader, 
    borOnBody, 
    borOnFooter
}
  /// <summary>
  /// Left is not one edge but the two-bit value 3. (x &amp; Left) != 0 is true when either bit is
  /// present, whereas x == Left or (x &amp; Left) == Left requires both.
  /// </summary>
  [Flags]
                      public enum TBorderOnReportSet : byte {
    borAroundReport = 1, 
    borLinesBetweenParts = 2, 
    borOnHeader = 4, 
    borOnBody = 8, 
    borOnFooter = 16,
    bor3 = borAroundReport | borLinesBetweenParts, // 001 (the APTA printout's frame): set value 3
    Left = bor3 // 001 (the ISA key printout, printed like the APTA form)
}
}

namespace AlreVia {
  /// <summary>
  /// Holds a page together with a sequence id and an index as one copyable value. Like the other
  /// frames, it has fields only and no behaviour.
  /// </summary>
  internal struct PageLookupFrame {
    public TPage P;
    public String PageSequenceId;
    public int PageIndex;
  }
  /// <summary>
  /// aPage is UInt16, so it holds only 0 to 65535. Assigning an int needs an explicit cast, and a
  /// larger page number would wrap in an unchecked context.
  /// </summary>
  internal struct PageDrawFrame {
    public UInt16 aPage;
    public TCanvas aCanvas;
  }
  /// <summary>
  /// Pairs a canvas with a rectangle so both travel as one value.
  /// </summary>
  internal struct CanvasRectFrame {
    public TCanvas aCanvas;
    public TRect R;
  }
                      /// <summary>
                      /// A drawing callback receives the target canvas, an untyped data carrier,
                      /// the position and size, and the viewport scale. TGetGraph instead returns
                      /// an image for the same size and scale rather than drawing in place.
                      /// </summary>
                      public delegate void TDrawGraph(TCanvas aCanvas, Object aDataCarrier, int PosX, int PosY, int Width, int Height, ReportTypesUnit.TViewportDpiAndScale ViewPortScale);
                      public delegate TImage TGetGraph(Object aDataCarrier, int Width, int Height, ReportTypesUnit.TViewportDpiAndScale ViewPortScale);
                      /// <summary>
                      /// The ttF aliases reuse the values 0 to 3; for example, ttFReal equals
                      /// totDateTime, which is 2. A switch cannot list an alias and its target as
                      /// separate case labels, because both are the same constant.
                      /// </summary>
                      public enum TTextObjType : byte {
    totText, 
    totNumber, 
    totDateTime, 
    totPageNo
    , ttFString = totText, ttFNumber = totNumber, ttFReal = totDateTime, ttFUnknown = totPageNo // the shell's (073) Excel export's names
}
}

  namespace SelvoLia {
    /// <summary>
    /// The two frames share an identical layout but are distinct types. One cannot be assigned to
    /// the other, and the Stream field has to be copied across by hand.
    /// </summary>
    internal struct StreamFrame {
      public TStream Stream;
    }
    internal struct SecondStreamFrame {
      public TStream Stream;
    }
  }

  namespace PageFieldLayerUnit {
                        /// <summary>
                        /// Handlers receive the sender and the default format list to fill or
                        /// adjust in place.
                        /// </summary>
                        public delegate void TInitDefaultFormatListEvent(Object Sender, FormatListUnit.TFormatList DefaultFormatList);
  }

  namespace PageGraphicsLayerUnit {
                        /// <summary>
                        /// Ordinals run from 0 to 4. Inserting a member shifts the values of every
                        /// member after it, which matters wherever these numbers are stored.
                        /// </summary>
                        public enum TPglObjectType : byte {
      otLine, 
      otRectangle, 
      otEllipse, 
      otText, 
      otBitmap
  }
  }

  namespace PageLayerFactoryInterface {
    /// <summary>
    /// GuidAttribute fixes the interface identity used by COM interop. Changing the value gives the
    /// interface a different identity.
    /// </summary>
    [Guid("77B3B96E-4F9F-4866-BC9F-866FB8788525")]
                        public interface IPageLayerFactory {
      PageLayerUnit.TPageLayer CreateLayer();
      /// <summary>
      /// LoadLayer takes a form id and an XML root, while SaveLayer writes a layer under a parent
      /// element and returns a node. The two form the read and write halves of the layer's XML
      /// form.
      /// </summary>
      PageLayerUnit.TPageLayer LoadLayer([In] String FormId, [In] IXMLNode RootElement);
      IXMLNode SaveLayer(IXMLNode ParentElement, [In] PageLayerUnit.TPageLayer Layer);
      /// <summary>
      /// This overload creates a layer of a given type. HandlesLayer reports whether this factory
      /// accepts that type.
      /// </summary>
      PageLayerUnit.TPageLayer CreateLayer(Borland.Delphi.__na21253d601aa31a4612b438b LayerType);
      Boolean HandlesLayer(Borland.Delphi.__na21253d601aa31a4612b438b LayerType);
      /// <summary>
      /// The archives are read and written as properties, so a caller sets them on the factory
      /// before using it for loading or saving.
      /// </summary>
      FileArchiveInterface.IFileArchive InputArchive { get; set; }
      FileArchiveInterface.IFileArchive OutputArchive { get; set; }
    }
  }

  namespace PageSequenceListUnit {
    /// <summary>
    /// Carries a single page number as a copyable value.
    /// </summary>
    internal struct PageNumberFrame {
      public int NewPageNo;
    }
  }

  namespace PdfGeneratorUnit {
                        /// <summary>
                        /// Maps a file path to a MIME type string.
                        /// </summary>
                        public delegate String TGetMimeType(String FilePath);
  }

  namespace PrintTreeFrameUnit {
    /// <summary>
    /// Groups a grid model with two boolean switches into one value.
    /// </summary>
    internal struct GridFrame {
      public MvModelUnit.TTreeGridMd GridMd;
      public bool GridHasSettingButton;
      public bool FocusDone;
    }
                        /// <summary>
                        /// Ordinals run from 0 to 3 in declaration order. Reordering the members
                        /// changes the number behind every name.
                        /// </summary>
                        public enum TPrintTreeFrameColumn : byte {
      cText, 
      cPrintCount, 
      cOptionButton, 
      cSettingsText
  }
  }

  namespace PrintTreeUnit {
    /// <summary>
    /// Wraps one boolean into a value type.
    /// </summary>
    internal struct PreviewFrame {
      public bool aPreview;
    }
                        /// <summary>
                        /// Three actions are declared: print, preview and PDF, with ordinals 0 to
                        /// 2.
                        /// </summary>
                        public enum TPrintGroupManagerAction : byte {
      pgmaPrint, 
      pgmaPreview, 
      pgmaPdf
  }
                        /// <summary>
                        /// Takes no arguments and returns nothing, so any state must be captured by
                        /// the delegate target.
                        /// </summary>
                        public delegate void TUpdateVisualCallBack();
  }

  namespace PrinterSettingsUnit {
    /// <summary>
    /// Wraps one boolean result.
    /// </summary>
    internal struct DialogResultFrame {
      public bool Ok;
    }
  }

  namespace RenderOptionsUnit {
    /// <summary>
    /// Each of these two structs holds a single TPageMarginsMM value.
    /// </summary>
    internal struct MarginCorrectionFrame {
      public ReportTypesUnit.TPageMarginsMM TmpCorrNewMarginsMM;
    }
    internal struct DeviceMarginsFrame {
      public ReportTypesUnit.TPageMarginsMM ExtraDeviceMarginsMM;
    }
  }

  namespace ReportGeneratorExportUnit {
                        /// <summary>
                        /// Returns a boolean for the given report container.
                        /// </summary>
                        public delegate bool TAppHasSpecialExport(ReportTypesUnit.IRendableReportContainer ReportContainer);
  }

  namespace ReportLogoUnit {
                        /// <summary>
                        /// Ordinals are 0, 1 and 2, with lhtNone last.
                        /// </summary>
                        public enum TLogoHeightType : byte {
      lhtMaximum, 
      lhtExact, 
      lhtNone
  }
  }

  namespace ReportGeneratorManagerUnit {
                        /// <summary>
                        /// The delegates below come mostly in Pre and Post pairs for print jobs,
                        /// export jobs, container rendering, report rendering and page rendering.
                        /// The paired signatures match, so one handler method can serve both halves
                        /// of a pair.
                        /// </summary>
                        public delegate void TFontListInitiatedEvent(ReportCommonUnit.TFontList FontList, String Classname, String MethodName);
                        public delegate void TPostEndExportJobEvent();
                        public delegate void TPostEndPrintJobEvent();
                        public delegate void TPostExportContainerEvent(ReportTypesUnit.IExportFilter ExportFilter, ReportTypesUnit.IRendableReportContainer RendableContainer);
                        public delegate void TPostRenderContainerEvent(ReportTypesUnit.IPageRenderer PageRenderer, ReportTypesUnit.IRendableReportContainer RendableContainer);
                        public delegate void TPostRenderPageEvent(ReportTypesUnit.IPageRenderer PageRenderer, ReportTypesUnit.IRendableReportData RendableData, int PageNo);
                        public delegate void TPostRenderReportEvent(ReportTypesUnit.IPageRenderer PageRenderer, ReportTypesUnit.IRendableReportData RendableData);
                        public delegate void TPostStartExportJobEvent(String ExportMethodId, Object ExportOptions);
                        public delegate void TPostStartPrintJobEvent();
                        public delegate void TPreEndExportJobEvent();
                        public delegate void TPreEndPrintJobEvent();
                        public delegate void TPreExportContainerEvent(ReportTypesUnit.IExportFilter ExportFilter, ReportTypesUnit.IRendableReportContainer RendableContainer);
                        public delegate void TPreRenderContainerEvent(ReportTypesUnit.IPageRenderer PageRenderer, ReportTypesUnit.IRendableReportContainer RendableContainer);
                        public delegate void TPreRenderPageEvent(ReportTypesUnit.IPageRenderer PageRenderer, ReportTypesUnit.IRendableReportData RendableData, int PageNo);
                        public delegate void TPreRenderReportEvent(ReportTypesUnit.IPageRenderer PageRenderer, ReportTypesUnit.IRendableReportData RendableData);
                        public delegate void TPreStartExportJobEvent(String ExportMethodId, Object ExportOptions);
                        public delegate void TPreStartPrintJobEvent();
                        /// <summary>
                        /// This is one of the two delegates in the group that return bool. Both
                        /// PageNo and CountedPageNo are passed in, together with the page's size,
                        /// orientation and margins.
                        /// </summary>
                        public delegate bool TShallRenderPageEvent(ReportTypesUnit.IPageRenderer PageRenderer, String ReportName, int PageNo, int CountedPageNo, ReportTypesUnit.TPaperSize PageSize, TPrinterOrientation PageOrientation, ReportTypesUnit.TPageMarginsMM PageMarginsMM);
                        /// <summary>
                        /// The report-level counterpart takes the report name, whether a print job
                        /// is active, the active page number, and the all-or-current page option.
                        /// </summary>
                        public delegate bool TShallRenderReportEvent(ReportTypesUnit.IPageRenderer PageRenderer, String ReportName, bool InPrintJob, int ActivePageNo, ReportTypesUnit.TPrintPageOption PrintPageOption);
                        /// <summary>
                        /// Returns a boolean with no arguments, so the handler owns how the dialog
                        /// is shown.
                        /// </summary>
                        public delegate bool TShowPrinterSettingsDialogEvent();
  }

  namespace ReportPreviewPanelUnit {
                        /// <summary>
                        /// Only two modes are declared, and bjmNone is 0.
                        /// </summary>
                        public enum TBoundaryJumpMode : byte {
      bjmNone, 
      bjmSameReport
  }
                        /// <summary>
                        /// The three boolean callbacks take either the report data or the preview
                        /// panel. The print callback also receives the page sequence id, the active
                        /// page and the page option.
                        /// </summary>
                        public delegate bool TPreviewExportEvent(ReportTypesUnit.IRendableReportData RendableData);
                        public delegate bool TPreviewNextReportEvent(TPreviewPanel PreviewPanel);
                        public delegate bool TPreviewPreviousReportEvent(TPreviewPanel PreviewPanel);
                        public delegate void TPreviewPrintEvent(ReportTypesUnit.IRendableReportData RendableData, String PageSequenceId, int ActivePageNo, ReportTypesUnit.TPrintPageOption PrintPageOption);
                        /// <summary>
                        /// The ordinals are 0 to 3, and ssNoScrollbar is the last.
                        /// </summary>
                        public enum TScrollState : byte {
      ssAtTop, 
      ssInBetween, 
      ssAtBottom, 
      ssNoScrollbar
  }
                        /// <summary>
                        /// The ordinals are 0 to 2, with zsZoomToFit at 0.
                        /// </summary>
                        public enum TZoomState : byte {
      zsZoomToFit, 
      zsZoomToScale, 
      zsZoomToWidth
  }
  }

namespace ReportTypesUnit {
  /// <summary>
  /// Every member is a read-only property marked Browsable(false), which hides it from
  /// property-grid style designers. Callers read the type, caption, path or URL and cannot set them
  /// through this interface.
  /// </summary>
  [Guid("98CC03D3-BB51-47FD-81A3-29D30DF44CF3")]
                      public interface IAttachment {
    [Browsable(false)]
    String Caption { get; }
    [Browsable(false)]
    String FilePath { get; }
    [Browsable(false)]
    TAttachmentType AttachmentType { get; }
    [Browsable(false)]
    String Url { get; }
  }
  /// <summary>
  /// For a C# caller, DefaultParameterValue alone does not make the parameter optional, because
  /// that needs OptionalAttribute as well. C# callers may therefore still have to pass ShowDialog
  /// explicitly.
  /// </summary>
  [Guid("3CA42A0F-DBDD-49C6-A53E-9370FD5F36A8")]
                      public interface IDialogFactory {
                          /// <summary>
                          /// Should only be called when the dialog shown is a modal dialog
                          /// </summary>
    TForm CreateAndShowDialog([DefaultParameterValue(true)]bool ShowDialog);
    /// <summary>
    /// Because aDlg is passed by ref, an implementation can replace or clear the caller's form
    /// variable.
    /// </summary>
    void CloseDialog(ref TForm aDlg);
  }
  [Guid("0997B0ED-CAB8-427C-B028-3BCC3A3A6687")]
                      public interface IExportFilter {
                          /// <summary>
                          /// return value False means abort
                          /// </summary>
    Boolean StartExportJob(Object Options);
    /// <summary>
    /// The job methods bracket exporting. Exporting reports whether a job is in progress, and
    /// AbortExportJob is the alternative to EndExportJob.
    /// </summary>
    Boolean EndExportJob();
    void AbortExportJob();
    Boolean Exporting();
    Object GetAsObject();
    /// <summary>
    /// Execute receives the whole container and the options object. ExistsReportThatCanBeHandled
    /// lets a caller check the container before choosing this filter.
    /// </summary>
    void Execute(IRendableReportContainer ReportContainer, Object Options);
    TExportType GetExportType();
    Boolean ExistsReportThatCanBeHandled(IRendableReportContainer ReportContainer);
    /// <summary>
    /// HasOptionsPanel and GetOptionsUserControl go together. SetFromOptionsUserControl returns its
    /// message through the ref Msg parameter alongside its boolean result.
    /// </summary>
    Boolean HasOptionsPanel();
    UserControl GetOptionsUserControl();
    /// <summary>
    /// Called on the export dialog's OK for the chosen method, with its options panel's control (nil where it has none)
    /// </summary>
    Boolean SetFromOptionsUserControl(UserControl UserControl, ref String Msg);
    /// <summary>
    /// Options are exchanged as an untyped object, so each caller casts it to the filter's own
    /// options type.
    /// </summary>
    Object GetOptions();
    /// <summary>
    /// The id is declared as a method named get_Id, not as a property, so implementers must declare
    /// it as a method too.
    /// </summary>
    String get_Id();
  }
  /// <summary>
  /// The report is returned as Object, and the caller casts it to the concrete type named in the
  /// summary.
  /// </summary>
  [Guid("CB6B5A53-B345-42FE-AD71-752BA7B02801")]
                      public interface IExportCyveviaReportData {
                          /// <summary>
                          /// Returns Cyvevia.System.TCyveviaReport, 
                          /// </summary>
    Object GetExportedCyveviaReport();
  }
  /// <summary>
  /// Rendering is framed by StartPrintJob and then EndPrintJob or AbortPrintJob. RenderPages takes
  /// the whole container rather than single pages.
  /// </summary>
  [Guid("7D4D7856-5E85-4E77-B522-FB2077DDB991")]
                      public interface IPageRenderer {
                          /// <summary>
                          /// return True if job can start, false if job is not approwed 
                          /// </summary>
    Boolean StartPrintJob();
    Boolean EndPrintJob();
    void AbortPrintJob();
    /// <summary>
    /// Printing reports whether a job is in progress.
    /// </summary>
    Boolean Printing();
    void RenderPages(IRendableReportContainer RendableReportContainer);
    Object GetAsObject();
    /// <summary>
    /// These two flags let a caller tell previewers and export-backed renderers apart without
    /// casting GetAsObject.
    /// </summary>
    Boolean IsPreviewer();
    Boolean IsExportFilter();
  }
  /// <summary>
  /// Read and Write take no arguments, so the implementation decides where the settings are stored.
  /// </summary>
  [Guid("C4AF6883-1E3E-4792-A094-0F5C5EE78F2A")]
                      public interface IPrinterSettings {
    void Read();
    void Write();
    Object GetAsObject();
  }
  /// <summary>
  /// Visible can be read and set, while Top and Height are read-only.
  /// </summary>
  [Guid("60C95A66-3C78-48E9-B751-58C128FDC781")]
                      public interface IPropertyPanel {
    [Browsable(false)]
    Boolean Visible { get; [param: In]set; }
    [Browsable(false)]
    Int32 Top { get; }
    [Browsable(false)]
    Int32 Height { get; }
    /// <summary>
    /// Each setter pushes one boolean state into the panel.
    /// </summary>
    void SetDesigning(Boolean Value);
    void SetNoPageBreak(Boolean Value);
    void SetNoEmptyLines(Boolean Value);
    void SetAnythingInFields(Boolean Value);
    void SetQuickFlag(Boolean Value);
    void SetDetailFlag(Boolean Value);
    /// <summary>
    /// The four parameterless calls notify the panel that a value held elsewhere has changed.
    /// </summary>
    void LoopAddressUpdated();
    void SortOrderExprUpdated();
    void SortDirectionUpdated();
    void FilterExprUpdated();
  }
  /// <summary>
  /// A caller walks the reports through GetNextReport, which returns nil when none is left.
  /// FindReport also returns nil when a name is absent.
  /// </summary>
  [Guid("535E29EC-227B-4E5B-BD14-82EFCE28328D")]
                      public interface IRendableReportContainer {
    void InitReportLoop();
                          /// <summary>
                          /// return nil if there is no next report.
                          /// </summary>
    IRendableReportData GetNextReport();
                          /// <summary>
                          /// return nil if report not in container.
                          /// </summary>
    IRendableReportData FindReport([In] String ReportName);
    Object GetAsObject();
    /// <summary>
    /// GetReportCount gives the total, and GetProperties returns the container's boolean property
    /// list.
    /// </summary>
    Int32 GetReportCount();
    ReportCommonUnit.TBooleanPropertyList GetProperties();
                          /// <summary>
                          /// return if this container is locked for user to change the PrintoutOptions
                          /// </summary>
    Boolean GetLockedFormat();
                          /// <summary>
                          /// Called from the report to set this container in locked mode so it is not possible to change the PrintoutOptions
                          /// </summary>
    void SetLockedFormat([DefaultParameterValue(true)]Boolean Value);
                          /// <summary>
                          /// Only reports in the same container can use the same printoutoption
                          /// </summary>
    void SetPrintoutOptions(TPrintoutOptions Value);
  }
  /// <summary>
  /// InitReport returns the page-sequence id that is later handed back to DoneReport, RenderPage
  /// and the per-page getters.
  /// </summary>
  [Guid("A03F664F-0886-4A32-87AE-D33CA192D9DA")]
                      public interface IRendableReportData {
    /// <summary>
    /// The outline path is returned as a list of strings, declared as a get_ method rather than a
    /// property.
    /// </summary>
    System.Collections.Generic.List<String> get_OutlinePath();
                          /// <summary>
                          /// returns a string that identifies the report pages that the report will render
                          /// </summary>
    String InitReport();
    void DoneReport(String PageSequenceId);
                          /// <summary>
                          /// returns True if PageSequence is found or is the default sequence
                          /// </summary>
    Boolean InitPageSequence(ref String PageSequenceId, String PageSequence, Boolean FolderPages);
    /// <summary>
    /// Both navigation calls update SerialPageNo through ref and return a boolean alongside it.
    /// </summary>
    Boolean GetNextPage(ref int SerialPageNo);
    Boolean GetPreviousPage(ref int SerialPageNo);
                          /// <summary>
                          /// Return the total number of serial pages
                          /// </summary>
    int GetSerialPageCount();
                          /// <summary>
                          /// Return True if PageClass at position is FirstPage
                          /// </summary>
    Boolean GetSerialPage(ref int SerialPageNo, int PageIndex);
                          /// <summary>
                          /// Active pageClass
                          /// </summary>
    int GetActivePageIndex();
    /// <summary>
    /// Rendering takes the sequence id from InitReport, a page index, the target canvas and an
    /// integer zoom state.
    /// </summary>
    void RenderPage(String PageSequenceId, int PageIndex, TCanvas Canvas, int ZoomState);
    String GetId();
    String GetReportName();
    /// <summary>
    /// The DPI and the viewport scale are read separately, and the scale can also be set.
    /// </summary>
    int GetReportDpi();
    ReportTypesUnit.TViewportDpiAndScale GetViewPortCurrentScale();
    void SetViewPortCurrentScale(ReportTypesUnit.TViewportDpiAndScale Scale);
    ReportTypesUnit.TPrintoutOptions GetPrintoutOptions();
    void SetPrintoutPageSequence(String Value);
    String GetActivePageSequence();
    void SetActivePageSequence(String Value);
    Int32 GetPageCount([DefaultParameterValue("")]String PageSequenceId);
    /// <summary>
    /// Size, margins, orientation and page number are all looked up per page by sequence id and
    /// index, so pages in one sequence may differ.
    /// </summary>
    ReportTypesUnit.TPaperSize GetPageSize(String PageSequenceId, int PageIndex);
    ReportTypesUnit.TPageMarginsMM GetPageMargins(String PageSequenceId, int PageIndex);
    TPrinterOrientation GetPageOrientation(String PageSequenceId, int PageIndex);
    Int32 GetPageNumber(String PageSequenceId, int PageIndex);
    /// <summary>
    /// The rendable options are a TRendableOptions flag set that callers read and replace as a
    /// whole.
    /// </summary>
    ReportTypesUnit.TRendableOptions GetRendableOptions();
    void SetRendableOptions(ReportTypesUnit.TRendableOptions RendableOptions);
    /// <summary>
    /// Attachments are returned as a list of IAttachment.
    /// </summary>
    List<IAttachment> GetAttachedFiles();
  }
                      /// <summary>
                      /// atLink and atFile reuse the values 2 and 1. When an aliased value is
                      /// turned into a name, such as through ToString, which of its names is
                      /// returned is not defined.
                      /// </summary>
                      public enum TAttachmentType : byte {
    atUrl, 
    atExternalFile, 
    atLinkToFile
    , atLink = atLinkToFile, atFile = atExternalFile // 001's print dialog's names
}
                      /// <summary>
                      /// The nine ordinals, 0 to 8, match the bits of TCompMoveSet.
                      /// </summary>
                      public enum TCompMove : byte {
    dsMove, 
    dsSizeTopLeft, 
    dsSizeTopRight, 
    dsSizeBottomLeft, 
    dsSizeBottomRight, 
    dsSizeTop, 
    dsSizeLeft, 
    dsSizeBottom, 
    dsSizeRight
}
  /// <summary>
  /// The set needs nine bits, and dsSizeRight is 256, which is 1 &lt;&lt; 8. That is above the byte
  /// maximum of 255, which is why this set is ushort while the other sets are byte.
  /// </summary>
  [Flags]
                      public enum TCompMoveSet : ushort {
    dsMove = 1, 
    dsSizeTopLeft = 2, 
    dsSizeTopRight = 4, 
    dsSizeBottomLeft = 8, 
    dsSizeBottomRight = 16, 
    dsSizeTop = 32, 
    dsSizeLeft = 64, 
    dsSizeBottom = 128, 
    dsSizeRight = 256
}
                      /// <summary>
                      /// The six ordinals, 0 to 5, map to the bits 1 to 32 in TContainedInSet.
                      /// </summary>
                      public enum TContainedIn : byte {
    ciRow, 
    ciSection, 
    ciEndless, 
    ciHeader, 
    ciBody, 
    ciFooter
}
  [Flags]
                      public enum TContainedInSet : byte {
    ciRow = 1, 
    ciSection = 2, 
    ciEndless = 4, 
    ciHeader = 8, 
    ciBody = 16, 
    ciFooter = 32
}
                      /// <summary>
                      /// dmNoDuplex is 0, so a default-initialised value means no duplex.
                      /// </summary>
                      public enum TDuplexMode : byte {
    dmNoDuplex, 
    dmVertical, 
    dmHorizontal
}
                      /// <summary>
                      /// The three file layouts have ordinals 0 to 2.
                      /// </summary>
                      public enum TExportFileStructure : byte {
    efsOneFilePerExportJob, 
    efsOneFilePerExportCall, 
    efsOneFilePerReport
}
                      /// <summary>
                      /// Two export kinds are declared, canvas and data structure.
                      /// </summary>
                      public enum TExportType : byte {
    etExportCanvas, 
    etExportDataStructure
}
                      /// <summary>
                      /// The fifteen base members take the values 0 to 14, and every later name is
                      /// an alias of one of them. Formatting an aliased value back to text may
                      /// therefore give any of the names that share it.
                      /// </summary>
                      public enum TFontAlias : byte {
    faHeader0, 
    faHeader1, 
    faHeader2, 
    faBoldLarge, 
    faBoldMedium, 
    faBoldSmall, 
    faItalicLarge, 
    faItalicMedium, 
    faItalicSmall, 
    faLarge, 
    faMedium, 
    faSmall, 
    faFixedLarge, 
    faFixedMedium, faBrand
    // the names of 001's callers' other versions: the short codes of AuditPrint.CnvFontAlias, and the report families by size/weight
    , faH0 = faHeader0, faH1 = faHeader1, faH2 = faHeader2, faBL = faBoldLarge, faBM = faBoldMedium, faBS = faBoldSmall, faIL = faItalicLarge,
    faIM = faItalicMedium, faIS = faItalicSmall, faNL = faLarge, faNM = faMedium, faNS = faSmall, faFL = faFixedLarge, faFM = faFixedMedium,
    fgHeader1 = faHeader1, fnHeading1 = faHeader1, aHeader1 = faHeader1, fgHeader2 = faHeader2, fnHeading2 = faHeader2, RepHeadMed = faHeader2,
    falargebold = faBoldLarge, fnHeading3 = faBoldMedium, RepNormalBold = faBoldMedium, faArial9Bold = faBoldSmall, faTahoma7Bold = faBoldSmall,
    falargenormal = faLarge, falargeraffnormal = faLarge, Large = faLarge, fgRowText = faMedium, fnNormal = faMedium, Normal = faMedium,
    RepNormalText = faMedium, aNormal = faMedium, aData = faMedium, fanormalbnormal = faSmall, fgFramlabel = faSmall, faTahoma6 = faSmall,
    RepBottom = faSmall, aSmall = faSmall
}
                      /// <summary>
                      /// The ordinals 0 to 2 correspond to the bits 1, 2 and 4 of
                      /// TForestReportFlags.
                      /// </summary>
                      public enum TForestReportFlag : byte {
    pfDetail, 
    pfQuick, 
    pfFrt
}
  [Flags]
                      public enum TForestReportFlags : byte {
    pfDetail = 1, 
    pfQuick = 2, 
    pfFrt = 4
}
                      /// <summary>
                      /// The three margin modes are 0 to 2, with the same margins on all pages as
                      /// the default.
                      /// </summary>
                      public enum TMarginUsage : byte {
    muSameOnAllPages, 
    muSwapOnEvenPages, 
    muSpecialOnEvenPages
}
                      /// <summary>
                      /// TPageDim, TPageEdge and TPagePart are plain ordinals and have no flag
                      /// counterparts here.
                      /// </summary>
                      public enum TPageDim : byte {
    pdWidth, 
    pdHeight
}
                      public enum TPageEdge : byte {
    peLeft, 
    peTop, 
    peRight, 
    peBottom
}
                      /// <summary>
                      /// The page-number usages have ordinals 0 to 2.
                      /// </summary>
                      public enum TPageNumberUsage : byte {
    pnuDesigned, 
    pnuSerial, 
    pnuCounted
}
                      /// <summary>
                      /// The orientation usages have ordinals 0 to 2.
                      /// </summary>
                      public enum TPageOrientationUsage : byte {
    pouDesigned, 
    pouChosen, pouPerPage
}
                      public enum TPagePart : byte {
    ppHeader, 
    ppBody, 
    ppFooter
}
                      /// <summary>
                      /// A4Size is the same value as psA4, which is 1.
                      /// </summary>
                      public enum TPaperSize : byte {
    psA3, 
    psA4, psLetter
    , A4Size = psA4 // 001's word-processor report's name
}
                      /// <summary>
                      /// ppoAll is 0, the default.
                      /// </summary>
                      public enum TPrintPageOption : byte {
    ppoAll, 
    ppoCurrentPage
}
                      public enum TRendableOption : byte {
    roAllowedToUse_SetTextAlign
}
  /// <summary>
  /// roNone is 0, so testing (x &amp; roNone) is never true. To test for no options, compare with
  /// == roNone.
  /// </summary>
  [Flags]
                      public enum TRendableOptions : byte {
    roAllowedToUse_SetTextAlign = 1, roNone = 0
}
                      /// <summary>
                      /// Each alias takes the value of its target, whatever its own name suggests.
                      /// For example, rsNoRowSpacing is rsUserDefinedPoints (3), rs__0_5Line is rs1
                      /// (0), and rsHalf is 3.
                      /// </summary>
                      public enum TRowSpacing : byte {
    rs1, 
    rs15, 
    rs2, 
    rsUserDefinedPoints
    , rsSingle = rs1, rsDouble = rs2, rsAsIs = rsUserDefinedPoints, rsSmall = rsUserDefinedPoints // 044's names; alias: rsAsIs/rsSmall come with their points (6, 8), so the given points
    // 001's callers' other names: a plain row (text rows, LongTextPrint) is rs1; gaps named custom/fixed/extra or given with their points are the given points
    , rsNormal = rs1, Normal = rs1, rs_single = rs1, single = rs1, singleSpacing = rs1, RowSpacingSingle = rs1, rsSINGLE = rs1, LineSpace100 = rs1,
    rs100 = rs1, rsDefault = rs1, tsDefaultSpacing = rs1, SpaceByFont = rs1, rsNone = rs1, rsNoneExtra = rs1, rsZero = rs1, rs_punktlista = rs1,
    NoSpacing = rs1, OneLine = rs1, // 073's template catalogue report
    rs__0_5Line = rs1, onAndHalfSpacing = rs15, rsHalfBlankRow = rs15, rsMedium = rs15, rsDOUBLE = rs2, RowSpacingExtraLarge = rs2,
    Custom = rsUserDefinedPoints, rsCustom = rsUserDefinedPoints, rsManual = rsUserDefinedPoints, rsFixed = rsUserDefinedPoints,
    heightSpacing = rsUserDefinedPoints, WithLine = rsUserDefinedPoints, SpaceByTouchedFont = rsUserDefinedPoints, rsExtraSmall = rsUserDefinedPoints,
    rsNoRowSpacing = rsUserDefinedPoints, rsHalfPixelExtra = rsUserDefinedPoints, rs_row = rsUserDefinedPoints, rsRow = rsUserDefinedPoints,
    rs_NewPageBeforeRow = rsUserDefinedPoints, rsStrecthToPageBreak = rsUserDefinedPoints, tsExtraWhitespace = rsUserDefinedPoints,
    rsBigger = rsUserDefinedPoints, rsLarge = rsUserDefinedPoints, rs__2_5_Lines = rsUserDefinedPoints, rsHalf = rsUserDefinedPoints,
    rsEmpty = rsUserDefinedPoints, rs_blank = rsUserDefinedPoints
    , rsStandard = rs1, kNewRow = rs1 // 029's reports
}
                      /// <summary>
                      /// The scaling modes have ordinals 0 to 4, with no moving or scaling as 0.
                      /// </summary>
                      public enum TScalingMode : byte {
    smNoMovingOrScaling, 
    smNoScaling, 
    smSymmetric, 
    smAsymmetric, smPhysical
}
                      /// <summary>
                      /// The aliases collapse onto the three values 0 to 2. taBoth counts as
                      /// tabLeft and taAbsoluteBehaviour as tabRight, so code that needs them apart
                      /// cannot tell them apart.
                      /// </summary>
                      public enum TTabAlignment : byte {
    tabLeft, 
    tabCenter, 
    tabRight
    , taLeftJustify = tabLeft, taRightJustify = tabRight, taLeft = tabLeft, taRight = tabRight, taCenter = tabCenter // the names most callers use (028, 029, 044, 001)
    // the names of 001's callers' other versions
    , Left = tabLeft, AlignLeft = tabLeft, align_left = tabLeft, ta_left = tabLeft, tlLeft = tabLeft, taLeftAdjust = tabLeft, taLeftAdjusted = tabLeft,
    taLeftTab = tabLeft, taLeftBottom = tabLeft, LeftAlignment = tabLeft, taLeftAlignment = tabLeft, taBoth = tabLeft,
    Right = tabRight, AlignRight = tabRight, align_right = tabRight, RightJustify = tabRight, taRightAdjust = tabRight, taRightAdjusted = tabRight,
    taRightTab = tabRight, taRightBottom = tabRight, taAbsoluteBehaviour = tabRight, Center = tabCenter, Middle = tabCenter, align_center = tabCenter
    , kLeft = tabLeft, kRight = tabRight, ta_Left = tabLeft, ta_Right = tabRight // 029's account statement and general ledger reports
    , LeftAdjust = tabLeft, taCentered = tabCenter, taRightAligned = tabRight // 073's template catalogue report and Office export
}
                      /// <summary>
                      /// The viewport types have ordinals 0 to 4, with vptOther as the catch-all
                      /// last member.
                      /// </summary>
                      public enum TViewPortType : byte {
    vptPrinter, 
    vptPreview, 
    vptPdf, 
    vptExportRtf, 
    vptOther
}
  }

namespace SavePdfDialogUnit {
                        /// <summary>
                        /// Takes no arguments and returns a boolean.
                        /// </summary>
                        public delegate bool TEditPdfSettingsEvent();
                        /// <summary>
                        /// The handler receives the edit callback, may replace FileName through
                        /// ref, and must assign aSaveLocallyChosen on every return path because it
                        /// is an out parameter.
                        /// </summary>
                        public delegate bool TShowSavePdfToBureauDlgEvent(TEditPdfSettingsEvent aOnEditPdfSettingsEvent, ref String FileName, out bool aSaveLocallyChosen);
}
