// TopPanelFrameUnit: the class references (metaclasses) and constructor-marker enums that the first commit names without declaring.
namespace TopPanelFrameUnit
{
  partial class TTopPanel_Frame
  {
    public class hb : Borland.Vcl.TFrame.__nfdc455896f880c51fe8dffc6 { public hb() { FInstanceTypeHandle = typeof(TTopPanel_Frame).TypeHandle; } public static readonly hb boh = new hb(); }
  }
}
