// PrintAssignmentEntryUnit: the class references (metaclasses) and constructor-marker enums that the first commit names without declaring.
namespace PrintAssignmentEntryUnit
{
  partial class TPrintAssignmentEntry
  {
    public class aac : AuditPrint.TAuditMvPrintout.MetaClass { public aac() { FInstanceTypeHandle = typeof(TPrintAssignmentEntry).TypeHandle; } public static readonly aac cha = new aac(); }
  }
}
