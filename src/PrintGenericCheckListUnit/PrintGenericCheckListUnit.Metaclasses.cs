// PrintGenericCheckListUnit: the class references (metaclasses) and constructor-marker enums that the first commit names without declaring.
namespace PrintGenericCheckListUnit
{
  partial class TPrintGenericCheckList
  {
    public class aap : AuditPrint.TAuditMvPrintout.MetaClass { public aap() { FInstanceTypeHandle = typeof(TPrintGenericCheckList).TypeHandle; } public static readonly aap chn = new aap(); }
  }
}
