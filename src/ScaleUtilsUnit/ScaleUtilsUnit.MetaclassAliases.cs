// ScaleUtilsUnit: the class references in the other names callers give them (X.MetaTX, X.TMetaClass, X.MetaClass), each the class's own metaclass.
namespace ScaleUtilsUnit
{
  partial class TScaleUtils { public new class TMetaClass : global::ScaleUtilsUnit.TScaleUtils.he { public static readonly new TMetaClass Instance = new TMetaClass(); } }
}
