// MvPlanning_EvaluationOfInternalControlViewUnit (001): the class references (metaclasses) that the conversion and class-registration units name and the
// first commit does not declare: the shared instances their class constructors assign, and Meta/MetaT* names for them.
namespace MvPlanning_EvaluationOfInternalControlViewUnit
{
  partial class TMvPlanning_EvaluationOfInternalControlFrame { public class Meta : Borland.Vcl.TFrame.__nfdc455896f880c51fe8dffc6 { public Meta() { FInstanceTypeHandle = typeof(TMvPlanning_EvaluationOfInternalControlFrame).TypeHandle; } public static readonly Meta Instance = new Meta(); } }
}
