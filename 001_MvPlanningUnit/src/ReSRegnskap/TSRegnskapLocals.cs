/*
 * Holds a TVisualAccountRow Child, an int Index and a TSRegnskapReportItem; Index starts at 0 in a
 * default record.
 */
using AccountVisualRows;
using System;
using System.Runtime.InteropServices;
namespace ReSRegnskap
{
  /// <summary>
  /// Record
  /// </summary>
  [StructLayout(LayoutKind.Auto)]
  internal struct TSRegnskapLocals
  {
    internal TVisualAccountRow Child;
    internal int Index;
    internal TSRegnskapReportItem SRegnskapReportItem;
  }
}
