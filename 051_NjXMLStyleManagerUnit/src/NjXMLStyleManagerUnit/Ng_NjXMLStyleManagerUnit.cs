/*
 * Declares the enums and records the style manager works with: cell border kinds, two style
 * commands named for before and after showing styles, font and paragraph attribute enums with
 * matching bit-set enums that mark which attributes a style uses, line spacing, vertical
 * alignment, width adjustment and tab types, plus small records holding one or two values such as
 * a font name with a changed flag, a style string list, a style element node or a style. Each set
 * enum maps an attribute ordinal n to bit 1 << n, so a set is the bitwise OR of the attributes it
 * contains.
 */
using System;
using System.Runtime.InteropServices;
using Borland.Vcl;
using Borland.Delphi;

namespace NjXMLStyleManagerUnit
{
    #region Delphi type TCellBorderKind

    [TUnitName("NjXMLStyleManagerUnit")]
    public enum TCellBorderKind : byte { cbNone, cbSolid, cbDouble }

    #endregion

    #region Delphi type TDGDStyleCommand

    [TUnitName("NjXMLStyleManagerUnit")]
    public enum TDGDStyleCommand : byte
    {
      dscBeforeShowStyles,
      dscAfterShowStyles
    }

    #endregion

    #region Delphi type TXMLFontStyleUsed

    [TUnitName("NjXMLStyleManagerUnit")]
    public enum TXMLFontStyleUsed : byte
    {
      /// <summary>
      /// Ordinals run from 0 for xsName to 9 for xsBaseLine; the set enum below takes its bits from
      /// this order, so inserting or reordering members shifts every bit.
      /// </summary>
      xsName,
      xsSize,
      xsBold,
      xsItalic,
      xsUnderLine,
      xsStrikethru,
      xsUnderLineStyle,
      xsForeColor,
      xsBkColor,
      xsBaseLine
    }

    #endregion

    #region Delphi type TXMLFontStylesUsed

    [TUnitName("NjXMLStyleManagerUnit")]
    [Serializable]
    [Flags]
    [TSetElementType(typeof(TXMLFontStyleUsed))]
    public enum TXMLFontStylesUsed : ushort
    {
      xsName = 1 << (int)TXMLFontStyleUsed.xsName,
      xsSize = 1 << (int)TXMLFontStyleUsed.xsSize,
      xsBold = 1 << (int)TXMLFontStyleUsed.xsBold,
      xsItalic = 1 << (int)TXMLFontStyleUsed.xsItalic,
      xsUnderLine = 1 << (int)TXMLFontStyleUsed.xsUnderLine,
      xsStrikethru = 1 << (int)TXMLFontStyleUsed.xsStrikethru,
      xsUnderLineStyle = 1 << (int)TXMLFontStyleUsed.xsUnderLineStyle,
      xsForeColor = 1 << (int)TXMLFontStyleUsed.xsForeColor,
      xsBkColor = 1 << (int)TXMLFontStyleUsed.xsBkColor,
      xsBaseLine = 1 << (int)TXMLFontStyleUsed.xsBaseLine,
    }

    #endregion

    #region Delphi type TXMLParagraphStyleUsed

    [TUnitName("NjXMLStyleManagerUnit")]
    public enum TXMLParagraphStyleUsed : byte
    {
      /// <summary>
      /// xpAlignment is 0 and xpKeepTogether 11; the paragraph set takes its bit positions from
      /// these ordinals.
      /// </summary>
      xpAlignment,
      xpIndentFirstLine,
      xpIndentLeft,
      xpIndentTop,
      xpIndentRight,
      xpIndentBottom,
      xpTabs,
      xpLineSpacing,
      xpLineSpace,
      xpBreakBefore,
      xpKeepWithNext,
      xpKeepTogether
    }

    #endregion

    #region Delphi type TXMLParagraphStylesUsed

    [TUnitName("NjXMLStyleManagerUnit")]
    [Serializable]
    [Flags]
    [TSetElementType(typeof(TXMLParagraphStyleUsed))]
    public enum TXMLParagraphStylesUsed : ushort
    {
      xpAlignment = 1 << (int)TXMLParagraphStyleUsed.xpAlignment,
      xpIndentFirstLine = 1 << (int)TXMLParagraphStyleUsed.xpIndentFirstLine,
      xpIndentLeft = 1 << (int)TXMLParagraphStyleUsed.xpIndentLeft,
      xpIndentTop = 1 << (int)TXMLParagraphStyleUsed.xpIndentTop,
      xpIndentRight = 1 << (int)TXMLParagraphStyleUsed.xpIndentRight,
      xpIndentBottom = 1 << (int)TXMLParagraphStyleUsed.xpIndentBottom,
      xpTabs = 1 << (int)TXMLParagraphStyleUsed.xpTabs,
      xpLineSpacing = 1 << (int)TXMLParagraphStyleUsed.xpLineSpacing,
      xpLineSpace = 1 << (int)TXMLParagraphStyleUsed.xpLineSpace,
      xpBreakBefore = 1 << (int)TXMLParagraphStyleUsed.xpBreakBefore,
      xpKeepWithNext = 1 << (int)TXMLParagraphStyleUsed.xpKeepWithNext,
      xpKeepTogether = 1 << (int)TXMLParagraphStyleUsed.xpKeepTogether,
    }

    #endregion

    #region Delphi type TLineSpacing

    [TUnitName("NjXMLStyleManagerUnit")]
    public enum TLineSpacing : byte { lsSingle, lsOneAndHalf, lsDouble, lsFree }

    #endregion

    #region Delphi type TVerticalAlign

    [TUnitName("NjXMLStyleManagerUnit")]
    public enum TVerticalAlign : byte { vaTop, vaCenter, vaBottom }

    #endregion

    #region Delphi type TAdjustWidthState

    [TUnitName("NjXMLStyleManagerUnit")]
    public enum TAdjustWidthState : byte { aws_Nothing, aws_AddTo }

    #endregion

    #region Delphi type TTabType

    [TUnitName("NjXMLStyleManagerUnit")]
    public enum TTabType : byte { ttDummy, ttLeft, ttRight, ttCenter, ttDecimal }

    #endregion


    #region Delphi record FontFrame

    /// <summary>
    /// Pairs a font name with a Boolean flag; a default instance has a null name and FontChanged
    /// false.
    /// </summary>
    [StructLayout(LayoutKind.Auto)]
    internal struct FontFrame
    {
      public System.String FontName;
      public System.Boolean FontChanged;
    }

    #endregion

    #region Delphi record StyleListFrame

    [StructLayout(LayoutKind.Auto)]
    internal struct StyleListFrame
    {
      public Borland.Vcl.TStringList StyleStringList;
    }

    #endregion

    #region Delphi record StylePropertiesFrame1

    /// <summary>
    /// StylePropertiesFrame1 through 6 each wrap one IXMLNode field with the same name and no other
    /// members, so they match in shape but are distinct types.
    /// </summary>
    [StructLayout(LayoutKind.Auto)]
    internal struct StylePropertiesFrame1
    {
      public Borland.Vcl.IXMLNode StylePropertiesElement;
    }

    #endregion

    #region Delphi record StyleFrame

    /// <summary>
    /// Holds one TXMLStyle reference, null in a default instance.
    /// </summary>
    [StructLayout(LayoutKind.Auto)]
    internal struct StyleFrame
    {
      public TXMLStyle aXMLStyle;
    }

    #endregion

    #region Delphi record StylePropertiesFrame2

    [StructLayout(LayoutKind.Auto)]
    internal struct StylePropertiesFrame2
    {
      public Borland.Vcl.IXMLNode StylePropertiesElement;
    }

    #endregion

    #region Delphi record StylePropertiesFrame3

    [StructLayout(LayoutKind.Auto)]
    internal struct StylePropertiesFrame3
    {
      public Borland.Vcl.IXMLNode StylePropertiesElement;
    }

    #endregion

    #region Delphi record StylePropertiesFrame4

    [StructLayout(LayoutKind.Auto)]
    internal struct StylePropertiesFrame4
    {
      public Borland.Vcl.IXMLNode StylePropertiesElement;
    }

    #endregion

    #region Delphi record StylePropertiesFrame5

    [StructLayout(LayoutKind.Auto)]
    internal struct StylePropertiesFrame5
    {
      public Borland.Vcl.IXMLNode StylePropertiesElement;
    }

    #endregion

    #region Delphi record StylePropertiesFrame6

    [StructLayout(LayoutKind.Auto)]
    internal struct StylePropertiesFrame6
    {
      public Borland.Vcl.IXMLNode StylePropertiesElement;
    }

    #endregion

}
