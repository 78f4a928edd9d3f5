/*
 * Holds fixed measurements for drawing report frames, mostly in 300-dpi pixels, with the
 * text-to-frame offsets given in points. The static constructor only runs an empty initialization
 * hook.
 */
using Borland.Delphi.Units;
using System.Runtime.CompilerServices;
using System.Security;

namespace FrameTypesUnit.Units;

public sealed class FrameTypesUnit
{
  public const byte cRoundBorder300DPI = 30;
  /// <summary>
  /// 12 is 300/25.4 ≈ 11.81 rounded up. Likewise 4 per point approximates 300/72 ≈ 4.17, and 3 per
  /// quarter millimetre approximates 11.81/4 ≈ 2.95.
  /// </summary>
  public const byte cPixels300DpiPerMM = 12;
  public const byte cPixels300DpiPerPt = 4;
  public const byte cPixels300DpiPer1div4MM = 3;
  public const byte cPixelTextToLineVertical = 12;
  public const double cTextXOffsetToFrameInPt = 0.5;
  public const double cTextYOffsetToFrameInPt = 0.5;
  public const byte cRptLeftInnerSpace = 60;
  public const byte cRptRightInnerSpace = 60;
  public const byte cRptTopInnerSpace = 60;
  public const byte cRptBottomInnerSpace = 60;
  public const byte cRptBetweenBorders = 24;

  static FrameTypesUnit()
  {
    XXinitializationXX();
  }

  public static void XXinitializationXX()
  {
  }

  private static class TypeReferences
  {
    private static TBorderSides TBorderSides;
    private static TBorderSet TBorderSet;
  }

  
}
