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
    }
    #endregion // Types
}
