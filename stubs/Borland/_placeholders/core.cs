// placeholder: the WinUtils unit class, which no stand-in owner has written yet.
namespace Borland.Vcl.Units
{
  public static class WinUtils
  {
    /// <summary>The module handle of the running program (HInstance).</summary>
    public static System.IntPtr HInstance() => System.Runtime.InteropServices.Marshal.GetHINSTANCE(typeof(WinUtils).Module);
  }
}
