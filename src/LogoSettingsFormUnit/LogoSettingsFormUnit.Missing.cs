// LogoSettingsFormUnit members its callers name and no file declares: the metaclass singletons and the form's class
// reference (TypeRef) that TPrintNodeCoverPage hands to the Execute class method.
namespace LogoSettingsFormUnit
{
  partial class TLogoVerticalPositionExtended { partial class gs { public static gs ud; } }
  partial class TLogoHorizontalPositionExtended { partial class gt { public static gt ue; } }
  partial class TLogoSettings { partial class gu { public static gu uf; } }
  partial class TLogoSettingsForm { partial class gv { public static gv ug; } public static gv TypeRef => gv.ug; public TLogoSettingsForm(System.ComponentModel.Component AOwner, int Dummy, __n0be0df517a220723ab663310 i) : base(AOwner, Dummy, i) { } }
  partial class TPrintNodeCoverPage { partial class gw { public static gw uh; } }
}
