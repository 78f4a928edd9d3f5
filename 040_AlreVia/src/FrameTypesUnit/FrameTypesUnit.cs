namespace FrameTypesUnit
{
    using System;
    using Borland.Delphi;
    #region Types

    [TUnitName("FrameTypesUnit")]
    public enum TBorderSides : byte
    {
        bsLeft,
        bsTop,
        bsRight,
        bsBottom,
    }

    /// <summary>
    /// Bit value is 1 shifted by the side's ordinal: left 1, top 2, right 4, bottom 8; all four
    /// sides give 15.
    /// </summary>
    [Serializable]
    [TSetElementType(typeof(TBorderSides))]
    [TUnitName("FrameTypesUnit")]
    [Flags]
    public enum TBorderSet : byte
    {
        bsLeft = 1,
        bsTop = 2,
        bsRight = 4,
        bsBottom = 8,
        // the names of 001's callers' other versions; bsBold (a bold border) is a bit of its own that the drawing code
        // (which tests the four sides) leaves alone
        bsLeftLine = bsLeft, bs_left = bsLeft, BorderLeft = bsLeft, Left = bsLeft, bsTopLine = bsTop, bs_top = bsTop, BorderTop = bsTop, Top = bsTop,
        bsRightLine = bsRight, bs_right = bsRight, BorderRight = bsRight, Right = bsRight,
        bsBottomLine = bsBottom, bs_bottom = bsBottom, BorderBottom = bsBottom, Bottom = bsBottom, bs_none = 0, No = 0,
        LeftRight = bsLeft | bsRight, LeftTop = bsLeft | bsTop, LeftBottom = bsLeft | bsBottom, LeftRightTop = bsLeft | bsRight | bsTop,
        LeftTopBottom = bsLeft | bsTop | bsBottom, bsBold = 16,
    }
    #endregion // Types
}
