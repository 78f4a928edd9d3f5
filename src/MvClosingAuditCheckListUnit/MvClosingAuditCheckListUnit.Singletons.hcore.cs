// MvClosingAuditCheckListUnit (001): the shared instances that the class references' class constructors set and other units name.
namespace MvClosingAuditCheckListUnit { partial class TMvBaseClosingAuditCheckListModel { partial class rt { internal static rt byr; } } }
namespace MvClosingAuditCheckListUnit { partial class TMvClosingAuditCheckListModel { partial class ru { internal static ru bys; } } }
namespace MvClosingAuditCheckListUnit { partial class TMvClosingAuditHeadModel { partial class rs { internal static rs byq; } } }
