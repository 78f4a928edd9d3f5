// MvModelUnit (015): TXml's class reference as the 001 units pass it (Self) to FilterCrLf, under the names their decompiled versions give it.
namespace MvModelUnit
{
  partial class TXml
  {
    public class __n98d5c0b1cda6f83f5e964a9f : Borland.Delphi.__na21253d601aa31a4612b438b { public static readonly __n98d5c0b1cda6f83f5e964a9f __nb235c1e93c71e7796b98d39c = new __n98d5c0b1cda6f83f5e964a9f(); public __n98d5c0b1cda6f83f5e964a9f() { FInstanceTypeHandle = typeof(TXml).TypeHandle; } }
    public static string FilterCrLf(__n98d5c0b1cda6f83f5e964a9f Self, string S) => FilterCrLf(S);
    public static class TFilterMode { public static __n98d5c0b1cda6f83f5e964a9f fmTrimLen => __n98d5c0b1cda6f83f5e964a9f.__nb235c1e93c71e7796b98d39c; }
    public static class TCrLfFilterMode { public static __n98d5c0b1cda6f83f5e964a9f Filter => __n98d5c0b1cda6f83f5e964a9f.__nb235c1e93c71e7796b98d39c; }
  }
}
