// ActionControlFormUnit: the class references in the other names callers give them (X.MetaTX, X.TMetaClass, X.MetaClass), each the class's own metaclass.
namespace ActionControlFormUnit
{
  partial class TActionControlForm { public new class MetaTActionControlForm : global::ActionControlFormUnit.TActionControlForm.ModuleClass { public static readonly new MetaTActionControlForm Instance = new MetaTActionControlForm(); } }
}
