// MvAuditStepModelsUnit: the class references (X.Meta.Instance) that the registrations and callers name, each the class's own metaclass.
namespace MvAuditStepModelsUnit
{
  partial class TWcgwMd { public new class Meta : global::MvAuditStepModelsUnit.TWcgwMd.ji { public static readonly new Meta Instance = new Meta(); } }
  partial class TStepMd { public new class Meta : global::MvAuditStepModelsUnit.TStepMd.fp { public static readonly new Meta Instance = new Meta(); } }
  partial class TShortStrMd { public new class Meta : global::MvAuditStepModelsUnit.TShortStrMd._Class { public static readonly new Meta Instance = new Meta(); } }
  partial class TProcessMd { public new class Meta : global::MvAuditStepModelsUnit.TProcessMd.jg { public static readonly new Meta Instance = new Meta(); } }
  partial class TPostTypeMd { public new class Meta : global::MvAuditStepModelsUnit.TPostTypeMd.jj { public static readonly new Meta Instance = new Meta(); } }
  partial class TPostMd { public new class Meta : global::MvAuditStepModelsUnit.TPostMd.hl { public static readonly new Meta Instance = new Meta(); } }
  partial class TGuidColMd { public new class Meta : global::MvAuditStepModelsUnit.TGuidColMd.ox { public static readonly new Meta Instance = new Meta(); } }
  partial class TCtrlMd { public new class Meta : global::MvAuditStepModelsUnit.TCtrlMd.jh { public static readonly new Meta Instance = new Meta(); } }
}
