// MvModelUnit: TXml's class reference (__n98d5c0b1cda6f83f5e964a9f) and FilterCrLf in the class-method form that 001's
// models call, with Self first under the names they give it (the class reference, idiy, TFilterMode.fmTrimLen,
// TCrLfFilterMode.Filter); Self is not used.
namespace MvModelUnit
{
  partial class TXml
  {
    public class __n98d5c0b1cda6f83f5e964a9f : Borland.Delphi.__na21253d601aa31a4612b438b
    {
      public __n98d5c0b1cda6f83f5e964a9f() { FInstanceTypeHandle = typeof(TXml).TypeHandle; }
      public static new readonly __n98d5c0b1cda6f83f5e964a9f Instance = new __n98d5c0b1cda6f83f5e964a9f();
      public static __n98d5c0b1cda6f83f5e964a9f __nb235c1e93c71e7796b98d39c => Instance;
    }
    public static __n98d5c0b1cda6f83f5e964a9f idiy => __n98d5c0b1cda6f83f5e964a9f.Instance;
    public static class TFilterMode { public static __n98d5c0b1cda6f83f5e964a9f fmTrimLen => __n98d5c0b1cda6f83f5e964a9f.Instance; }
    public static class TCrLfFilterMode { public static __n98d5c0b1cda6f83f5e964a9f Filter => __n98d5c0b1cda6f83f5e964a9f.Instance; }
    public static string FilterCrLf(Borland.Delphi.__na21253d601aa31a4612b438b Self, string S) => FilterCrLf(S);
  }
}
