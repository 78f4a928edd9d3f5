// MvGeneralActionsTopUnit (001): the class references (metaclasses) that the conversion and class-registration units name and the
// first commit does not declare: the shared instances their class constructors assign, and Meta/MetaT* names for them.
namespace MvGeneralActionsTopUnit
{
  partial class TMvGeneralActionsTopModel { public class Meta : AuditFormMdUnit.TAuditFormMd.gb { public Meta() { FInstanceTypeHandle = typeof(TMvGeneralActionsTopModel).TypeHandle; } public static readonly Meta Instance = new Meta(); } }
}
