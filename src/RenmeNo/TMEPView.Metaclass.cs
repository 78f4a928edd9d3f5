// The class reference of RenmeNo.TMEPView that TMEPView.cs names (MetaClass.Instance, its ClassName(MetaClass)...) and lacks.
namespace RenmeNo
{
  public partial class TMEPView
  {
    public class MetaClass : Borland.Delphi.MetaClass
    {
      public static new readonly MetaClass Instance = new MetaClass();
      public MetaClass() { FInstanceTypeHandle = typeof(TMEPView).TypeHandle; }
    }
  }
}
