// AuditReportGeneratorUnit (001): the class references (metaclasses) that the Delphi compiler generated and the first commit names
// without declaring: each stands for its class; the static field the code names holds the one instance.
namespace AuditReportGeneratorUnit { partial class TReportGeneratorComment { public partial class kf : Borland.Delphi.__na21253d601aa31a4612b438b { public kf() { FInstanceTypeHandle = typeof(TReportGeneratorComment).TypeHandle; } } } }
namespace AuditReportGeneratorUnit { partial class TReportGeneratorData { public partial class ke : Borland.Delphi.__na21253d601aa31a4612b438b { public ke() { FInstanceTypeHandle = typeof(TReportGeneratorData).TypeHandle; } } } }
namespace AuditReportGeneratorUnit { partial class TReportGeneratorRisk { public partial class kg : Borland.Delphi.__na21253d601aa31a4612b438b { public kg() { FInstanceTypeHandle = typeof(TReportGeneratorRisk).TypeHandle; } } } }
namespace AuditReportGeneratorUnit { partial class TReportGeneratorSettings { public partial class kh : Borland.Delphi.__na21253d601aa31a4612b438b { public kh() { FInstanceTypeHandle = typeof(TReportGeneratorSettings).TypeHandle; } } } }
