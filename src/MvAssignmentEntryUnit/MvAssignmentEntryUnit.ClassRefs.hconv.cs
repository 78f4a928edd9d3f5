// MvAssignmentEntryUnit (001): the class references (metaclasses) that the conversion and class-registration units name and the
// first commit does not declare: the shared instances their class constructors assign, and Meta/MetaT* names for them.
namespace MvAssignmentEntryUnit
{
  partial class TMvAssignmentEntryModel { public class ha : AuditFormMdUnit.TAuditFormMd.gb { public ha() { FInstanceTypeHandle = typeof(TMvAssignmentEntryModel).TypeHandle; } public static readonly ha bog = new ha(); } public static new class Meta { public static TMvAssignmentEntryModel.ha Instance => TMvAssignmentEntryModel.ha.bog; } }
}
