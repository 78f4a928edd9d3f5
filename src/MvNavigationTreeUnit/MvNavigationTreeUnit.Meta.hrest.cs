// MvNavigationTreeUnit: the class references (X.Meta.Instance) that the registrations and callers name, each the class's own metaclass.
namespace MvNavigationTreeUnit
{
  partial class TWpItemMd { public new class Meta : global::MvNavigationTreeUnit.TWpItemMd.of { public static readonly new Meta Instance = new Meta(); } }
  partial class TWorkpaperItemMd { public new class Meta : global::MvNavigationTreeUnit.TWorkpaperItemMd.MetaTWorkpaperItemMd { public static readonly new Meta Instance = new Meta(); } }
  partial class TReportToWp { public new class Meta : global::MvNavigationTreeUnit.TReportToWp.ro { public static readonly new Meta Instance = new Meta(); } }
  partial class TMvFormItemMd { public new class Meta : global::MvNavigationTreeUnit.TMvFormItemMd.TMvFormItemMdClass { public static readonly new Meta Instance = new Meta(); } }
  partial class TItemMd { public new class Meta : global::MvNavigationTreeUnit.TItemMd.fl { public static readonly new Meta Instance = new Meta(); } }
  partial class TExternalItemMd { public new class Meta : global::MvNavigationTreeUnit.TExternalItemMd.wi { public static readonly new Meta Instance = new Meta(); } }
  partial class TCommandItemMd { public new class Meta : global::MvNavigationTreeUnit.TItemMd.fl { public Meta() { FInstanceTypeHandle = typeof(TCommandItemMd).TypeHandle; } public static readonly new Meta Instance = new Meta(); } }
  partial class TActionItemMd { public new class Meta : global::MvNavigationTreeUnit.TActionItemMd.MetaTActionItemMd { public static readonly new Meta Instance = new Meta(); } }
}
