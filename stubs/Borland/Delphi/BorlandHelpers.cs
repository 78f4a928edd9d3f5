// Stands in for the Delphi for .NET runtime's Borland.Delphi.Runtime.BorlandHelpers: the "as" cast that the
// decompiled code calls (null stays null, an object of another class raises an invalid-cast error).
namespace Borland.Delphi.Runtime
{
  public static class BorlandHelpers { public static T As<T>(object Obj) where T : class => Obj == null ? null : (T)Obj; }
}
