// MvRoutineDescriptionUnit: the class references in the other names callers give them (X.MetaTX, X.TMetaClass, X.MetaClass), each the class's own metaclass.
namespace MvRoutineDescriptionUnit
{
}
