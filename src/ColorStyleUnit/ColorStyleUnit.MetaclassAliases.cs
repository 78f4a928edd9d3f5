// ColorStyleUnit: the class references in the other names callers give them (X.MetaTX, X.TMetaClass, X.MetaClass), each the class's own metaclass.
namespace ColorStyleUnit
{
  partial class TColorStyle { public new class TMetaClass : global::ColorStyleUnit.TColorStyle.hg { public static readonly new TMetaClass Instance = new TMetaClass(); } }
}
