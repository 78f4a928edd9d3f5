using System.Runtime.InteropServices;
using AccountsManagerInterfaceUnit;
namespace PreserveBKJournalInfoUnit
{
  /// <summary>
  /// Record
  /// </summary>
  [StructLayout(LayoutKind.Auto)]
  internal struct TJournalInfoLocals
  {
    /// <summary>
    /// The record holds a single IJournalList reference, Journals, which is null until it is
    /// assigned.
    /// </summary>
    internal IJournalList Journals;
  }
}
