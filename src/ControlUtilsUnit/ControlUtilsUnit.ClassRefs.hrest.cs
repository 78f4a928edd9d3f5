// ControlUtilsUnit: the class references in the other names callers give them (X.MetaTX, X.TMetaClass, X.MetaClass), each the class's own metaclass.
namespace ControlUtilsUnit
{
  partial class TCtrlUtils { public new class MetaTCtrlUtils : global::ControlUtilsUnit.TCtrlUtils.jc { public static readonly new MetaTCtrlUtils Instance = new MetaTCtrlUtils(); } }
}
