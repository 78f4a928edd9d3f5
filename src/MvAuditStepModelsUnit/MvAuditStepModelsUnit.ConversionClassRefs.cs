// MvAuditStepModelsUnit (001): the class references (metaclasses) that the conversion and class-registration units name and the
// first commit does not declare: the shared instances their class constructors assign, and Meta/MetaT* names for them.
namespace MvAuditStepModelsUnit
{
  partial class TCtrlMd { public static new class Meta { public static TCtrlMd.jh Instance => TCtrlMd.jh.bqj; } partial class jh { public static jh bqj; } }
  partial class TGuidColMd { public class Meta : MvModelUnit.TColMd.MetaClass { public Meta() { FInstanceTypeHandle = typeof(TGuidColMd).TypeHandle; } public static readonly Meta Instance = new Meta(); } }
  partial class TPostMd { public static new class Meta { public static TPostMd.hl Instance => TPostMd.hl.bor; } }
  partial class TPostTypeMd { public static new class Meta { public static TPostTypeMd.jj Instance => TPostTypeMd.jj.bql; } partial class jj { public static jj bql; } }
  partial class TProcessMd { public static new class Meta { public static TProcessMd.jg Instance => TProcessMd.jg.bqi; } partial class jg { public static jg bqi; } }
  partial class TShortStrMd { public static new class Meta { public static TShortStrMd._Class Instance => TShortStrMd._Class.Instance; } }
  partial class TStepMd { public static new class Meta { public static TStepMd.fp Instance => TStepMd.fp.bmv; } partial class fp { public static fp bmv; } }
  partial class TWcgwMd { public static new class Meta { public static TWcgwMd.ji Instance => TWcgwMd.ji.bqk; } partial class ji { public static ji bqk; } }
}
