// The class reference of CyreRia.TMEPModalViewForm (k, its instance az) that TMEPViewManager.ShowViewModal names and
// CyreRia lacks: the default modal form class.
namespace CyreRia
{
  public partial class TMEPModalViewForm
  {
    public class k : Borland.Vcl.TForm.__n5b1e0a34e8ae09a62a0eb5a3
    {
      public static readonly k az = new k();
      public k() { FInstanceTypeHandle = typeof(TMEPModalViewForm).TypeHandle; }
    }
  }
}
