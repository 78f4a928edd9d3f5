// 017: the class references of the transaction-analysis dialogs that their class methods take as Self and lack.
using Borland.Vcl;

namespace AmountOptionFormUnit
{
	public partial class TAmountOptionForm
	{
		public class m : TForm.__n5b1e0a34e8ae09a62a0eb5a3 { public static readonly m cc = new m(); public m() { FInstanceTypeHandle = typeof(TAmountOptionForm).TypeHandle; } }
		public static class __n1503b059960c401807b7cf94 { public static m __nb235c1e93c71e7796b98d39c => m.cc; }
	}
}
namespace AccountIdFormUnit
{
	public partial class TAccountIdForm
	{
		public class f : TForm.__n5b1e0a34e8ae09a62a0eb5a3 { public static readonly f Instance = new f(); public f() { FInstanceTypeHandle = typeof(TAccountIdForm).TypeHandle; } }
	}
}
namespace EditAccountIdsAddressDlgUnit
{
	public partial class TEditAccountIdsAddressForm
	{
		public class Meta : TForm.__n5b1e0a34e8ae09a62a0eb5a3 { public static readonly Meta Instance = new Meta(); public Meta() { FInstanceTypeHandle = typeof(TEditAccountIdsAddressForm).TypeHandle; } }
		public static class TChangeType { public static Meta ctNew => Meta.Instance; } // the form 027's TEditAccountsForm names the class reference in
	}
}
namespace EditAccountIdsDlgUnit
{
	public partial class TEditAccountIdsForm
	{
		public class Meta : TForm.__n5b1e0a34e8ae09a62a0eb5a3 { public static readonly Meta Instance = new Meta(); public Meta() { FInstanceTypeHandle = typeof(TEditAccountIdsForm).TypeHandle; } }
	}
}
