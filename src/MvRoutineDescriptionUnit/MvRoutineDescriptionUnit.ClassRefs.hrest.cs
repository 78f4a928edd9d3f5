// MvRoutineDescriptionUnit: the class references in the other names callers give them (X.MetaTX, X.TMetaClass, X.MetaClass), each the class's own metaclass.
namespace MvRoutineDescriptionUnit
{
  partial class TMvRoutineDescriptionModel { public new class MetaTMvRoutineDescriptionModel : global::MvRoutineDescriptionUnit.TMvRoutineDescriptionModel.jf { public static readonly new MetaTMvRoutineDescriptionModel Instance = new MetaTMvRoutineDescriptionModel(); } }
}
