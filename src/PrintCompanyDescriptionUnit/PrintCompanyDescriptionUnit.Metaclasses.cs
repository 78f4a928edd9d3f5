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
    public class MetaTPrintCompanyDescriptionBase : AuditPrint.TAuditMvPrintout.MetaClass { public MetaTPrintCompanyDescriptionBase() { FInstanceTypeHandle = typeof(TPrintCompanyDescriptionBase).TypeHandle; } }
    // the class reference that the descriptions without one of their own (materiality, IT environment, irregularities) name
    public new class MetaClass : MetaTPrintCompanyDescriptionBase { public static new readonly MetaClass Instance = new MetaClass(); }
  }
  partial class TPrintKeyRatio
  {
    public class TMetaClass : TPrintCompanyDescriptionBase.MetaTPrintCompanyDescriptionBase { public TMetaClass() { FInstanceTypeHandle = typeof(TPrintKeyRatio).TypeHandle; } public static readonly TMetaClass Instance = new TMetaClass(); }
  }
}
