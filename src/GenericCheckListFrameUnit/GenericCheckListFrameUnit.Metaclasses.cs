// GenericCheckListFrameUnit: the class references (metaclasses) and constructor-marker enums that the first commit names without declaring.
namespace GenericCheckListFrameUnit
{
  partial class TGenericCheckListFrame
  {
    public class MetaClass : Borland.Vcl.TFrame.__nfdc455896f880c51fe8dffc6 { public MetaClass() { FInstanceTypeHandle = typeof(TGenericCheckListFrame).TypeHandle; } public static readonly MetaClass Instance = new MetaClass(); }
  }
}
namespace GenericCheckListFrameUnit
{
  partial class TMultCheckItem { partial class _Class { public static new _Class Instance; } }
  partial class TGenericCheckListFrame { partial class _Class { public static new _Class Instance; } }
}
