// placeholder: the WinUtils unit class, which no stand-in owner has written yet.
namespace Borland.Vcl.Units
{
  public static class WinUtils { }
}
