// WorkPageRowAttributeUnit (041): the class reference that 001's units pass as Self to TWorkPageRowAttribute's class methods
// (their Self is a plain Borland.Delphi.MetaClass).
namespace WorkPageRowAttributeUnit { partial class TWorkPageRowAttribute { public static class __n754a6496f36475217b45e842 { public static readonly Borland.Delphi.MetaClass __nb235c1e93c71e7796b98d39c = new Borland.Delphi.MetaClass(); } } }
