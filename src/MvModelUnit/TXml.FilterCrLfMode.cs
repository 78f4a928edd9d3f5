// MvModelUnit: the mode name (TFilterCrLfMode.fmReplaceWithSpace) that the review-accounts model passes as FilterCrLf's Self.
namespace MvModelUnit
{
  partial class TXml { public static class TFilterCrLfMode { public static __n98d5c0b1cda6f83f5e964a9f fmReplaceWithSpace => __n98d5c0b1cda6f83f5e964a9f.Instance; } }
}
