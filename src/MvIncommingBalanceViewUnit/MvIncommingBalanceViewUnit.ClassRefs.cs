// MvIncommingBalanceViewUnit (001): the class references (metaclasses) that the conversion and class-registration units name and the
// first commit does not declare: the shared instances their class constructors assign, and Meta/MetaT* names for them.
namespace MvIncommingBalanceViewUnit
{
  partial class TMvIncommingBalanceFrame { public static new class Meta { public static TMvIncommingBalanceFrame.rr Instance => TMvIncommingBalanceFrame.rr.byp; } partial class rr { public static rr byp; } }
}
