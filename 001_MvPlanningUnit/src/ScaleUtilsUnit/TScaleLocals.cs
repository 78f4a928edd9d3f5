/*
 * Keeps a double ScaleRatio and an int NoOfStateImages; both start at zero.
 */
using System.Runtime.InteropServices;
namespace ScaleUtilsUnit
{
  /// <summary>
  /// Record
  /// </summary>
  [StructLayout(LayoutKind.Auto)]
  internal struct TScaleLocals
  {
    internal double ScaleRatio;
    internal int NoOfStateImages;
  }
}
