/*
 * Converts lengths between points, millimetres, 300-dpi pixels and a device or screen resolution.
 * Each conversion rounds with Math.Round, which sends halves to the even neighbour, and the
 * conversion to long is checked.
 */
using Borland.Delphi.Units;
using Borland.Vcl;
using Borland.Vcl.Units;
using FrameTypesUnit.Units;
using System;
using System.Runtime.CompilerServices;
using System.Security;

namespace VelriVo.Units;

public sealed class VelriVo
{
  static VelriVo()
  {
    XXinitializationXX();
  }

  /// <summary>
  /// Below 300 dpi this only raises the value to a floor and does not rescale it. For example, Res
  /// 96 gives ceil(3.125) = 4, so 3 becomes 4. At 300 dpi and above, PixelsIn300dpi is returned
  /// unchanged.
  /// </summary>
  public static int GetPrintPixels(int Res, int PixelsIn300dpi)
  {
    int num;
    if (Res < 300)
      num = Borland.Vcl.Units.Math.Max(Borland.Vcl.Units.Math.Ceil(300.0 / Res), PixelsIn300dpi);
    else
      num = PixelsIn300dpi;
    return num;
  }

  public static int PointsToRes(double Points, int Res)
  {
    return (int) checked ((long) System.Math.Round(Points / 72.0 * Res));
  }

  public static int PtTo300Dpi(double Dots)
  {
    // There are 72 points per inch, so 9 gives 37.5, which rounds to the even 38.
    return (int) checked ((long) System.Math.Round(Dots * 300.0 / 72.0));
  }

  public static int MmToPixels([Borland.Delphi.Extended] double mm, int Res)
  {
    return (int) checked ((long) System.Math.Round(mm * Res / 25.4));
  }

  public static int Calc300DpiToScreenPixels(int Pixels)
  {
    // Adding 0.5 before rounding pushes fractions upward. At 96 ppi, 10 pixels gives 3.2 + 0.5 =
    // 3.7, which becomes 4.
    return (int) checked ((long) System.Math.Round(Pixels / 300.0 * Borland.Vcl.Units.Forms.Screen.PixelsPerInch + 0.5));
  }

  public static void XXinitializationXX()
  {
  }
}
