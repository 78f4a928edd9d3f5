/*
 * Helpers for the printable report controls. They convert row spacing and tab positions into
 * screen pixels using the screen's pixels per inch, and place captions inside a control's frame.
 * They also format spacing and addresses as text and register the twelve printable control classes
 * on the "Forest" palette page. GetRowHeightInScreenDpi calls GetScaleFactor only for fixed
 * spacings.
 */
using System;
using Borland.Delphi;
using Borland.Vcl;
using Borland.Vcl.Units;
using ReportTypesUnit;
using VelriVo;
using PersistantNorteRen;

namespace ForestPrnblUnit.Units
{
public sealed class ForestPrnblUnit
{
  /// <summary>
  /// GetRowHeightInScreenDpi uses this as a floor, so no computed row height is below 10 pixels.
  /// </summary>
  public const byte cRowMinHeight = 10;

  /// <summary>
  /// Returns the trailing digits, scanning back from the end: "Label12" gives "12", while "Label"
  /// and null both give an empty string.
  /// </summary>
  internal static string ExtractCtrlNumber(string Name)
  {
    int i = (Name == null) ? 0 : Name.Length;
    while ((i > 0) && (('0' <= Name[i-1]) && (Name[i-1] <= '9')))
                 i = (i - 1);
    return (Name == null) ? "" : Name.Substring(i);
  }

  internal static int MaxInt(int I1, int I2)
  {
    int Result;
    if (I1 < I2) 
      Result = I2;
    else Result = I1;
    return Result;
  }

  public static string ConvertAddressToString(TPersistantCyveviaAddress Address)
  {
    string Result = "";
    if (Address != null) {
      if (Address.Address != null) 
      Result = Address.Address.GetAsDebugString();
    }
    return Result;
  }

  internal static string RowSpacingToStr(TRowSpacing RowSpacing, int SpacePt)
  {
    string Result;
    // Each fixed spacing's ordinal n prints as 1 + n/2, so ordinals 0, 1 and 2 print as 1, 1.5 and
    // 2.
    if (RowSpacing != TRowSpacing.rsUserDefinedPoints) 
      Result = @"RowSpacing = " + SysUtils.FloatToStr((double) (1 + (byte) (RowSpacing) / (double) 2));
    else Result = @"SpacePt = " + SysUtils.IntToStr(SpacePt) + @"pt";
    return Result;
  }

  internal static double GetScaleFactor(ref TRowHeightScaleFactor ScaleFactor)
  {
    double Result;
    switch (ScaleFactor.RowSpacing) {
      case TRowSpacing.rs1 : 
        Result = 1;
        break;
      case TRowSpacing.rs15 : 
        Result = 1.5;
        break;
      case TRowSpacing.rs2 : 
        Result = 2;
        break;
      default : 
        // User-defined spacing has no factor, so callers must branch on it first, as
        // GetRowHeightInScreenDpi does.
        throw new System.Exception("RowSpaceing error");
    }
    return Result;
  }

  internal static int GetRowHeightInScreenDpi(TRowSpacing RowSpacing, int SpacePt, int MaxExtAscent, int MaxDescent, int MaxTopFrameHeight, int MaxBottomFrameHeight)
  {
    int Result;
    TRowHeightScaleFactor fScaleFactor = new TRowHeightScaleFactor();
    fScaleFactor.RowSpacing = RowSpacing;
    // Fixed spacing scales the font height and adds both frames: factor 1.5, ascent 12, descent 4
    // and frames of 1 and 1 give 1.5*16+2 = 26.
    if (fScaleFactor.RowSpacing != TRowSpacing.rsUserDefinedPoints) 
      Result = (int) System.Math.Round(GetScaleFactor(ref fScaleFactor) * (MaxExtAscent + MaxDescent) + MaxTopFrameHeight + MaxBottomFrameHeight);
    else Result = (int) System.Math.Round(SpacePt / (double) 72 * Forms.Screen.PixelsPerInch);
    Result = System.Math.Max(cRowMinHeight,Result);
    return Result;
  }

  public static int GetLeftValue(double Position, TTabAlignment TabAlign, TCyveviaFrame Frame, double MaxWidth)
  {
    int Result;
    switch (TabAlign) {
      case TTabAlignment.tabLeft : 
        // Position is in millimetres (25.4 per inch). The left frame is subtracted so the text,
        // not the frame, starts at Position: 25.4 mm at 96 pixels per inch with a 2-pixel frame
        // gives 94.
        Result = (int) (System.Math.Round(Position / (double) 25.4 * Forms.Screen.PixelsPerInch) - Frame.LeftWidth());
        break;
      case TTabAlignment.tabRight : 
        // Position becomes the right edge: the left edge is Position minus MaxWidth, also in
        // millimetres, shifted by the right frame width.
        Result = (int) System.Math.Round((Position - MaxWidth) / (double) 25.4 * Forms.Screen.PixelsPerInch + Frame.RightWidth());
        break;
      case TTabAlignment.tabCenter : 
        Result = (int) System.Math.Round((Position) / (double) 25.4 * Forms.Screen.PixelsPerInch - (MaxWidth / 25.4 * Forms.Screen.PixelsPerInch - Frame.LeftWidth() - Frame.RightWidth()) / 2 - Frame.LeftWidth());
        break;
      default : 
        throw new System.Exception("Invalid parameter");
    }
    return Result;
  }

  public static int GetTextLeftValue(int ControlWidth, TTabAlignment TabAlign, TCyveviaFrame Frame, string Caption, TCanvas Canvas)
  {
    int Result;
    switch (TabAlign) {
      case TTabAlignment.tabLeft : 
        Result = Frame.LeftWidth();
        break;
      case TTabAlignment.tabRight : 
        Result = (ControlWidth - Frame.RightWidth() - Canvas.TextWidth(Caption));
        break;
      case TTabAlignment.tabCenter : 
        // Integer division centres the text between the frames: width 100, text 40 and frames of 2
        // and 2 give (100-40-4)/2+2 = 30.
        Result = ((ControlWidth - Canvas.TextWidth(Caption) - Frame.LeftWidth() - Frame.RightWidth()) / 2 + Frame.LeftWidth());
        break;
      default : 
        throw new System.Exception("Invalid parameter");
    }
    return Result;
  }

public static void Register()
  {
    TClass o11 = TForeText.MetaTForeText.Instance;
    TClass o12 = TForeTextField.MetaTForeTextField.Instance;
    TClass o13 = TForeNumberField.MetaTForeNumberField.Instance;
    TClass o14 = TForeBoolField.MetaTForeBoolField.Instance;
    TClass o15 = TForePageNo.MetaTForePageNo.Instance;
    TClass o16 = TForeDate.MetaTForeDate.Instance;
    TClass o17 = TForeTime.MetaTForeTime.Instance;
    TClass o18 = TForeParam.MetaTForeParam.Instance;
    TClass o19 = TForeRow.MetaTForeRow.Instance;
    TClass o20 = TForePageBreak.MetaTForePageBreak.Instance;
    TClass o21 = TForeMemoField.MetaTForeMemoField.Instance;
    TClass o22 = TForeExpr.MetaTForeExpr.Instance;
    Classes.RegisterComponents("Forest", new TClass[] { o11, o12, o13, o14, o15, o16, o17, o18, o19, o20, o21, o22 });
  }
}
}
