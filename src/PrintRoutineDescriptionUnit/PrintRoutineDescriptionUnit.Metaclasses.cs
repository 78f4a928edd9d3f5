// PrintRoutineDescriptionUnit: the class references (metaclasses) and constructor-marker enums that the first commit names without declaring.
namespace PrintRoutineDescriptionUnit
{
  partial class TPrintRoutineDescription
  {
    public class aau : AuditPrint.TAuditMvPrintout.MetaClass { public aau() { FInstanceTypeHandle = typeof(TPrintRoutineDescription).TypeHandle; } public static readonly aau chs = new aau(); }
  }
  partial class TPrintRoutineDescriptionHead
  {
    public class MetaClass : AuditPrint.TAuditMvPrintout.MetaClass { public MetaClass() { FInstanceTypeHandle = typeof(TPrintRoutineDescriptionHead).TypeHandle; } public static readonly MetaClass Instance = new MetaClass(); }
  }
  partial class TPrintRoutineDescriptionConsider
  {
    public class MetaClass : AuditPrint.TAuditMvPrintout.MetaClass { public MetaClass() { FInstanceTypeHandle = typeof(TPrintRoutineDescriptionConsider).TypeHandle; } public static readonly MetaClass Instance = new MetaClass(); }
  }
}
