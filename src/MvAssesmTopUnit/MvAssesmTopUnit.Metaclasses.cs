// MvAssesmTopUnit: the class references (metaclasses) and constructor-marker enums that the first commit names without declaring.
namespace MvAssesmTopUnit
{
  partial class TMvAssesmTopModel
  {
    public class sh : TMvAssesmTopModelMeta { public sh() { FInstanceTypeHandle = typeof(TMvAssesmTopModel).TypeHandle; } public static readonly sh bzf = new sh(); }
  }
}
