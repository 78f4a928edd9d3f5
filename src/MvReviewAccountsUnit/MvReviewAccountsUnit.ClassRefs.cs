// MvReviewAccountsUnit (001): the class references (metaclasses) that the conversion and class-registration units name and the
// first commit does not declare: the shared instances their class constructors assign, and Meta/MetaT* names for them.
namespace MvReviewAccountsUnit
{
  partial class TMvReviewAccountsHeadModel { public static new class Meta { public static TMvReviewAccountsHeadModel.tg Instance => TMvReviewAccountsHeadModel.tg.cae; } partial class tg { public static tg cae; } }
  partial class TMvReviewAccountsMModel { public static new class Meta { public static TMvReviewAccountsMModel.ti Instance => TMvReviewAccountsMModel.ti.cag; } partial class ti { public static ti cag; } }
  partial class TMvReviewAccountsModel { public static new class Meta { public static TMvReviewAccountsModel.th Instance => TMvReviewAccountsModel.th.caf; } partial class th { public static th caf; } }
}
