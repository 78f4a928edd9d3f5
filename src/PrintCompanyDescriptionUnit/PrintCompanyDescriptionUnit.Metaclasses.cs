// PrintCompanyDescriptionUnit: the class references (metaclasses) and constructor-marker enums that the first commit names without declaring.
namespace PrintCompanyDescriptionUnit
{
  partial class TPrintSummaryCompanyDescription
  {
    public class MetaClass : TPrintCompanyDescriptionBase.MetaTPrintCompanyDescriptionBase { public MetaClass() { FInstanceTypeHandle = typeof(TPrintSummaryCompanyDescription).TypeHandle; } public static readonly MetaClass Instance = new MetaClass(); }
  }
  partial class TPrintBusinessDescription
  {
    public class MetaClass : TPrintCompanyDescriptionBase.MetaTPrintCompanyDescriptionBase { public MetaClass() { FInstanceTypeHandle = typeof(TPrintBusinessDescription).TypeHandle; } public static readonly MetaClass Instance = new MetaClass(); }
  }
  partial class TPrintOwnerManagementDescription
  {
    public class MetaClass : TPrintCompanyDescriptionBase.MetaTPrintCompanyDescriptionBase { public MetaClass() { FInstanceTypeHandle = typeof(TPrintOwnerManagementDescription).TypeHandle; } public static readonly MetaClass Instance = new MetaClass(); }
  }
  partial class TPrintPlainCompanyDescription
  {
    public class MetaClass : TPrintCompanyDescriptionBase.MetaTPrintCompanyDescriptionBase { public MetaClass() { FInstanceTypeHandle = typeof(TPrintPlainCompanyDescription).TypeHandle; } public static readonly MetaClass Instance = new MetaClass(); }
  }
  partial class TPrintBookkeepingPrinciplesCompanyDescription
  {
    public class MetaClass : TPrintCompanyDescriptionBase.MetaTPrintCompanyDescriptionBase { public MetaClass() { FInstanceTypeHandle = typeof(TPrintBookkeepingPrinciplesCompanyDescription).TypeHandle; } public static readonly MetaClass Instance = new MetaClass(); }
  }
  partial class TPrintInformationSystemCompanyDescription
  {
    public class MetaClass : TPrintCompanyDescriptionBase.MetaTPrintCompanyDescriptionBase { public MetaClass() { FInstanceTypeHandle = typeof(TPrintInformationSystemCompanyDescription).TypeHandle; } public static readonly MetaClass Instance = new MetaClass(); }
  }
  partial class TPrintCompanyDescriptionBase
  {
    public class MetaTPrintCompanyDescriptionBase : Borland.Delphi.__na21253d601aa31a4612b438b { public MetaTPrintCompanyDescriptionBase() { FInstanceTypeHandle = typeof(TPrintCompanyDescriptionBase).TypeHandle; } }
  }
  partial class TPrintKeyRatio
  {
    public class TMetaClass : TPrintCompanyDescriptionBase.MetaTPrintCompanyDescriptionBase { public TMetaClass() { FInstanceTypeHandle = typeof(TPrintKeyRatio).TypeHandle; } public static readonly TMetaClass Instance = new TMetaClass(); }
  }
}
