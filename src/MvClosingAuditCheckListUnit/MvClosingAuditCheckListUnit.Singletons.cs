// MvClosingAuditCheckListUnit (001): the shared instances that the class references' class constructors set and other units name.
namespace MvClosingAuditCheckListUnit { partial class TMvBaseClosingAuditCheckListModel { partial class rt { internal static rt byr; } } }
