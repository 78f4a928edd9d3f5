/*
 * Holds the SIE file name and timestamp as two strings, both null at first.
 */
using System.Runtime.InteropServices;
namespace SieUtilsUnit
{
  /// <summary>
  /// Record
  /// </summary>
  [StructLayout(LayoutKind.Auto)]
  internal struct TSieFileLocals
  {
    internal string SieFileName;
    internal string SieTimeStamp;
  }
}
