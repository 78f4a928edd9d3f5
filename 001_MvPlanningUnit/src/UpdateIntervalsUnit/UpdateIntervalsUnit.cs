/*
 * One record pairs a Result string with an Interval string; the other holds Lo and Hi int arrays,
 * OldInterval and a NotCWFile flag.
 */
using System.Runtime.InteropServices;
namespace UpdateIntervalsUnit
{
  /// <summary>
  /// Record
  /// </summary>
  [StructLayout(LayoutKind.Auto)]
  internal struct TIntervalLocals
  {
    internal string Result;
    internal string Interval;
  }
  /// <summary>
  /// Record
  /// </summary>
  [StructLayout(LayoutKind.Auto)]
  internal struct TIntervalRangeLocals
  {
    internal int[] Lo;
    internal int[] Hi;
    internal string OldInterval;
    internal bool NotCWFile;
  }
}
