/*
 * Declares vertical and horizontal logo position enums, plus a byte flag set over the horizontal
 * positions.
 */
namespace LogoSettingsFormUnit
{
    using System;
    using Borland.Delphi;
    #region Types

    /// <summary>
    /// lvpTop is 0, lvpMiddle is 1 and lvpBottom is 2.
    /// </summary>
    [TUnitName("LogoSettingsFormUnit")]
    public enum TLogoVerticalPosition : byte
    {
        lvpTop,
        lvpMiddle,
        lvpBottom,
    }

    [TUnitName("LogoSettingsFormUnit")]
    public enum TLogoHorizontalPosition : byte
    {
        lhpLeft,
        lhpCenter,
        lhpRight,
    }

    /// <summary>
    /// Each bit is 1 shifted left by the element's ordinal: lhpLeft is 1, lhpCenter is 2 and
    /// lhpRight is 4. All three together give 7.
    /// </summary>
    [Serializable]
    [TUnitName("LogoSettingsFormUnit")]
    [Flags]
    [TSetElementType(typeof(TLogoHorizontalPosition))]
    public enum TSupportedHorizontalPositions : byte
    {
        lhpLeft = 1,
        lhpCenter = 2,
        lhpRight = 4,
    }
    #endregion // Types
}
