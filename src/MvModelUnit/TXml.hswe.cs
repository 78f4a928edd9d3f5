// MvModelUnit: TXml's class reference under the name (idiy) that 001's post model passes as Self to FilterCrLf.
namespace MvModelUnit
{
  partial class TXml { public static __n98d5c0b1cda6f83f5e964a9f idiy => __n98d5c0b1cda6f83f5e964a9f.__nb235c1e93c71e7796b98d39c; }
}
