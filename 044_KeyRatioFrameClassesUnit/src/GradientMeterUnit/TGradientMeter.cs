/*
 * Draws a meter for a value from 0 to 100. It shows a black frame, a white margin, and a
 * green-to-yellow-to-red gradient, plus a marker line and two triangles at the value's position.
 * Writes to the three properties go through setters that store the field and call Invalidate only
 * when the value changes, and the control then repaints through Paint. Paint and GetPicture both
 * call DrawOnCanvas: Paint passes the screen's pixels per inch and the client rect, and GetPicture
 * passes a requested resolution and a bitmap sized to match, so border and marker widths scale
 * with the target. A value of -1 is an error state in which DrawOnCanvas draws nothing.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using CYVEVIAUiUtilsUnit;


using Borland.Delphi;
using Borland.Vcl;
using Borland.Vcl.Units;

namespace GradientMeterUnit {
  [TUnitNameAttribute("GradientMeterUnit")]
  public partial class TGradientMeter: TGraphicControl {
    /// <summary>
    /// Starts at 50 (mid-scale), horizontal layout and a black marker. These fields are written
    /// directly, so no range check or Invalidate runs during construction.
    /// </summary>
    public TGradientMeter(System.ComponentModel.Component AOwner)
      : base(AOwner) {
      FValue = 50;
      FGradientFillDirection = TGradientFillDirection.gfdHorizontal;
      FValueColor = TColor.clBlack;
    }

    /// <summary>
    /// Reads return FValue. Writes go through SetValue, which rejects anything outside -1..100 and
    /// repaints only on a change.
    /// </summary>
    [Browsable(true)]
    public int Value {
      get {
        return FValue;
      }
      [param: System.Runtime.InteropServices.In]
      set {
        SetValue(value);
      }
    }

    /// <summary>
    /// Writes go through SetGradientFillDirection. The stored direction picks the branch in
    /// DrawOnCanvas that lays out the gradient halves and the marker.
    /// </summary>
    [Browsable(true)]
    public TGradientFillDirection GradientFillDirection {
      get {
        return FGradientFillDirection;
      }
      [param: System.Runtime.InteropServices.In]
      set {
        SetGradientFillDirection(value);
      }
    }

    /// <summary>
    /// Colour of the marker line and triangles. A write repaints only if the colour differs.
    /// </summary>
    [Browsable(true)]
    public TColor ValueColor {
      get {
        return FValueColor;
      }
      [param: System.Runtime.InteropServices.In]
      set {
        SetValueColor(value);
      }
    }

    /// <summary>
    /// Puts the meter into the state that DrawOnCanvas skips. Unlike SetValue, this invalidates
    /// even when the value is already -1.
    /// </summary>
    public void SetErrorValue() {
      FValue = -1;

      this.Invalidate();
    }

    /// <summary>
    /// Renders the meter into a 24-bit bitmap sized for PictureResolution dots per inch and returns
    /// it wrapped in a new TPicture.
    /// </summary>
    public Borland.Vcl.TPicture GetPicture(int PictureResolution) {
      Borland.Vcl.TPicture Result;
      Borland.Vcl.TBitmap B;
      B = new Borland.Vcl.TBitmap();
      B.PixelFormat = Borland.Vcl.TPixelFormat.pf24bit;
      // Scales the control's pixel size by PictureResolution over the screen's pixels per inch.
      // For example, a 200-pixel-wide meter at 300 dpi on a 96 ppi screen gives round(60000 / 96)
      // = 625 pixels.
      B.Width = System.Convert.ToInt32(((long)(System.Math.Round(System.Convert.ToDouble(unchecked(this.Width * PictureResolution)) / System.Convert.ToDouble(Borland.Vcl.Units.Forms.Screen.PixelsPerInch)))));
      B.Height = System.Convert.ToInt32(((long)(System.Math.Round(System.Convert.ToDouble(unchecked(this.Height * PictureResolution)) / System.Convert.ToDouble(Borland.Vcl.Units.Forms.Screen.PixelsPerInch)))));
      // Stamps the bitmap with the same resolution that its pixel size was computed for.
      TBMPUtils.SetBmpDPI(TBMPUtils.ClassRef.Instance, B, PictureResolution);
      Borland.Vcl.TPicture P;
      P = new Borland.Vcl.TPicture();
      // The picture's existing graphic is freed before B takes its place.
      P.Graphic.Free();
      P.Graphic = B;
      // Passing PictureResolution as the DPI makes border, inset and marker widths scale by the
      // same factor as the bitmap size. The rect ends one pixel short of the bitmap's width and
      // height.
      this.DrawOnCanvas(P.Bitmap.Canvas, PictureResolution, Borland.Vcl.Units.Types.Rect(0, 0, B.Width - 1, B.Height - 1));
      B.Free();
      Result = P;
      return Result;
    }

    /// <summary>
    /// Accepts -1 (the error state) through 100 and throws for anything else. An equal value
    /// returns without repainting.
    /// </summary>
    internal void SetValue([System.Runtime.InteropServices.In] int Value) {
      if (Value < -1 || Value > 100) {
        throw new System.Exception("TGradientMeter.Value got wrong value");
      }

      if (FValue != Value) {
        FValue = Value;

        this.Invalidate();
      }
    }

    /// <summary>
    /// Like the other setters, stores the value and invalidates only on a change, so repeated
    /// writes of the same value cause no repaint.
    /// </summary>
    internal void SetGradientFillDirection([System.Runtime.InteropServices.In] TGradientFillDirection Value) {
      if (FGradientFillDirection != Value) {
        FGradientFillDirection = Value;

        this.Invalidate();
      }
    }

    internal void SetValueColor([System.Runtime.InteropServices.In] TColor Value) {
      if (FValueColor != Value) {
        FValueColor = Value;

        this.Invalidate();
      }
    }

    internal int FValue;
    internal TGradientFillDirection FGradientFillDirection;
    internal TColor FValueColor;

    /// <summary>
    /// Draws at the screen's own pixels per inch, so the scale factor DPI / PixelsPerInch used in
    /// DrawOnCanvas is 1 here.
    /// </summary>
    protected internal override void Paint() {
      base.Paint();
      Borland.Vcl.TRect R;
      R = this.ClientRect;
      this.DrawOnCanvas(this.Canvas, Borland.Vcl.Units.Forms.Screen.PixelsPerInch, R);
    }

    /// <summary>
    /// Draws nothing when Value is -1. Otherwise it fills R black, insets a white area by BPW, then
    /// paints two gradient halves inset by BW and draws the marker over them.
    /// </summary>
    protected internal void DrawOnCanvas(Borland.Vcl.TCanvas C, int DPI, Borland.Vcl.TRect R) {
      if (this.Value > -1) {
        int BW;
        int BPW;
        // BPW is the frame and marker pen width, at least 1. BW is the gradient inset: three
        // scaled pixels plus BPW. On a 96 ppi screen BPW = 1 and BW = 4; at DPI 300 on that
        // screen, BPW = round(3.125) = 3 and BW = round(9.375) + 3 = 12.
        BPW = Borland.Vcl.Units.Math.Max(1, System.Convert.ToInt32(((long)(System.Math.Round(System.Convert.ToDouble(DPI) / Borland.Vcl.Units.Forms.Screen.PixelsPerInch)))));
        BW = System.Convert.ToInt32(((long)(System.Math.Round(System.Convert.ToDouble(unchecked(3 * DPI)) / Borland.Vcl.Units.Forms.Screen.PixelsPerInch)))) + BPW;
        C.Brush.Color = TColor.clBlack;
        C.FillRect(R);
        C.Brush.Color = TColor.clWhite;
        C.FillRect(Borland.Vcl.Units.Types.Rect(R.Left + BPW, R.Top + BPW, R.Right - BPW, R.Bottom - BPW));
        C.Brush.Color = TColor.clBlack;
        C.Pen.Width = 1;
        switch (FGradientFillDirection) {
          case TGradientFillDirection.gfdHorizontal:
            {
              Borland.Vcl.TRect RR;
              int X;
              int W;
              // The left half runs green to yellow up to the horizontal midpoint. The right half
              // starts there and runs yellow to red, so the two meet in yellow.
              RR = Borland.Vcl.Units.Types.Rect(R.Left + BW, R.Top + BW, (R.Left + R.Right) / 2, R.Bottom - BW);
              GradHorizontal(ClassRef.Instance, C, RR, TColor.clGreen, TColor.clYellow);
              RR = Borland.Vcl.Units.Types.Rect((R.Left + R.Right) / 2, R.Top + BW, R.Right - BW, R.Bottom - BW);
              GradHorizontal(ClassRef.Instance, C, RR, TColor.clYellow, TColor.clRed);
              W = (R.Right - R.Left) + 1;
              // Maps 0..100 onto the gradient's width using integer division. With R from 0 to 100
              // and BW = 4, W is 101, and a value of 50 gives 93 * 50 / 100 = 46, plus 4, so X =
              // 50.
              X = R.Left + (((W - 2 * BW)) * FValue) / 100 + BW;
              C.Pen.Color = FValueColor;
              C.Pen.Width = BPW;
              C.MoveTo(X, BW);
              C.LineTo(X, R.Bottom - BW);
              // Triangles 2 * BW wide point inward from the top and bottom edges to mark X on the
              // frame.
              C.Polygon(new Borland.Vcl.TPoint[] {Borland.Vcl.Units.Types.Point(X, R.Top + BW),Borland.Vcl.Units.Types.Point(X - BW, R.Top),Borland.Vcl.Units.Types.Point(X + BW, R.Top),Borland.Vcl.Units.Types.Point(X, R.Top + BW)});
              C.Polygon(new Borland.Vcl.TPoint[] {Borland.Vcl.Units.Types.Point(X, (R.Bottom - BW) - 1),Borland.Vcl.Units.Types.Point(X - BW, R.Bottom - 1),Borland.Vcl.Units.Types.Point(X + BW, R.Bottom - 1),Borland.Vcl.Units.Types.Point(X, (R.Bottom - BW) - 1)});
              break;
            }
          case TGradientFillDirection.gfdVertical:
            {
              Borland.Vcl.TRect RR;
              int Y;
              int H;
              // Same layout turned a quarter: green at the top, yellow at the vertical midpoint,
              // red at the bottom, and Y grows downward with the value.
              RR = Borland.Vcl.Units.Types.Rect(R.Left + BW, R.Top + BW, R.Right - BW, (R.Top + R.Bottom) / 2);
              GradVertical(ClassRef.Instance, C, RR, TColor.clGreen, TColor.clYellow);
              RR = Borland.Vcl.Units.Types.Rect(R.Left + BW, (R.Top + R.Bottom) / 2, R.Right - BW, R.Bottom - BW);
              GradVertical(ClassRef.Instance, C, RR, TColor.clYellow, TColor.clRed);
              H = (R.Bottom - R.Top) + 1;
              Y = R.Top + (((H - 2 * BW)) * FValue) / 100 + BW;
              C.Pen.Color = FValueColor;
              C.Pen.Width = BPW;
              C.MoveTo(BW, Y);
              C.LineTo(R.Right - BW, Y);
              // Triangles point inward from the left and right edges at Y.
              C.Polygon(new Borland.Vcl.TPoint[] {Borland.Vcl.Units.Types.Point(R.Left + BW, Y),Borland.Vcl.Units.Types.Point(R.Left, Y + BW),Borland.Vcl.Units.Types.Point(R.Left, Y - BW),Borland.Vcl.Units.Types.Point(R.Left + BW, Y)});
              C.Polygon(new Borland.Vcl.TPoint[] {Borland.Vcl.Units.Types.Point((R.Right - BW) - 1, Y),Borland.Vcl.Units.Types.Point(R.Right - 1, Y + BW),Borland.Vcl.Units.Types.Point(R.Right - 1, Y - BW),Borland.Vcl.Units.Types.Point((R.Right - BW) - 1, Y)});
              break;
            }
        }
      }
    }

    /// <summary>
    /// Fills Rect column by column with vertical lines whose colour moves from FromColor toward
    /// ToColor by a fixed step per channel. Each step is the channel difference divided by the
    /// rect's width. For a width of 10 and a red channel from 0 to 255, DR = 25.5, so column 3 gets
    /// 0 + ceil(76.5) = 77.
    /// </summary>
    [TMethodAttribute(4)]
    public static void GradHorizontal(TGradientMeter.ClassRef Self, Borland.Vcl.TCanvas Canvas, Borland.Vcl.TRect Rect, Borland.Vcl.TColor FromColor, Borland.Vcl.TColor ToColor) {
      int I;
      byte RR;
      byte GR;
      byte Red = Borland.Vcl.Units.Windows.GetRValue(((uint)(FromColor)));
      byte Green = Borland.Vcl.Units.Windows.GetGValue(((uint)(FromColor)));
      byte Blue = Borland.Vcl.Units.Windows.GetBValue(((uint)(FromColor)));
      byte BR = Borland.Vcl.Units.Windows.GetRValue(((uint)(ToColor)));
      byte BG = Borland.Vcl.Units.Windows.GetGValue(((uint)(ToColor)));
      byte BB = Borland.Vcl.Units.Windows.GetBValue(((uint)(ToColor)));
      double DR, DG, DB;
      DR = ((System.Convert.ToDouble(BR)) - (Red)) / ((Rect.Right - Rect.Left));
      DG = ((System.Convert.ToDouble(BG)) - (Green)) / ((Rect.Right - Rect.Left));
      DB = ((System.Convert.ToDouble(BB)) - (Blue)) / ((Rect.Right - Rect.Left));
      I = 0;
      int FirstX;
      int EndX;
      int X;
      FirstX = Rect.Left;
      EndX = Rect.Right - 1;
      X = FirstX;
      // Columns run from Rect.Left to Rect.Right - 1. A zero or negative width fails this test, so
      // nothing is drawn and the steps divided by that width go unused.
      if (EndX >= X) {
        EndX = EndX + 1;
        do {
          RR = (byte)(Red + Borland.Vcl.Units.Math.Ceil(DR * I));
          GR = (byte)(Green + Borland.Vcl.Units.Math.Ceil(DG * I));
          byte BBR = (byte)(Blue + Borland.Vcl.Units.Math.Ceil(DB * I));
          Canvas.Pen.Color = ((Borland.Vcl.TColor)(int)(Borland.Vcl.Units.Windows.RGB(RR, GR, BBR)));
          Canvas.MoveTo(X, Rect.Top);
          Canvas.LineTo(X, Rect.Bottom);
          I = I + 1;
          X = X + 1;
        } while (X != EndX);
      }
    }

    /// <summary>
    /// Row-by-row counterpart of GradHorizontal: each row is a horizontal line, and the steps are
    /// divided by the rect's height.
    /// </summary>
    [TMethodAttribute(4)]
    public static void GradVertical(TGradientMeter.ClassRef Self, Borland.Vcl.TCanvas Canvas, Borland.Vcl.TRect Rect, Borland.Vcl.TColor FromColor, Borland.Vcl.TColor ToColor) {
      int I;
      byte RR;
      byte GR;
      byte Red = Borland.Vcl.Units.Windows.GetRValue(((uint)(FromColor)));
      byte Green = Borland.Vcl.Units.Windows.GetGValue(((uint)(FromColor)));
      byte Blue = Borland.Vcl.Units.Windows.GetBValue(((uint)(FromColor)));
      byte BR = Borland.Vcl.Units.Windows.GetRValue(((uint)(ToColor)));
      byte BG = Borland.Vcl.Units.Windows.GetGValue(((uint)(ToColor)));
      byte BB = Borland.Vcl.Units.Windows.GetBValue(((uint)(ToColor)));
      double DR, DG, DB;
      DR = ((System.Convert.ToDouble(BR)) - (Red)) / ((Rect.Bottom - Rect.Top));
      DG = ((System.Convert.ToDouble(BG)) - (Green)) / ((Rect.Bottom - Rect.Top));
      DB = ((System.Convert.ToDouble(BB)) - (Blue)) / ((Rect.Bottom - Rect.Top));
      I = 0;
      int FirstY;
      int EndY;
      int Y;
      FirstY = Rect.Top;
      EndY = Rect.Bottom - 1;
      Y = FirstY;
      // A zero or negative height skips the loop, as in GradHorizontal.
      if (EndY >= Y) {
        EndY = EndY + 1;
        do {
          RR = (byte)(Red + Borland.Vcl.Units.Math.Ceil(DR * I));
          GR = (byte)(Green + Borland.Vcl.Units.Math.Ceil(DG * I));
          byte BBR = (byte)(Blue + Borland.Vcl.Units.Math.Ceil(DB * I));
          Canvas.Pen.Color = ((Borland.Vcl.TColor)(int)(Borland.Vcl.Units.Windows.RGB(RR, GR, BBR)));
          Canvas.MoveTo(Rect.Left, Y);
          Canvas.LineTo(Rect.Right, Y);
          I = I + 1;
          Y = Y + 1;
        } while (Y != EndY);
      }
    }

    /// <summary>
    /// Runs the class constructor of GradientMeterUnit.Units.GradientMeterUnit before this class is
    /// first used, so unit-level setup has already run.
    /// </summary>
    static TGradientMeter() {
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(GradientMeterUnit.Units.GradientMeterUnit).TypeHandle);
    }
  }
}
