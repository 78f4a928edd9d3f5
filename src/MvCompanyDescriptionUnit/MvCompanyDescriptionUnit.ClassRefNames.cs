// MvCompanyDescriptionUnit (001): the class references under the names that the 001 units use for them (the shared instance of the declared one).
namespace MvCompanyDescriptionUnit
{
  partial class TBookkeepingPrinciplesCompanyDescriptionModel { public static _Class ClassRef => _Class.Instance; }
  partial class TInformationSystemCompanyDescriptionModel { public static iv ClassRef => iv.bpx; }
  partial class TInregularityAndErrorsCompanyDescriptionModel { public static _Class ClassRef => _Class.Instance; }
  partial class TItEnvironmentCompanyDescriptionModel { public static ks ClassRef => ks.bru; }
  partial class TSummaryCompanyDescriptionModel { public static _Class ClassRef => _Class.Instance; }
  partial class TMvCompanyDescriptionModel { public static ie ClassRef => ie.bpj; }
  partial class TMvKeyRatioModel { public static new ky ClassRef => ky.bsa; }
  partial class TMvMaterialityNumberModel { public static new ls ClassRef => ls.bsu; }
  partial class TBusinessDescriptionModel { public static new kw ClassRef => kw.bry; }
  partial class TOwnerManagementDescriptionModel { public static new kx ClassRef => kx.brz; }
}
