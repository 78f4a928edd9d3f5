// MvModelUnit (015): TXml's class reference under the shared-instance name the 001 units read (__nb235…).
namespace MvModelUnit { partial class TXml { partial class __n98d5c0b1cda6f83f5e964a9f { public static __n98d5c0b1cda6f83f5e964a9f __nb235c1e93c71e7796b98d39c => Instance; } } }
