// MvCompanyDescriptionUnit: the class references (X.Meta.Instance) that the registrations and callers name, each the class's own metaclass.
namespace MvCompanyDescriptionUnit
{
  partial class TMvCompanyDescriptionModel { public new class Meta : global::MvCompanyDescriptionUnit.TMvCompanyDescriptionModel.ie { public static readonly new Meta Instance = new Meta(); } }
  partial class TCustomerKnowledgeDescriptionModel { public new class Meta : global::MvCompanyDescriptionUnit.TCustomerKnowledgeDescriptionModel.ja { public static readonly new Meta Instance = new Meta(); } }
  partial class TSummaryCompanyDescriptionModel { public new class Meta : global::MvCompanyDescriptionUnit.TSummaryCompanyDescriptionModel._Class { public static readonly new Meta Instance = new Meta(); } }
  partial class TPlainCompanyDescriptionModel { public new class Meta : global::MvCompanyDescriptionUnit.TPlainCompanyDescriptionModel.MetaTPlainCompanyDescriptionModel { public static readonly new Meta Instance = new Meta(); } }
  partial class TOwnerManagementDescriptionModel { public new class Meta : global::MvCompanyDescriptionUnit.TMvCompanyDescriptionModel.ie { public Meta() { FInstanceTypeHandle = typeof(TOwnerManagementDescriptionModel).TypeHandle; } public static readonly new Meta Instance = new Meta(); } }
  partial class TMvMaterialityNumberModel { public new class Meta : global::MvCompanyDescriptionUnit.TMvCompanyDescriptionModel.ie { public Meta() { FInstanceTypeHandle = typeof(TMvMaterialityNumberModel).TypeHandle; } public static readonly new Meta Instance = new Meta(); } }
  partial class TMvKeyRatioModel { public new class Meta : global::MvCompanyDescriptionUnit.TMvCompanyDescriptionModel.ie { public Meta() { FInstanceTypeHandle = typeof(TMvKeyRatioModel).TypeHandle; } public static readonly new Meta Instance = new Meta(); } }
  partial class TItEnvironmentCompanyDescriptionModel { public new class Meta : global::MvCompanyDescriptionUnit.TItEnvironmentCompanyDescriptionModel.ks { public static readonly new Meta Instance = new Meta(); } }
  partial class TInregularityAndErrorsCompanyDescriptionModel { public new class Meta : global::MvCompanyDescriptionUnit.TInregularityAndErrorsCompanyDescriptionModel.kr { public static readonly new Meta Instance = new Meta(); } }
  partial class TInformationSystemCompanyDescriptionModel { public new class Meta : global::MvCompanyDescriptionUnit.TInformationSystemCompanyDescriptionModel.iv { public static readonly new Meta Instance = new Meta(); } }
  partial class TBusinessDescriptionModel { public new class Meta : global::MvCompanyDescriptionUnit.TMvCompanyDescriptionModel.ie { public Meta() { FInstanceTypeHandle = typeof(TBusinessDescriptionModel).TypeHandle; } public static readonly new Meta Instance = new Meta(); } }
  partial class TBookkeepingPrinciplesCompanyDescriptionModel { public new class Meta : global::MvCompanyDescriptionUnit.TBookkeepingPrinciplesCompanyDescriptionModel.ku { public static readonly new Meta Instance = new Meta(); } }
}
