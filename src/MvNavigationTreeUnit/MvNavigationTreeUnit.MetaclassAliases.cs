// MvNavigationTreeUnit: the class references in the other names callers give them (X.MetaTX, X.TMetaClass, X.MetaClass), each the class's own metaclass.
namespace MvNavigationTreeUnit
{
  partial class TMvFormItemMd { public new class TMetaClass : global::MvNavigationTreeUnit.TMvFormItemMd.TMvFormItemMdClass { public static readonly new TMetaClass Instance = new TMetaClass(); } }
}
