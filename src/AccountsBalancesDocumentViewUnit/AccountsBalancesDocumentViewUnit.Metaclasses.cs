// AccountsBalancesDocumentViewUnit (001): the class references (metaclasses) that the Delphi compiler generated and the first commit names
// without declaring: each stands for its class; the static field the code names holds the one instance.
namespace AccountsBalancesDocumentViewUnit { partial class TAccountsBalancesErrorHandler { public partial class ue : Borland.Delphi.__na21253d601aa31a4612b438b { public ue() { FInstanceTypeHandle = typeof(TAccountsBalancesErrorHandler).TypeHandle; } } } }
namespace AccountsBalancesDocumentViewUnit { partial class TAccountsBalancesFrame { public partial class TAccountsBalancesFrameClass : Borland.Delphi.__na21253d601aa31a4612b438b { public TAccountsBalancesFrameClass() { FInstanceTypeHandle = typeof(TAccountsBalancesFrame).TypeHandle; } } } }
