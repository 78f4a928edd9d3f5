/*
 * Sealed class holding one private static TComparativeValuesAddYearForm reference and declaring no
 * other members.
 */
using System.Windows.Forms;

using HelpSystemUnit.Units;
using KeyRatioUtilityClassesUnit.Units;
using KeyRatioResourceStrings.Units;

namespace KeyRatioComparativeValueAddYearDlgUnit.Units
{
    public sealed class KeyRatioComparativeValueAddYearDlgUnit
    {
        #region ¤ Variable Section ¤
        private static TComparativeValuesAddYearForm ComparativeValuesAddYearForm;
        #endregion ¤ Variable Section ¤
    }
}
