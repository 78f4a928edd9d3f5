// The shared metaclass instances that the metaclasses of unit QueryGuideUtils store when they start.
namespace QueryGuideUtils
{
  public partial class THelpUtils { public partial class a { public static a s; } }
  public partial class TQGUtils { public partial class b { public static b t; } }
}
