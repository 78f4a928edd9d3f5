// AccountUnit: the class references that callers read through a holder (X.h.f): each the class's own metaclass.
namespace AccountUnit
{
  partial class TAccountManager { public static class hp { public static readonly global::AccountUnit.TAccountManager.TAccountManagerClass bov = new global::AccountUnit.TAccountManager.TAccountManagerClass(); } }
}
