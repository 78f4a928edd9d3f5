// MvNavigationTreeUnit (001): the class references (metaclasses) that the conversion and class-registration units name and the
// first commit does not declare: the shared instances their class constructors assign, and Meta/MetaT* names for them.
namespace MvNavigationTreeUnit
{
  partial class TActionItemMd { public static new class Meta { public static TActionItemMd.vl Instance => TActionItemMd.vl.ccj; } partial class vl { public static vl ccj; } }
  partial class TCommandItemMd { public class Meta : MvNavigationTreeUnit.TItemMd.fl { public Meta() { FInstanceTypeHandle = typeof(TCommandItemMd).TypeHandle; } public static readonly Meta Instance = new Meta();
    public override object __n566f5a29dca06cb94da5635f(Borland.Vcl.IXMLNode e, string v, MvModelUnit.TMd.__n61fe8b8c67aa6043a72eb7fa a = 0) => new TCommandItemMd(e, v, a); } }
  partial class TExternalItemMd { public static new class Meta { public static TExternalItemMd.wi Instance => TExternalItemMd.wi.cdg; } partial class wi { public static wi cdg; } }
  partial class TItemMd { public static new class Meta { public static TItemMd.fl Instance => TItemMd.fl.bmr; } partial class fl { public static fl bmr; } }
  partial class TMvFormItemMd { public static new class Meta { public static TMvFormItemMd.fk Instance => TMvFormItemMd.fk.bmq; } }
  partial class TReportToWp { public static new class Meta { public static TReportToWp.ro Instance => TReportToWp.ro.bym; } partial class ro { public static ro bym; } }
  partial class TWorkpaperItemMd { public static new class Meta { public static TWorkpaperItemMd.MetaTWorkpaperItemMd Instance => TWorkpaperItemMd.MetaTWorkpaperItemMd.bpc; } partial class MetaTWorkpaperItemMd { public static MetaTWorkpaperItemMd bpc; } }
  partial class TWpItemMd { public static new class Meta { public static TWpItemMd.of Instance => TWpItemMd.of.bvg; } partial class of { public static of bvg; } }
}
namespace MvNavigationTreeUnit
{
  partial class TMvFormItemMd
  {
    // with the class references the conversion units hold (the two classes are only handed down the search)
    public static TMvFormItemMd FindFormItemMd_Cnv(TMvFormItemMdClass Self, MvModelUnit.TMd.MetaClass NewModelClass, string FormId, string OldDocName, MvModelUnit.TMd.MetaClass OldFormMdClass, TItemMd StartNode) => FindFormItemMd_Cnv(Self, null, FormId, OldDocName, null, StartNode);
  }
}
