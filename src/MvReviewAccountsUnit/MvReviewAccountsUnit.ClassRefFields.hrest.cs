// MvReviewAccountsUnit: the metaclass singletons that the class constructors set and callers read (the fields were not declared).
namespace MvReviewAccountsUnit
{
  partial class TMvReviewAccountsHeadModel { partial class tg { public static tg cae = new tg(); } }
  partial class TMvReviewAccountsMModel { partial class ti { public static ti cag = new ti(); } }
  partial class TMvReviewAccountsModel { partial class th { public static th caf = new th(); } }
  partial class TMvReviewAccounts_Model { partial class tj { public static tj cah = new tj(); } }
}
