// Stand-in for VCL.NET's WinUtils unit (module handle, structure/byte conversions) that the parts call.
namespace Borland.Vcl.Units
{
  public static class WinUtils
  {
    /// <summary>The module handle of the running program (HInstance).</summary>
    public static System.IntPtr HInstance() => System.Runtime.InteropServices.Marshal.GetHINSTANCE(typeof(WinUtils).Module);
    /// <summary>A record's bytes in its marshalled layout, and the record made back from them.</summary>
    public static byte[] StructureToBytes(object S)
    {
      int n = System.Runtime.InteropServices.Marshal.SizeOf(S); var b = new byte[n]; var p = System.Runtime.InteropServices.Marshal.AllocHGlobal(n);
      try { System.Runtime.InteropServices.Marshal.StructureToPtr(S, p, false); System.Runtime.InteropServices.Marshal.Copy(p, b, 0, n); } finally { System.Runtime.InteropServices.Marshal.FreeHGlobal(p); }
      return b;
    }
    public static object BytesToStructure(byte[] B, System.Type T)
    {
      var h = System.Runtime.InteropServices.GCHandle.Alloc(B, System.Runtime.InteropServices.GCHandleType.Pinned);
      try { return System.Runtime.InteropServices.Marshal.PtrToStructure(h.AddrOfPinnedObject(), T); } finally { h.Free(); }
    }
  }
}
