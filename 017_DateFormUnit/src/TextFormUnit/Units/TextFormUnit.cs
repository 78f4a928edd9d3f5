using System.Runtime.CompilerServices;
using Borland.Delphi;
using Borland.Vcl;
using TaQueryManagerUnit.Units;

namespace TextFormUnit.Units
{
  public sealed class TextFormUnit
  {
    /// <summary>
    /// Indexed by the operator combo box position, so entries must stay in the same order as the
    /// combo items. All 13 operators except 'is empty' take one value.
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
      1, // 'begins with'
      1, // 'contains'
      1, // 'is in set'
      1, // 'is not in set'
      1, // 'matches'
      1, // 'does not match'
    };

    /// <summary>
    /// Parallel to OperatorComboBoxParameterCount: same index and length, so adding an operator
    /// means adding an entry to both tables.
    /// </summary>
    internal static readonly bool[] OperatorComboBoxParameterAllowsWildCards = new bool[]
    {
      false, // 'is empty'
      true, // 'is equal to'
      true, // 'is less'
      true, // 'is greater'
      true, // 'is not equal to'
      true, // 'is less than or equal to'
      true, // 'is greater than or equal to'
      true, // 'begins with'
      true, // 'contains'
      false, // 'is in set'
      false, // 'is not in set'
      false, // 'matches'
      false, // 'does not match'
    };
  }
}
