/*
 * Several static unit classes, each of which forces the class constructors of the units it depends
 * on, in listed order, and then runs its own init method. Three of them also pass a Finalization
 * method to the runtime, which frees the object that unit created or holds. The code they carry
 * covers a line-drawing helper, a percentage helper, appending lines to a fixed log file, and
 * conversion between RGB colours and hue/saturation/lightness, either as 0..1 doubles or as
 * integers scaled by HSLRange.
 */
using System.Runtime.InteropServices;
using Borland.Vcl;
using Borland.Vcl.Units;
using static System.Runtime.CompilerServices.RuntimeHelpers;
namespace BelvaLin.Units
{
  /// <summary>
  /// The part codes (0..5) and state codes (0..7) are both plain bytes that share values, so a byte
  /// alone does not show which set it comes from.
  /// </summary>
  public sealed class BelvaLin
  {
    public const byte PART_NONE = 0;
    public const byte PART_FIELDNOTE = 1;
    public const byte PART_SPINBUTTON = 2;
    public const byte PART_CHECKBOX = 3;
    public const byte PART_RADIO = 4;
    public const byte PART_TIP = 5;
    public const byte STATE_NORMAL = 0;
    public const byte STATE_DISABLED = 1;
    public const byte STATE_PRESSED = 2;
    public const byte STATE_FOCUSED = 3;
    public const byte STATE_HOT = 4;
    public const byte STATE_DEFAULTED = 5;
    public const byte STATE_BUTTONFACE = 6;
    public const byte STATE_FOCUSEDROW = 7;
    /// <summary>
    /// The dependent units' static constructors are forced in this order before __Init_BelvaLin
    /// runs, so their state is ready before this unit's init.
    /// </summary>
    static BelvaLin()
    {
      RunClassConstructor(typeof(BelvaLin).TypeHandle);
      RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
      RunClassConstructor(typeof(UxTheme).TypeHandle);
      RunClassConstructor(typeof(Themes).TypeHandle);
      RunClassConstructor(typeof(Graphics).TypeHandle);
      RunClassConstructor(typeof(Types).TypeHandle);
      RunClassConstructor(typeof(Windows).TypeHandle);
      RunClassConstructor(typeof(Classes).TypeHandle);
      RunClassConstructor(typeof(Math).TypeHandle);
      RunClassConstructor(typeof(SysUtils).TypeHandle);
      RunClassConstructor(typeof(CtlType.Units.CtlType).TypeHandle);
      __Init_BelvaLin();
    }
    /// <summary>
    /// LineTo leaves out the end pixel, so set_Pixels paints it with the pen colour; from (0,0) to
    /// (3,0) this colours x = 0 through 3 inclusive.
    /// </summary>
    internal static void LocalDrawLine(TCanvas ACanvas, int X1, int Y1, int X2, int Y2)
    {
      ACanvas.MoveTo(X1, Y1);
      ACanvas.LineTo(X2, Y2);
      ACanvas.set_Pixels(X2, Y2, ACanvas.Pen.Color);
    }
    public static void __Init_BelvaLin()
    {
    }
  }
}
namespace FatScrollBar.Units
{
  public sealed class FatScrollBar
  {
    /// <summary>
    /// Fixed order of the five scrollbar areas; being readonly, it can only be assigned in the
    /// static constructor, which does so before forcing the other units.
    /// </summary>
    internal static readonly TScrollbarArea[] AreaOrder;
    static FatScrollBar()
    {
      RunClassConstructor(typeof(FatScrollBar).TypeHandle);
      AreaOrder = new TScrollbarArea[] {TScrollbarArea.saArrowDown, TScrollbarArea.saArrowUp, TScrollbarArea.saTrackDown, TScrollbarArea.saTrackUp, TScrollbarArea.saScroller};
      RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
      RunClassConstructor(typeof(Windows).TypeHandle);
      RunClassConstructor(typeof(Messages).TypeHandle);
      RunClassConstructor(typeof(SysUtils).TypeHandle);
      RunClassConstructor(typeof(Classes).TypeHandle);
      RunClassConstructor(typeof(Graphics).TypeHandle);
      RunClassConstructor(typeof(Controls).TypeHandle);
      RunClassConstructor(typeof(Forms).TypeHandle);
      RunClassConstructor(typeof(Dialogs).TypeHandle);
      RunClassConstructor(typeof(ExtCtrls).TypeHandle);
      RunClassConstructor(typeof(Types).TypeHandle);
      RunClassConstructor(typeof(Menus).TypeHandle);
      RunClassConstructor(typeof(Math).TypeHandle);
      __Init_FatScrollBar();
    }
    /// <summary>
    /// Value / 100.0 * Percent is rounded with Math.Round, which sends .5 to the even neighbour:
    /// 250 at 33 percent is 82.5 and gives 82. The conversion to long is checked and throws
    /// OverflowException when out of range.
    /// </summary>
    internal static int PercentValue([In] int Value, [In] int Percent)
    {
      return (int)checked((long)System.Math.Round(Value / 100.0 * Percent));
    }
    public static void __Init_FatScrollBar()
    {
    }
  }
}
namespace LogUnit.Units
{
  public sealed class LogUnit
  {
    static LogUnit()
    {
      RunClassConstructor(typeof(LogUnit).TypeHandle);
      RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
      RunClassConstructor(typeof(Windows).TypeHandle);
      RunClassConstructor(typeof(SysUtils).TypeHandle);
      __Init_LogUnit();
    }
    /// <summary>
    /// FileCreate creates or truncates the log file and the handle is closed at once, so calling
    /// this empties the log before later AppendLog calls.
    /// </summary>
    public static void CreateLog()
    {
      int FFile = SysUtils.FileCreate("C:\\ViperLog.txt");
      SysUtils.FileClose(FFile);
    }
    /// <summary>
    /// F goes to runtime routines with the log path before anything is written, and again after the
    /// flush; each call adds the text followed by one line end.
    /// </summary>
    public static void AppendLog(string text)
    {
      Borland.Delphi.Text F = default;
      Borland.Delphi.Units.System.__na044272106ae1f054dd32890(ref F, "C:\\ViperLog.txt");
      Borland.Delphi.Units.System.__ncc5d4a011bd1f27e1864c81e(F);
      Borland.Delphi.Units.System.__n59b97438b7f5db8dad1b3afd();
      F.WriteWideString(text, 0).WriteLn();
      Borland.Delphi.Units.System.__n59b97438b7f5db8dad1b3afd();
      F.Flush();
      Borland.Delphi.Units.System.__n59b97438b7f5db8dad1b3afd();
      Borland.Delphi.Units.System.__nd73bff9837e11f3bfecdee3e(F);
      Borland.Delphi.Units.System.__n59b97438b7f5db8dad1b3afd();
    }
    public static void __Init_LogUnit()
    {
    }
  }
}
namespace CtlUtils.Units
{
  public sealed class CtlUtils
  {
    public const char FieldPrefix = 'F';
    public static TCtrlInfo CtrlInfo;
    static CtlUtils()
    {
      RunClassConstructor(typeof(CtlUtils).TypeHandle);
      RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
      RunClassConstructor(typeof(Windows).TypeHandle);
      RunClassConstructor(typeof(Messages).TypeHandle);
      RunClassConstructor(typeof(Classes).TypeHandle);
      RunClassConstructor(typeof(StdCtrls).TypeHandle);
      RunClassConstructor(typeof(Controls).TypeHandle);
      RunClassConstructor(typeof(Graphics).TypeHandle);
      RunClassConstructor(typeof(CompRtti.Units.CompRtti).TypeHandle);
      RunClassConstructor(typeof(LogUnit.Units.LogUnit).TypeHandle);
      RunClassConstructor(typeof(SysUtils).TypeHandle);
      Borland.Delphi.Units.System.__na72c6c8fc57917a5275fac75(new Borland.Delphi._FinalizeHandler(Finalization));
      __Init_CtlUtils();
    }
    public static void Finalization()
    {
      CtrlInfo.Free();
    }
    public static void __Init_CtlUtils()
    {
      CtrlInfo = new TCtrlInfo();
    }
  }
}
namespace DelfControlUnit.Units
{
  public sealed class DelfControlUnit
  {
    static DelfControlUnit()
    {
      RunClassConstructor(typeof(DelfControlUnit).TypeHandle);
      RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
      RunClassConstructor(typeof(Contnrs).TypeHandle);
      RunClassConstructor(typeof(AppEvnts).TypeHandle);
      RunClassConstructor(typeof(SysUtils).TypeHandle);
      RunClassConstructor(typeof(Forms).TypeHandle);
      RunClassConstructor(typeof(Classes).TypeHandle);
      Borland.Delphi.Units.System.__na72c6c8fc57917a5275fac75(new Borland.Delphi._FinalizeHandler(Finalization));
      __Init_DelfControlUnit();
    }
    /// <summary>
    /// FreeAndNil needs a reference to an object variable, so the static field is copied into
    /// __tmp, freed and cleared, and then written back. The write-back leaves FInstance null rather
    /// than pointing at the freed queue.
    /// </summary>
    public static void Finalization()
    {
      object __tmp = TDelfControlCommandQueue.FInstance;
      SysUtils.FreeAndNil(ref __tmp);
      TDelfControlCommandQueue.FInstance = __tmp as TDelfControlCommandQueue;
    }
    public static void __Init_DelfControlUnit()
    {
    }
  }
}
namespace ControlOwnerUnit.Units
{
  public sealed class ControlOwnerUnit
  {
    static ControlOwnerUnit()
    {
      RunClassConstructor(typeof(ControlOwnerUnit).TypeHandle);
      RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
      RunClassConstructor(typeof(Contnrs).TypeHandle);
      RunClassConstructor(typeof(AppEvnts).TypeHandle);
      RunClassConstructor(typeof(SysUtils).TypeHandle);
      RunClassConstructor(typeof(Forms).TypeHandle);
      RunClassConstructor(typeof(Classes).TypeHandle);
      Borland.Delphi.Units.System.__na72c6c8fc57917a5275fac75(new Borland.Delphi._FinalizeHandler(Finalization));
      __Init_ControlOwnerUnit();
    }
    /// <summary>
    /// Same copy, free and write-back as in DelfControlUnit, here clearing
    /// TControlOwnerCommandQueue.FInstance.
    /// </summary>
    public static void Finalization()
    {
      object __tmp = TControlOwnerCommandQueue.FInstance;
      SysUtils.FreeAndNil(ref __tmp);
      TControlOwnerCommandQueue.FInstance = __tmp as TControlOwnerCommandQueue;
    }
    public static void __Init_ControlOwnerUnit()
    {
    }
  }
}
namespace DelfControlCommandParams.Units
{
  public sealed class DelfControlCommandParams
  {
    /// <summary>
    /// Only forces the listed dependencies' static constructors in order; the init method is empty.
    /// </summary>
    static DelfControlCommandParams()
    {
      RunClassConstructor(typeof(DelfControlCommandParams).TypeHandle);
      RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
      RunClassConstructor(typeof(Windows).TypeHandle);
      RunClassConstructor(typeof(Controls).TypeHandle);
      RunClassConstructor(typeof(MelneDex.Units.MelneDex).TypeHandle);
      RunClassConstructor(typeof(DelfTypesUnit.Units.DelfTypesUnit).TypeHandle);
      RunClassConstructor(typeof(FieldNotesTypes.Units.FieldNotesTypes).TypeHandle);
      RunClassConstructor(typeof(FieldNoteUnit.Units.FieldNoteUnit).TypeHandle);
      RunClassConstructor(typeof(ControlOwnerUnit.Units.ControlOwnerUnit).TypeHandle);
      RunClassConstructor(typeof(DelfViewBridgeUnit.Units.DelfViewBridgeUnit).TypeHandle);
      RunClassConstructor(typeof(CtlType.Units.CtlType).TypeHandle);
      RunClassConstructor(typeof(Contnrs).TypeHandle);
      RunClassConstructor(typeof(AppEvnts).TypeHandle);
      RunClassConstructor(typeof(DelfControlUnit.Units.DelfControlUnit).TypeHandle);
      RunClassConstructor(typeof(SysUtils).TypeHandle);
      __Init_DelfControlCommandParams();
    }
    public static void __Init_DelfControlCommandParams()
    {
    }
  }
}
namespace HSLUtils.Units
{
  public sealed class HSLUtils
  {
    /// <summary>
    /// Scale for the integer conversions: hue maps to 0..HSLRange-1 (0..239) and saturation and
    /// lightness to 0..HSLRange (0..240). The field is public and writable, so changing it changes
    /// the scale for every later call.
    /// </summary>
    public static int HSLRange;
    /// <summary>
    /// M1 and M2 are the low and high levels of the piecewise hue ramp; HSLtoRGB computes them once
    /// and shares them across the three channel calls.
    /// </summary>
    internal struct InnerHSLtoRGB_Struct
    {
      public double M1;
      public double M2;
    }
    static HSLUtils()
    {
      RunClassConstructor(typeof(HSLUtils).TypeHandle);
      HSLRange = 240;
      RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
      RunClassConstructor(typeof(Windows).TypeHandle);
      RunClassConstructor(typeof(Graphics).TypeHandle);
      __Init_HSLUtils();
    }
    /// <summary>
    /// Wraps each double step so that a NaN or infinite intermediate throws OverflowException at
    /// that step instead of moving on.
    /// </summary>
    private static double CheckFinite(double value)
    {
      if (double.IsNaN(value) || double.IsInfinity(value))
      {
        throw new System.OverflowException();
      }
      return value;
    }
    /// <summary>
    /// Hue is shifted by one only once, so an input such as -1.5 stays out of range. The channel
    /// then rises from M1 to M2 below 1/6, holds M2 up to 1/2, falls back to M1 up to 2/3, and
    /// stays at M1 above that. For example, M1=0, M2=1, Hue=0.1 gives 0.6 and then 153.
    /// </summary>
    internal static byte HSLtoRGB_Calc([In] ref InnerHSLtoRGB_Struct Is, double Hue)
    {
      if (Hue < 0f)
      {
        Hue = CheckFinite(Hue + 1.0);
      }
      else if (Hue > 1f)
      {
        Hue = CheckFinite(Hue - 1.0);
      }
      double result_out;
      if (CheckFinite(6.0 * Hue) < 1f)
      {
        result_out = CheckFinite(Is.M1 + (Is.M2 - Is.M1) * Hue * 6.0);
      }
      else if (CheckFinite(2.0 * Hue) < 1f)
      {
        result_out = Is.M2;
      }
      else if (CheckFinite(3.0 * Hue) < 2f)
      {
        result_out = CheckFinite(Is.M1 + (Is.M2 - Is.M1) * (0.6666666666666666 - Hue) * 6.0);
      }
      else
      {
        result_out = Is.M1;
      }
      return (byte)checked((long)System.Math.Round(255.0 * result_out));
    }
    /// <summary>
    /// H, S and L are 0..1. When S is 0 the colour is grey, with every channel equal to
    /// round(255*L). Otherwise R samples the ramp at H+1/3, G at H and B at H-1/3. For example,
    /// H=0, S=1, L=0.5 gives M2=1 and M1=0, so R=255, G=0 and B=0.
    /// </summary>
    public static TColor HSLtoRGB(double H, double S, double L)
    {
      TColor result;
      InnerHSLtoRGB_Struct Is = new InnerHSLtoRGB_Struct();
      byte R;
      byte G;
      byte B;
      if (S == 0.0f)
      {
        R = (byte)checked((long)System.Math.Round(255.0 * L));
        G = R;
        B = R;
      }
      else
      {
        if (L <= 0.5f)
        {
          Is.M2 = CheckFinite(L * (1.0 + S));
        }
        else
        {
          Is.M2 = CheckFinite(L + S - L * S);
        }
        Is.M1 = CheckFinite(2.0 * L - Is.M2);
        R = HSLtoRGB_Calc(ref Is, CheckFinite(H + 0.3333333333333333));
        G = HSLtoRGB_Calc(ref Is, H);
        B = HSLtoRGB_Calc(ref Is, CheckFinite(H - 0.3333333333333333));
      }
      // Windows.RGB packs the three bytes, and the packed value is used directly as the TColor.
      result = (TColor)(int)Windows.RGB(R, G, B);
      return result;
    }
    /// <summary>
    /// Hue is divided by HSLRange-1 but S and L by HSLRange. With H=0, S=240, L=120 this yields 0,
    /// 1 and 0.5, which is pure red. An HSLRange of 1 makes the hue division non-finite, and
    /// CheckFinite then throws.
    /// </summary>
    public static TColor HSLRangeToRGB(int H, int S, int L)
    {
      TColor result;
      result = HSLtoRGB(CheckFinite(H / (double)(HSLRange - 1)), CheckFinite(S / (double)HSLRange), CheckFinite(L / (double)HSLRange));
      return result;
    }
    /// <summary>
    /// On ties this returns b, which equals a, so the result is the same.
    /// </summary>
    internal static double Max(double a, double b)
    {
      double result;
      if (a > b)
      {
        result = a;
      }
      else
      {
        result = b;
      }
      return result;
    }
    internal static double Min(double a, double b)
    {
      double result;
      if (a < b)
      {
        result = a;
      }
      else
      {
        result = b;
      }
      return result;
    }
    /// <summary>
    /// Each channel is scaled to 0..1, and L is the midpoint of the largest and smallest channel.
    /// When all three channels are equal the colour is grey, and H and S are 0. Otherwise R is
    /// tested before G when choosing the hue sector, so it wins ties. A negative hue is wrapped by
    /// adding one: (255,0,51) gives -0.2/6, which becomes about 0.967.
    /// </summary>
    public static void RGBtoHSL(TColor RGB, ref double H, ref double S, ref double L)
    {
      double CMin;
      double CMax;
      double R = CheckFinite(Windows.GetRValue((uint)(int)RGB) / 255.0);
      double G = CheckFinite(Windows.GetGValue((uint)(int)RGB) / 255.0);
      double B = CheckFinite(Windows.GetBValue((uint)(int)RGB) / 255.0);
      CMax = Max(R, Max(G, B));
      CMin = Min(R, Min(G, B));
      L = CheckFinite((CMax + CMin) / 2.0);
      if (CMax == CMin)
      {
        H = 0.0;
        S = 0.0;
      }
      else
      {
        double D = CheckFinite(CMax - CMin);
        if (L < 0.5f)
        {
          S = CheckFinite(D / (CMax + CMin));
        }
        else
        {
          S = CheckFinite(D / (2.0 - CMax - CMin));
        }
        if (R == CMax)
        {
          H = CheckFinite((G - B) / D);
        }
        else if (G == CMax)
        {
          H = CheckFinite(2.0 + (B - R) / D);
        }
        else
        {
          H = CheckFinite(4.0 + (R - G) / D);
        }
        H = CheckFinite(H / 6.0);
        if (H < 0f)
        {
          H = CheckFinite(H + 1.0);
        }
      }
    }
    /// <summary>
    /// Scales the 0..1 results back with Math.Round. Red (255,0,0) gives H=0, S=240, L=120, the
    /// same values that HSLRangeToRGB turns back into red.
    /// </summary>
    public static void RGBtoHSLRange(TColor RGB, ref int H, ref int S, ref int L)
    {
      double h = default;
      double s = default;
      double l = default;
      RGBtoHSL(RGB, ref h, ref s, ref l);
      H = (int)checked((long)System.Math.Round(h * unchecked(HSLRange - 1)));
      S = (int)checked((long)System.Math.Round(s * HSLRange));
      L = (int)checked((long)System.Math.Round(l * HSLRange));
    }
    public static void __Init_HSLUtils()
    {
    }
  }
}
