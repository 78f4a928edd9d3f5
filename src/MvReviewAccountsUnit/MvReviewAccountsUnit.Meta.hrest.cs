// MvReviewAccountsUnit: the class references (X.Meta.Instance) that the registrations and callers name, each the class's own metaclass.
namespace MvReviewAccountsUnit
{
  partial class TMvReviewAccountsHeadModel { public new class Meta : global::MvReviewAccountsUnit.TMvReviewAccountsHeadModel.tg { public static readonly new Meta Instance = new Meta(); } }
  partial class TMvReviewAccountsMModel { public new class Meta : global::MvReviewAccountsUnit.TMvReviewAccountsMModel.ti { public static readonly new Meta Instance = new Meta(); } }
  partial class TMvReviewAccountsModel { public new class Meta : global::MvReviewAccountsUnit.TMvReviewAccountsModel.th { public static readonly new Meta Instance = new Meta(); } }
}
