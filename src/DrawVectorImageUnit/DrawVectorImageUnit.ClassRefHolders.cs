// DrawVectorImageUnit: the class references that callers read (TVectorImage.hf.bol, TVectorImage.MetaTVectorImage.Instance).
namespace DrawVectorImageUnit
{
  partial class TVectorImage
  {
    public static class hf { public static readonly Borland.Delphi.__na21253d601aa31a4612b438b bol = new Borland.Delphi.__na21253d601aa31a4612b438b(typeof(TVectorImage)); }
    public static class MetaTVectorImage { public static Borland.Delphi.__na21253d601aa31a4612b438b Instance => hf.bol; }
  }
}
