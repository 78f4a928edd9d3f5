// PrintMvAptaTestUnit: the class references (metaclasses) and constructor-marker enums that the first commit names without declaring.
namespace PrintMvAptaTestUnit
{
  partial class TPrintMvAptaTest
  {
    public class TMeta : AuditPrint.TAuditMvPrintout.MetaClass { public TMeta() { FInstanceTypeHandle = typeof(TPrintMvAptaTest).TypeHandle; } public static readonly TMeta Instance = new TMeta(); }
  }
}
