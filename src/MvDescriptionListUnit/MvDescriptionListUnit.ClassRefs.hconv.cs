// MvDescriptionListUnit (001): the class references (metaclasses) that the conversion and class-registration units name and the
// first commit does not declare: the shared instances their class constructors assign, and Meta/MetaT* names for them.
namespace MvDescriptionListUnit
{
  partial class TAI_Friendship { public class Meta : MvDescriptionListUnit.TMvDescriptionListModel.qs { public Meta() { FInstanceTypeHandle = typeof(TAI_Friendship).TypeHandle; } public static readonly Meta Instance = new Meta(); } }
  partial class TAI_Fright { public class Meta : MvDescriptionListUnit.TMvDescriptionListModel.qs { public Meta() { FInstanceTypeHandle = typeof(TAI_Fright).TypeHandle; } public static readonly Meta Instance = new Meta(); } }
  partial class TAI_InternalScrutiny { public class Meta : MvDescriptionListUnit.TMvDescriptionListModel.qs { public Meta() { FInstanceTypeHandle = typeof(TAI_InternalScrutiny).TypeHandle; } public static readonly Meta Instance = new Meta(); } }
  partial class TAI_Other { public class Meta : MvDescriptionListUnit.TMvDescriptionListModel.qs { public Meta() { FInstanceTypeHandle = typeof(TAI_Other).TypeHandle; } public static readonly Meta Instance = new Meta(); } }
  partial class TAI_PartnerStanding { public class Meta : MvDescriptionListUnit.TMvDescriptionListModel.qs { public Meta() { FInstanceTypeHandle = typeof(TAI_PartnerStanding).TypeHandle; } public static readonly Meta Instance = new Meta(); } }
  partial class TAI_SelfInterest { public class Meta : MvDescriptionListUnit.TMvDescriptionListModel.qs { public Meta() { FInstanceTypeHandle = typeof(TAI_SelfInterest).TypeHandle; } public static readonly Meta Instance = new Meta(); } }
  partial class TAI_SummaryJudgement { public class Meta : MvDescriptionListUnit.TMvDescriptionListModel.qs { public Meta() { FInstanceTypeHandle = typeof(TAI_SummaryJudgement).TypeHandle; } public static readonly Meta Instance = new Meta(); } }
  partial class TAI_VestedInterest { public class Meta : MvDescriptionListUnit.TMvDescriptionListModel.qs { public Meta() { FInstanceTypeHandle = typeof(TAI_VestedInterest).TypeHandle; } public static readonly Meta Instance = new Meta(); } public static class qu { public static Meta bxs => Meta.Instance; } }
  partial class TMvDescriptionListModel { public static new class Meta { public static TMvDescriptionListModel.qs Instance => TMvDescriptionListModel.qs.bxq; } }
}
