using Borland.Delphi;
using Borland.Vcl;

namespace JournalEntryRelationshipFormUnit.Units
{
  public sealed class JournalEntryRelationshipFormUnit
  {
    /// <summary>
    /// Indexed by operator combo box position. Only the 'connects to' operator needs one value.
    /// </summary>
    internal static readonly int[] OperatorComboBoxParameterCount = new int[]
    {
      0, // 'is a single entry'
      1, // 'connects to at least one entry in'
    };
  }
}
