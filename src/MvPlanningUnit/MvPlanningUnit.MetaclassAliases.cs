// MvPlanningUnit: the class references in the other names callers give them (X.MetaTX, X.TMetaClass, X.MetaClass), each the class's own metaclass.
namespace MvPlanningUnit
{
  partial class TMvPlanningModel { public new class TMetaClass : global::MvPlanningUnit.TMvPlanningModel.me { public static readonly new TMetaClass Instance = new TMetaClass(); } }
  partial class TMvSummaryPlanningModel { public new class TMetaClass : mo { public TMetaClass() { FInstanceTypeHandle = typeof(TMvSummaryPlanningModel).TypeHandle; } public static readonly new TMetaClass Instance = new TMetaClass(); } }
}
