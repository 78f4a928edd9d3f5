// ActionControlListFormUnit: the class references in the other names callers give them (X.MetaTX, X.TMetaClass, X.MetaClass), each the class's own metaclass.
namespace ActionControlListFormUnit
{
  partial class TActionControlListForm { public new class MetaTActionControlListForm : global::ActionControlListFormUnit.TActionControlListForm.ModuleClass { public static readonly new MetaTActionControlListForm Instance = new MetaTActionControlListForm(); } }
}
