// MvAuditStepModelsUnit: the class references in the other names callers give them (X.MetaTX, X.TMetaClass, X.MetaClass), each the class's own metaclass.
namespace MvAuditStepModelsUnit
{
  partial class TCtrlMd { public new class MetaTCtrlMd : global::MvAuditStepModelsUnit.TCtrlMd.jh { public static readonly new MetaTCtrlMd Instance = new MetaTCtrlMd(); } }
}
