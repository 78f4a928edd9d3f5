// MvNavigationTreeUnit: the metaclass singletons that the class constructors set and callers read (the fields were not declared).
namespace MvNavigationTreeUnit
{
  partial class TActionItemMd { partial class vl { public static vl ccj; } }
  partial class TExternalItemMd { partial class wi { public static wi cdg; } }
  partial class TItemMd { partial class fl { public static fl bmr = new fl(); } }
  partial class TReportToWp { partial class ro { public static ro bym; } }
  partial class TWorkpaperItemMd { partial class MetaTWorkpaperItemMd { public static MetaTWorkpaperItemMd bpc; } }
}
