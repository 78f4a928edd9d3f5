// The single metaclass instances that the metaclasses' static constructors publish (fields of the class they stand for).
namespace AlreVia { partial class TCyveviaReport { internal static an ob; } }
namespace AlreVia { partial class TPrnNumberField { internal static cw qk; } }
namespace AlreVia { partial class TPrnExprObj { internal static cy qm; } }
namespace AlreVia { partial class TPrnPageNoObj { internal static da qo; } }
namespace AlreVia { partial class TPrnBooleanField { internal static db qp; } }
namespace AlreVia { partial class TPrnDateTimeField { internal static dd qr; } }
namespace AlreVia { partial class TCyveviaReport { partial class TPageOrientationList { internal static gz uk; }} }
namespace AlreVia { partial class TCyveviaReport { partial class TPageMarginsList { internal static ha ul; }} }
namespace AlreVia { partial class TCyveviaReport { partial class TPageOrientationList { partial class TPageOrientationObj { internal static hb um; }}} }
namespace AlreVia { partial class TCyveviaReport { partial class TPageMarginsList { partial class TPageMarginsMMObj { internal static hc un; }}} }
namespace FileArchiveInterface { partial class TFileArchiveMetaDataItem { internal static ai nw; } }
namespace FileArchiveInterface { partial class TFileArchiveMetaData { internal static aj nx; } }
namespace PageSequenceListUnit { partial class TPageSequenceList { internal static ap od; } }
namespace PageSequenceListUnit { partial class TPageSequenceItem { internal static aq oe; } }
namespace RendableReportUnit { partial class TRendableReport { partial class ao { internal static ao oc; } } }
namespace RenderOptionsUnit { partial class TRenderOptions { internal static at og; } }
namespace RenderOptionsUnit { partial class TPaperTrayList { internal static au oh; } }
namespace RenderOptionsUnit { partial class TPaperTrayData { internal static av oi; } }
namespace RenderOptionsUnit { partial class TPaperSizeList { internal static aw oj; } }
namespace ReportCommonUnit { partial class TBooleanPropertyList { internal static ad nr; } }
namespace ReportCommonUnit { partial class TXml { internal static ae ns; } }
namespace ReportCommonUnit { partial class TFontItem { internal static af nt; } }
namespace ReportCommonUnit { partial class TFontList { internal static ag nu; } }
namespace ReportGeneratorManagerUnit { partial class TReportGeneratorManager { internal static ar of; } }
namespace ReportLogoUnit { partial class TReportLogo { internal static ak ny; } }
namespace ReportLogoUnit { partial class TReportLogoFile { partial class al { internal static al nz; } } }
namespace ReportLogoUnit { partial class TReportLogoBMPFile { internal static am oa; } }
namespace ReportTypesUnit { partial class TInForest { internal static ah nv; } }
namespace SelvoLia { partial class TCyveviaRowFrame { internal static MetaTCyveviaRowFrame pf; } }
namespace AlreVia { partial class TPrnObj { partial class bo { internal static readonly bo pd = Instance; } }
  partial class TPrnTextObj { partial class bx { internal static readonly bx pm = Instance; } }
  partial class TPrnFieldObj { partial class cv { internal static readonly cv qj = Instance; } } }
// Class methods called with the class as Self (the methods don't read it); IsPrintingRenderer takes the class as a Type.
namespace PdfGeneratorUnit { partial class TPdfGenerator { public static class eg { public static readonly System.Type rr = typeof(TPdfGenerator); } } }
namespace FormLayoutUnit { partial class TFormLayout { public class dh : MetaTFormLayout { public static readonly dh qv = new dh(); } } }
// TFormLayout's resource routines are class methods; the first commit passes the class as TResourceType.rtLayer.
namespace FormLayoutUnit { partial class TFormLayout { public static class TResourceType { public static readonly MetaTFormLayout rtLayer = MetaTFormLayout.Instance; } } }
namespace PdfGeneratorUnit { partial class TPdfExportOptions { partial class ef { internal static readonly ef rq = Instance; } } }
