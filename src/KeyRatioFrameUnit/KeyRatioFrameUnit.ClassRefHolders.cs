// KeyRatioFrameUnit: the class references that callers read through a holder (X.h.f): each the class's own metaclass.
namespace KeyRatioFrameUnit
{
  partial class TKeyRatio_Frame { public static class kz { public static readonly global::KeyRatioFrameUnit.TKeyRatio_Frame.MetaTKeyRatio_Frame bsb = new global::KeyRatioFrameUnit.TKeyRatio_Frame.MetaTKeyRatio_Frame(); } }
}
