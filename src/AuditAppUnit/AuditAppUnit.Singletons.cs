// AuditAppUnit (001): the shared instances that the class references' class constructors set and other units name.
namespace AuditAppUnit { partial class TAuditToolTipWindow { partial class vx { internal static vx ccv; } } }
namespace AuditAppUnit { partial class TReDateFormatHandler { partial class vy { internal static vy ccw; } } }
namespace AuditAppUnit { partial class TAuditMetaDataUtils { partial class qc { internal static qc bxa; } } }
