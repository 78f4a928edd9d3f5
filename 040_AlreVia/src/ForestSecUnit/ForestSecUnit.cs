/*
 * Declares two element enums and the flag-set enum for each. In every set member, the bit value is
 * 1 shifted left by the ordinal of the element of the same name.
 */
namespace ForestSecUnit
{
    using System;
    using Borland.Delphi;
    using Borland.Vcl;
    using Borland.Vcl.Units;
    using ForestPrnblUnit.Units;
    using ReportTypesUnit.Units;
    using ForestPrnblUnit;
    using ReportTypesUnit;
    using ForestRptUnit.Units;
    using AlreVia.Units;
    #region Types

    /// <summary>
    /// sfDetail is ordinal 0 and sfQuick is ordinal 1.
    /// </summary>
    [TUnitName("ForestSecUnit")]
    public enum TForeSectionFlags : byte
    {
        sfDetail,
        sfQuick,
    }

    /// <summary>
    /// The TSetElementType attribute ties this set to TForeSectionFlags.
    /// </summary>
    [Serializable]
    [TSetElementType(typeof(TForeSectionFlags))]
    [TUnitName("ForestSecUnit")]
    [Flags]
    public enum TForeSectionFlagsSet : byte
    {
        /// <summary>
        /// sfDetail is element 0, so its bit is 1. sfQuick is element 1, so its bit is 2. Both
        /// together give 3.
        /// </summary>
        sfDetail = 1,
        sfQuick = 2,
    }

    /// <summary>
    /// Nine members with ordinals 0 to 8 in declaration order.
    /// </summary>
    [TUnitName("ForestSecUnit")]
    public enum TPanelItems : byte
    {
        piPanel,
        piNoPageBreak,
        piNoEmptyLines,
        piFlags,
        piFilterExpr,
        piSortExpr,
        piLoopAddr,
        piExprEndlessBtn,
        piAnythingInFields,
    }

    /// <summary>
    /// Nine elements need bits up to 256, which a byte cannot hold. This set therefore uses ushort,
    /// while TForeSectionFlagsSet fits in a byte.
    /// </summary>
    [Serializable]
    [TUnitName("ForestSecUnit")]
    [Flags]
    [TSetElementType(typeof(TPanelItems))]
    public enum TSetOfPanelItems : ushort
    {
        /// <summary>
        /// piPanel is element 0, so its bit is 1.
        /// </summary>
        piPanel = 1,
        piNoPageBreak = 2,
        piNoEmptyLines = 4,
        piFlags = 8,
        /// <summary>
        /// piFilterExpr is element 4, so 1 shifted left 4 gives 16.
        /// </summary>
        piFilterExpr = 16,
        piSortExpr = 32,
        piLoopAddr = 64,
        piExprEndlessBtn = 128,
        /// <summary>
        /// piAnythingInFields is element 8, so 1 shifted left 8 gives 256. A set with every element
        /// comes to 511.
        /// </summary>
        piAnythingInFields = 256,
    }
    #endregion // Types
}
