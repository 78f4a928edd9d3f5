// MvCompanyDescriptionUnit: the class references (metaclasses) and constructor-marker enums that the first commit names without declaring.
using AuditFormMdUnit;
namespace MvCompanyDescriptionUnit
{
  partial class TInregularityAndErrorsCompanyDescriptionModel
  {
    public class kr : _Class { public kr() { FInstanceTypeHandle = typeof(TInregularityAndErrorsCompanyDescriptionModel).TypeHandle; } public static readonly kr brt = new kr(); }
  }
  partial class TMvCompanyDescriptionModel
  {
    public class _Class : MetaTMvCompanyDescriptionModel
    {
      public _Class() { FInstanceTypeHandle = typeof(TMvCompanyDescriptionModel).TypeHandle; }
      public static readonly _Class Instance = new _Class();
      // the section halves override Create/CreateFromXml: the class reference's constructors run them
      public override object __n44d8890f883820620ec58307(MvNavigationTreeUnit.TMvFormItemMd ItemMd) => Create(ItemMd);
      public virtual object Create(MvNavigationTreeUnit.TMvFormItemMd ItemMd) => System.Activator.CreateInstance(InstanceType, ItemMd);
      public override object __n566f5a29dca06cb94da5635f(Borland.Vcl.IXMLNode ModelElement, string FileVersion, MvModelUnit.TMd.__n61fe8b8c67aa6043a72eb7fa Marker = 0) => CreateFromXml(ModelElement, FileVersion, Marker);
      public virtual object CreateFromXml(Borland.Vcl.IXMLNode ModelElement, string FileVersion, MvModelUnit.TMd.__n61fe8b8c67aa6043a72eb7fa a = 0) => base.__n566f5a29dca06cb94da5635f(ModelElement, FileVersion, a);
    }
    public class ie : _Class { public ie() { FInstanceTypeHandle = typeof(TMvCompanyDescriptionModel).TypeHandle; } public static readonly ie bpj = new ie(); }
  }
  partial class TItEnvironmentCompanyDescriptionModel
  {
    public class ks : _Class { public ks() { FInstanceTypeHandle = typeof(TItEnvironmentCompanyDescriptionModel).TypeHandle; } public static readonly ks bru = new ks(); }
  }
  partial class TBookkeepingPrinciplesCompanyDescriptionModel
  {
    public class ku : _Class { public ku() { FInstanceTypeHandle = typeof(TBookkeepingPrinciplesCompanyDescriptionModel).TypeHandle; } public static readonly ku brw = new ku(); }
  }
}
namespace MvCompanyDescriptionUnit
{
  partial class TInregularityAndErrorsCompanyDescriptionModel { partial class _Class { public static new _Class Instance; } }
  partial class TItEnvironmentCompanyDescriptionModel { partial class _Class { public static new _Class Instance; } }
  partial class TSummaryCompanyDescriptionModel { partial class _Class { public static new _Class Instance; } }
  partial class TBookkeepingPrinciplesCompanyDescriptionModel { partial class _Class { public static new _Class Instance; } }
}
