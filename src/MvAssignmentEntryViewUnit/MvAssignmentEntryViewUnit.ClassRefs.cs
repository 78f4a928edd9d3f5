// MvAssignmentEntryViewUnit (001): the class references (metaclasses) that the conversion and class-registration units name and the
// first commit does not declare: the shared instances their class constructors assign, and Meta/MetaT* names for them.
namespace MvAssignmentEntryViewUnit
{
  partial class TMvAssignmentEntryFrame { public class Meta : Borland.Vcl.TFrame.__nfdc455896f880c51fe8dffc6 { public Meta() { FInstanceTypeHandle = typeof(TMvAssignmentEntryFrame).TypeHandle; } public static readonly Meta Instance = new Meta(); } }
}
