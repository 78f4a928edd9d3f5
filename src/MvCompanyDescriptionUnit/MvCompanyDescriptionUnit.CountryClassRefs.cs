// MvCompanyDescriptionUnit (001): the class references of its classes under the names the country navigation trees (CountrySpecific*) use;
// each stands for the class' own class reference (abstract, so the class keeps its own).
namespace MvCompanyDescriptionUnit
{
  partial class TInregularityAndErrorsCompanyDescriptionModel
  {
    public abstract class MetaTInregularityAndErrorsCompanyDescriptionModel : kr { public static new kr Instance => kr.brt; }
  }
  partial class TItEnvironmentCompanyDescriptionModel
  {
    public abstract class MetaTItEnvironmentCompanyDescriptionModel : ks { public static new ks Instance => ks.bru; }
  }
  partial class TBookkeepingPrinciplesCompanyDescriptionModel
  {
    public abstract class MetaTBookkeepingPrinciplesCompanyDescriptionModel : ku { public static new ku Instance => ku.brw; }
  }
  partial class TBusinessDescriptionModel
  {
    public abstract class MetaTBusinessDescriptionModel : MvModelUnit.TMd.MetaClass { public static new MvModelUnit.TMd.MetaClass Instance => MvModelUnit.TMd.MetaOf(typeof(TBusinessDescriptionModel)); }
  }
  partial class TInformationSystemCompanyDescriptionModel
  {
    public abstract class MetaTInformationSystemCompanyDescriptionModel : MvModelUnit.TMd.MetaClass { public static new MvModelUnit.TMd.MetaClass Instance => MvModelUnit.TMd.MetaOf(typeof(TInformationSystemCompanyDescriptionModel)); }
  }
  partial class TMvKeyRatioModel
  {
    public abstract class MetaTMvKeyRatioModel : MvModelUnit.TMd.MetaClass { public static new MvModelUnit.TMd.MetaClass Instance => MvModelUnit.TMd.MetaOf(typeof(TMvKeyRatioModel)); }
  }
  partial class TMvMaterialityNumberModel
  {
    public abstract class MetaTMvMaterialityNumberModel : MvModelUnit.TMd.MetaClass { public static new MvModelUnit.TMd.MetaClass Instance => MvModelUnit.TMd.MetaOf(typeof(TMvMaterialityNumberModel)); }
  }
  partial class TOwnerManagementDescriptionModel
  {
    public abstract class MetaTOwnerManagementDescriptionModel : MvModelUnit.TMd.MetaClass { public static new MvModelUnit.TMd.MetaClass Instance => MvModelUnit.TMd.MetaOf(typeof(TOwnerManagementDescriptionModel)); }
  }
  partial class TSummaryCompanyDescriptionModel
  {
    public abstract class MetaTSummaryCompanyDescriptionModel : MvModelUnit.TMd.MetaClass { public static new MvModelUnit.TMd.MetaClass Instance => MvModelUnit.TMd.MetaOf(typeof(TSummaryCompanyDescriptionModel)); }
  }
  partial class TPlainCompanyDescriptionModel
  {
    partial class MetaTPlainCompanyDescriptionModel { public static new MvModelUnit.TMd.MetaClass Instance => MvModelUnit.TMd.MetaOf(typeof(TPlainCompanyDescriptionModel)); }
  }
}
