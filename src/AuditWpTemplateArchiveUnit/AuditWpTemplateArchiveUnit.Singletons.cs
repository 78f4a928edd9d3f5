// AuditWpTemplateArchiveUnit (001): the shared instances that the class references' class constructors set and other units name.
namespace AuditWpTemplateArchiveUnit { partial class TBaseWpTemplateArchive { partial class pt { internal static pt bwr; } } }
namespace AuditWpTemplateArchiveUnit { partial class TWpTemplateArchive { partial class ps { internal static ps bwq; } } }
