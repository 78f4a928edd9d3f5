// 027: the class references that the APTA reports, forms and query list take as Self in their class methods and lack.
using Borland.Delphi;
using Borland.Vcl;

namespace AptaSelectionQueryReportUnit
{
	public partial class TAptaSelectionQueryReport { public class n : __na21253d601aa31a4612b438b { public static readonly n au = new n(); public n() { FInstanceTypeHandle = typeof(TAptaSelectionQueryReport).TypeHandle; } } }
}
namespace GarvoLia
{
	public partial class TAptaSelectionQueries { public class __ClassType : __na21253d601aa31a4612b438b { public __ClassType() { FInstanceTypeHandle = typeof(TAptaSelectionQueries).TypeHandle; } } }
}
namespace AptaTestReportUnit
{
	public partial class TAptaTestReport { public class p : __na21253d601aa31a4612b438b { public static readonly p Instance = new p(); public p() { FInstanceTypeHandle = typeof(TAptaTestReport).TypeHandle; } } }
}
namespace AptaTestQueryFormUnit
{
	public partial class TAptaTestQueryForm { public class o : TForm.__n5b1e0a34e8ae09a62a0eb5a3 { public static readonly o Instance = new o(); public o() { FInstanceTypeHandle = typeof(TAptaTestQueryForm).TypeHandle; } } }
}
namespace AptaSelectionQueryFormUnit
{
	public partial class TAptaSelectionQueryForm { public class m : TForm.__n5b1e0a34e8ae09a62a0eb5a3 { public static readonly m at = new m(); public m() { FInstanceTypeHandle = typeof(TAptaSelectionQueryForm).TypeHandle; } } }
}
