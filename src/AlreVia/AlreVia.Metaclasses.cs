// 040_AlreVia: the class references (metaclasses) that the Delphi compiler generated and the first commit names
// without declaring: each stands for its class; Instance (and the field the code names) holds the one instance.
namespace AlreVia { partial class TPrnObj { public new partial class bo : Borland.Delphi.__na21253d601aa31a4612b438b { public bo() { FInstanceTypeHandle = typeof(TPrnObj).TypeHandle; } public static bo Instance = new bo(); } } }
namespace AlreVia { partial class TPrnObj { public new partial class TPrnObjMeta : Borland.Delphi.__na21253d601aa31a4612b438b { public TPrnObjMeta() { FInstanceTypeHandle = typeof(TPrnObj).TypeHandle; } public static TPrnObjMeta Instance = new TPrnObjMeta(); } } }
namespace AlreVia { partial class TRowObj { public new partial class bm : Borland.Delphi.__na21253d601aa31a4612b438b { public bm() { FInstanceTypeHandle = typeof(TRowObj).TypeHandle; } public static bm Instance = new bm(); } } }
namespace AlreVia { partial class TPrnTextObj { public new partial class bx : TPrnObj.bo { public bx() { FInstanceTypeHandle = typeof(TPrnTextObj).TypeHandle; } public static bx Instance = new bx(); } } }
namespace AlreVia { partial class TPrnFieldObj { public new partial class cv : TPrnObj.bo { public cv() { FInstanceTypeHandle = typeof(TPrnFieldObj).TypeHandle; } public static cv Instance = new cv(); } } }
namespace SelvoLia { partial class TCell { public new partial class br : Borland.Delphi.__na21253d601aa31a4612b438b { public br() { FInstanceTypeHandle = typeof(TCell).TypeHandle; } public static br Instance = new br(); } } }
namespace RenderOptionsUnit { partial class TPaperSizeItem { public new partial class MetaClass : Borland.Delphi.__na21253d601aa31a4612b438b { public MetaClass() { FInstanceTypeHandle = typeof(TPaperSizeItem).TypeHandle; } public static MetaClass Instance = new MetaClass(); } } }
namespace RenderOptionsUnit { partial class TPaperTrayData { public new partial class MetaClass : Borland.Delphi.__na21253d601aa31a4612b438b { public MetaClass() { FInstanceTypeHandle = typeof(TPaperTrayData).TypeHandle; } public static MetaClass Instance = new MetaClass(); } } }
namespace RenderOptionsUnit { partial class TScalingModeItem { public new partial class MetaClass : Borland.Delphi.__na21253d601aa31a4612b438b { public MetaClass() { FInstanceTypeHandle = typeof(TScalingModeItem).TypeHandle; } public static MetaClass Instance = new MetaClass(); } } }
namespace RenderOptionsUnit { partial class TRenderOptions { public new partial class TRenderOptionsClass : Borland.Delphi.__na21253d601aa31a4612b438b { public TRenderOptionsClass() { FInstanceTypeHandle = typeof(TRenderOptions).TypeHandle; } public static TRenderOptionsClass Instance = new TRenderOptionsClass(); } } }
namespace PdfGeneratorUnit { partial class TPdfExportOptions { public new partial class ef : Borland.Delphi.__na21253d601aa31a4612b438b { public ef() { FInstanceTypeHandle = typeof(TPdfExportOptions).TypeHandle; } public static ef Instance = new ef(); } } }
namespace PdfExportSettingsUnit { partial class TPdfExportSettings { public new partial class eb : Borland.Delphi.__na21253d601aa31a4612b438b { public eb() { FInstanceTypeHandle = typeof(TPdfExportSettings).TypeHandle; } public static eb Instance = new eb(); } } }
namespace PrinterDeviceUnit { partial class TPrinterDevice { public new partial class TPrinterDeviceMeta : Borland.Delphi.__na21253d601aa31a4612b438b { public TPrinterDeviceMeta() { FInstanceTypeHandle = typeof(TPrinterDevice).TypeHandle; } public static TPrinterDeviceMeta Instance = new TPrinterDeviceMeta(); } } }
namespace FormLayoutUnit { partial class TFormLayout { public new partial class MetaTFormLayout : RendableReportUnit.TRendableReport.ao { public MetaTFormLayout() { FInstanceTypeHandle = typeof(TFormLayout).TypeHandle; } public static MetaTFormLayout Instance = new MetaTFormLayout(); } } }
namespace ReportGeneratorExportUnit { partial class TExportMethod {
  public new partial class MetaClass : Borland.Delphi.__na21253d601aa31a4612b438b { public MetaClass() { FInstanceTypeHandle = typeof(TExportMethod).TypeHandle; }
    /// <summary>The application's own export of the container; none unless a descendant's handler says so.</summary>
    protected internal virtual bool DoOnAppHasSpecialExport(ReportTypesUnit.IRendableReportContainer ReportContainer) { return false; } }
  public class MetaTExportMethod : MetaClass { public static MetaTExportMethod Instance = new MetaTExportMethod(); }
  public class dw : MetaClass { public static readonly dw rj = new dw(); }
 } }
