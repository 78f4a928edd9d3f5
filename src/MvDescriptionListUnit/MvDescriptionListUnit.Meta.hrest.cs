// MvDescriptionListUnit: the class references (X.Meta.Instance) that the registrations and callers name, each the class's own metaclass.
namespace MvDescriptionListUnit
{
  partial class TMvDescriptionListModel { public new class Meta : global::MvDescriptionListUnit.TMvDescriptionListModel.qs { public static readonly new Meta Instance = new Meta(); } }
  partial class TAI_VestedInterest { public new class Meta : global::MvDescriptionListUnit.TMvDescriptionListModel.qs { public Meta() { FInstanceTypeHandle = typeof(TAI_VestedInterest).TypeHandle; } public static readonly new Meta Instance = new Meta(); } }
  partial class TAI_SummaryJudgement { public new class Meta : global::MvDescriptionListUnit.TMvDescriptionListModel.qs { public Meta() { FInstanceTypeHandle = typeof(TAI_SummaryJudgement).TypeHandle; } public static readonly new Meta Instance = new Meta(); } }
  partial class TAI_SelfInterest { public new class Meta : global::MvDescriptionListUnit.TMvDescriptionListModel.qs { public Meta() { FInstanceTypeHandle = typeof(TAI_SelfInterest).TypeHandle; } public static readonly new Meta Instance = new Meta(); } }
  partial class TAI_PartnerStanding { public new class Meta : global::MvDescriptionListUnit.TMvDescriptionListModel.qs { public Meta() { FInstanceTypeHandle = typeof(TAI_PartnerStanding).TypeHandle; } public static readonly new Meta Instance = new Meta(); } }
  partial class TAI_Other { public new class Meta : global::MvDescriptionListUnit.TMvDescriptionListModel.qs { public Meta() { FInstanceTypeHandle = typeof(TAI_Other).TypeHandle; } public static readonly new Meta Instance = new Meta(); } }
  partial class TAI_InternalScrutiny { public new class Meta : global::MvDescriptionListUnit.TMvDescriptionListModel.qs { public Meta() { FInstanceTypeHandle = typeof(TAI_InternalScrutiny).TypeHandle; } public static readonly new Meta Instance = new Meta(); } }
  partial class TAI_Fright { public new class Meta : global::MvDescriptionListUnit.TMvDescriptionListModel.qs { public Meta() { FInstanceTypeHandle = typeof(TAI_Fright).TypeHandle; } public static readonly new Meta Instance = new Meta(); } }
  partial class TAI_Friendship { public new class Meta : global::MvDescriptionListUnit.TMvDescriptionListModel.qs { public Meta() { FInstanceTypeHandle = typeof(TAI_Friendship).TypeHandle; } public static readonly new Meta Instance = new Meta(); } }
}
