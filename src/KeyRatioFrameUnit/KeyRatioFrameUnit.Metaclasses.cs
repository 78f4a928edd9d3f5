// KeyRatioFrameUnit: the class references (metaclasses) and constructor-marker enums that the first commit names without declaring.
namespace KeyRatioFrameUnit
{
  partial class TKeyRatio_Frame
  {
    public class MetaTKeyRatio_Frame : Borland.Vcl.TFrame.__nfdc455896f880c51fe8dffc6 { public MetaTKeyRatio_Frame() { FInstanceTypeHandle = typeof(TKeyRatio_Frame).TypeHandle; } }
  }
}
