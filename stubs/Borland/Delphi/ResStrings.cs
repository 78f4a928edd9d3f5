// Stand-in for the Delphi for .NET compiler's resource-string helper (Borland.Delphi.Compiler.ResStrings):
// the product's resources are not in the repository, so a lookup returns its key.
namespace Borland.Delphi.Compiler
{
  public static class ResStrings { public static string GetResString(string Key) => Key; }
}
