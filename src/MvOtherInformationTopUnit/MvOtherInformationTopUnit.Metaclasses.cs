// MvOtherInformationTopUnit: the class references (metaclasses) and constructor-marker enums that the first commit names without declaring.
namespace MvOtherInformationTopUnit
{
  partial class TMvOtherInformationTopModel
  {
    public class sa : MetaClass { public sa() { FInstanceTypeHandle = typeof(TMvOtherInformationTopModel).TypeHandle; } public static readonly sa byy = new sa(); }
  }
}
