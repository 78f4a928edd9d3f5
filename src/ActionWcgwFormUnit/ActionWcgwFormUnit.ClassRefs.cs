// ActionWcgwFormUnit: the class references in the other names callers give them (X.MetaTX, X.TMetaClass, X.MetaClass), each the class's own metaclass.
namespace ActionWcgwFormUnit
{
  partial class TActionWcgwForm { public new class MetaTActionWcgwForm : global::ActionWcgwFormUnit.TActionWcgwForm.ModuleClass { public static readonly new MetaTActionWcgwForm Instance = new MetaTActionWcgwForm(); } }
}
