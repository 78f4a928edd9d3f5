// The class references (metaclasses) of 029's account views that their class methods take as Self.
using Borland.Delphi;

namespace AccountGroupFrameUnit
{
	public partial class TAccountGroupDataList { public class t : __na21253d601aa31a4612b438b { public t() : base(typeof(TAccountGroupDataList)) { } } }
	public partial class TAccountGroupData { public class u : __na21253d601aa31a4612b438b { public u() : base(typeof(TAccountGroupData)) { } } }
	public partial class TPeriodBalance { public class v : __na21253d601aa31a4612b438b { public v() : base(typeof(TPeriodBalance)) { } } }
}
namespace AccountLedgerEntryFrameUnit
{
	public partial class TAccountLedgerData { public class ae : __na21253d601aa31a4612b438b { public ae() : base(typeof(TAccountLedgerData)) { } } }
}
namespace AccountGroupFrameUnit
{
	// The frame's class methods, called by its report with the class reference as Self (the methods don't read it).
	public partial class TAccountGroupFrame
	{
		public class s : __na21253d601aa31a4612b438b { public static readonly s gx = new s(); public s() : base(typeof(TAccountGroupFrame)) { } }
		public static string PeriodStr(s Self, AccountsManagerInterfaceUnit.IPeriod Period, out string CC, out string YY, out string MM) => PeriodStr(Period, out CC, out YY, out MM);
		public static Currency JustifyForThousands(s Self, Currency Value, bool ShowInThousands) => JustifyForThousands(Value, ShowInThousands);
	}
}
