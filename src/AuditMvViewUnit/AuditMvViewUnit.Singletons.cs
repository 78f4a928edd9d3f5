// AuditMvViewUnit (001): the shared instances that the class references' class constructors set and other units name.
namespace AuditMvViewUnit { partial class TAuditMvView { partial class gc { internal static gc bni; } } }
namespace AuditMvViewUnit { partial class TAuditMvViewOptions { partial class ge { internal static ge bnk; } } }
namespace AuditMvViewUnit { partial class TViewGui { partial class gf { internal static gf bnl; } } }
