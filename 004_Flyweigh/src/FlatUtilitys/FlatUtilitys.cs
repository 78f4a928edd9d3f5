/*
 * Declares the layout, direction and mode enumerations for flat controls, two byte subranges, and
 * a record of parameters for framing a rectangle in two colors.
 */
using System;
using System.Runtime.InteropServices;
using Borland.Vcl;
using Borland.Delphi;

namespace FlatUtilitys
{
  /// <summary>
  /// This auto-layout record bundles what a two-color frame draw needs: the target rectangle, the
  /// canvas, and the top and bottom colors.
  /// </summary>
  [StructLayout(LayoutKind.Auto)]
  internal struct FrameColorParams
  {
    public TRect Rect;
    public TCanvas Canvas;
    public TColor TopColor;
    public TColor BottomColor;
  }


  /// <summary>
  /// This is a subrange of byte from 0 to 100, declared by the TUInt32Subrange attribute. MinValue
  /// and MaxValue name its bounds and are not values to paint with.
  /// </summary>
  [TUnitName("FlatUtilitys")]
  [TSubrange]
  [TUInt32Subrange(0u, 100u, typeof(Byte))]
  public enum TAdvColors : byte
  {
    MinValue = 0,
    MaxValue = 100
  }


  [TUnitName("FlatUtilitys")]
  public enum TArrowPos : byte
  {
    NE,
    NW,
    SE,
    SW
  }


  [TUnitName("FlatUtilitys")]
  public enum TCheckBoxLayout : byte
  {
    checkboxLeft,
    checkboxRight
  }


  [TUnitName("FlatUtilitys")]
  public enum TColorCalcType : byte
  {
    lighten,
    darken
  }


  [TUnitName("FlatUtilitys")]
  public enum TFlatTabPosition : byte
  {
    tpTop,
    tpBottom
  }


  [TUnitName("FlatUtilitys")]
  public enum TGroupBoxBorder : byte
  {
    brFull,
    brOnlyTopLine
  }


  /// <summary>
  /// This is a subrange from 1 to 4, so a glyph count of zero lies outside the declared range.
  /// </summary>
  [TUnitName("FlatUtilitys")]
  [TSubrange]
  [TUInt32Subrange(1u, 4u, typeof(Byte))]
  public enum TNumGlyphs : byte
  {
    MinValue = 1,
    MaxValue = 4
  }


  [TUnitName("FlatUtilitys")]
  public enum TProgressBarOrientation : byte
  {
    pbHorizontal,
    pbVertical
  }


  [TUnitName("FlatUtilitys")]
  public enum TRadioButtonLayout : byte
  {
    radioLeft,
    radioRight
  }


  [TUnitName("FlatUtilitys")]
  public enum TScrollType : byte
  {
    up,
    down
  }


  [TUnitName("FlatUtilitys")]
  public enum TTransparentMode : byte
  {
    tmAlways,
    tmNotFocused,
    tmNone
  }
}
