// PrintFundamentalDataUnit: the class references (metaclasses) and constructor-marker enums that the first commit names without declaring.
namespace PrintFundamentalDataUnit
{
  partial class TPrintFundamentalData
  {
    public class MetaClass : AuditPrint.TAuditMvPrintout.MetaClass { public MetaClass() { FInstanceTypeHandle = typeof(TPrintFundamentalData).TypeHandle; } public static new readonly MetaClass Instance = new MetaClass(); }
  }
}
