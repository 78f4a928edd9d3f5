// MvReviewAccountsUnit: the metaclass singletons that the class constructors set and callers read (the fields were not declared).
namespace MvReviewAccountsUnit
{
  partial class TMvReviewAccounts_Model { partial class tj { public static tj cah = new tj(); } }
}
