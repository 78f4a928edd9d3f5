// Stand-in for the imagehlp.dll / kernel32 imports that 043's TLocalizationUtils names as imports.Windows
// (CheckSumMappedFile, LOAD_LIBRARY_AS_DATAFILE). A module checksum can't be read here: CheckSumMappedFile
// gives nil (no headers), so a language resource DLL is never taken for this build's own.
using System;
namespace imports
{
  internal static class Windows
  {
    public const uint LOAD_LIBRARY_AS_DATAFILE = 2;
    public static IntPtr CheckSumMappedFile(IntPtr BaseAddress, ref int CheckSum) { CheckSum = 0; return IntPtr.Zero; }
    public static IntPtr CheckSumMappedFile(int BaseAddress, ref int CheckSum) { return CheckSumMappedFile((IntPtr)BaseAddress, ref CheckSum); }
  }
}
