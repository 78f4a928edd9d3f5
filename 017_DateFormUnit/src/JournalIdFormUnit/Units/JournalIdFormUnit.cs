using Borland.Delphi;
using Borland.Vcl;

namespace JournalIdFormUnit.Units
{
  public sealed class JournalIdFormUnit
  {
    /// <summary>
    /// Indexed by operator combo box position. The two range operators need two values; 'is empty'
    /// needs none.
    /// </summary>
    internal static readonly int[] OperatorComboBoxParameterCount = new int[]
    {
      0, // 'is empty'
      1, // 'is equal to'
      1, // 'is less'
      1, // 'is greater'
      1, // 'is not equal to'
      1, // 'is less than or equal to'
      1, // 'is greater than or equal to'
      2, // 'is in range'
      2, // 'is not in range'
    };
  }
}
