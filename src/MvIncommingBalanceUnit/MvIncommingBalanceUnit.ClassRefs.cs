// MvIncommingBalanceUnit (001): the class references (metaclasses) that the conversion and class-registration units name and the
// first commit does not declare: the shared instances their class constructors assign, and Meta/MetaT* names for them.
namespace MvIncommingBalanceUnit
{
  partial class TMvIncommingBalanceModel { public static new class Meta { public static TMvIncommingBalanceModel.rq Instance => TMvIncommingBalanceModel.rq.byo; } public static new class MetaClass { public static rq Instance => rq.byo; } partial class rq { public static rq byo; } }
}
