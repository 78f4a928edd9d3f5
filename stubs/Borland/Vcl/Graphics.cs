// Stand-in for VCL.NET's Graphics unit (Borland.Vcl.Graphics): TColor and the clXxx colours, TFont, TBrush,
// TPen, TCanvas, TGraphic, TBitmap, TIcon, TPicture. Plain holders: nothing is drawn but a canvas's text, which goes to
// the device context it holds (gdi32 TextOut: the Win32 stand-in's printer takes it); text is measured
// with a fixed character cell (TextWidth = 7 per character, TextHeight = 13). A metafile keeps the text drawn on
// its canvas, one line for each TextOut, and saves it as its records (UTF-8 lines).
using System;
using System.ComponentModel;
using System.IO;

namespace Borland.Vcl.Graphics { internal static class GraphicsUnitMarker { } }
namespace Borland.Delphi.Graphics { internal static class VclGraphicsUnitMarker { } }

namespace Borland.Vcl
{
  public enum TColor : int
  {
    clBlack = 0, Black = 0, clMaroon = 0x80, clGreen = 0x8000, clOlive = 0x8080, clNavy = 0x800000, clPurple = 0x800080, clTeal = 0x808000,
    clGray = 0x808080, clSilver = 0xC0C0C0, clRed = 0xFF, clLime = 0xFF00, clYellow = 0xFFFF, clBlue = 0xFF0000, clFuchsia = 0xFF00FF,
    clAqua = 0xFFFF00, clWhite = 0xFFFFFF, clLtGray = 0xC0C0C0, clDkGray = 0x808080, clMoneyGreen = 0xC0DCC0, clSkyBlue = 0xF0CAA6,
    clCream = 0xF0FBFF, clMedGray = 0xA4A0A0, clNone = 0x1FFFFFFF, clDefault = 0x20000000,
    clScrollBar = unchecked((int)0xFF000000), clBackground = unchecked((int)0xFF000001), clActiveCaption = unchecked((int)0xFF000002),
    clInactiveCaption = unchecked((int)0xFF000003), clMenu = unchecked((int)0xFF000004), clWindow = unchecked((int)0xFF000005),
    clWindowFrame = unchecked((int)0xFF000006), clMenuText = unchecked((int)0xFF000007), clWindowText = unchecked((int)0xFF000008),
    clCaptionText = unchecked((int)0xFF000009), clActiveBorder = unchecked((int)0xFF00000A), clInactiveBorder = unchecked((int)0xFF00000B),
    clAppWorkSpace = unchecked((int)0xFF00000C), clHighlight = unchecked((int)0xFF00000D), clHighlightText = unchecked((int)0xFF00000E),
    clBtnFace = unchecked((int)0xFF00000F), Btnface = unchecked((int)0xFF00000F), clBtnShadow = unchecked((int)0xFF000010),
    clGrayText = unchecked((int)0xFF000011), clBtnText = unchecked((int)0xFF000012), clInactiveCaptionText = unchecked((int)0xFF000013),
    clBtnHighlight = unchecked((int)0xFF000014), cl3DDkShadow = unchecked((int)0xFF000015), cl3DLight = unchecked((int)0xFF000016),
    clInfoText = unchecked((int)0xFF000017), Infotext = unchecked((int)0xFF000017), clInfoBk = unchecked((int)0xFF000018),
    Infobk = unchecked((int)0xFF000018), clHotLight = unchecked((int)0xFF00001A)
  }
  public enum TFontStyle { fsBold, fsItalic, fsUnderline, fsStrikeOut }
  [Flags] public enum TFontStyles { None = 0, fsBold = 1, fsItalic = 2, fsUnderline = 4, fsStrikeOut = 8 }
  public enum TFontPitch { fpDefault, fpVariable, fpFixed }
  public enum TBrushStyle { bsSolid, bsClear, bsHorizontal, bsVertical, bsFDiagonal, bsBDiagonal, bsCross, bsDiagCross }
  public enum TPenStyle { psSolid, psDash, psDot, psDashDot, psDashDotDot, psClear, psInsideFrame }
  public enum TPenMode { pmBlack, pmWhite, pmNop, pmNot, pmCopy, pmNotCopy, pmMergePenNot, pmMaskPenNot, pmMergeNotPen, pmMaskNotPen, pmMerge, pmNotMerge, pmMask, pmNotMask, pmXor, pmNotXor, pmXOR = pmXor }
  public enum TPixelFormat { pfDevice, pf1bit, pf4bit, pf8bit, pf15bit, pf16bit, pf24bit, pf32bit, pfCustom }
  public enum TTransparentMode { tmAuto, tmFixed }
  [Flags] public enum TTextFormat { None = 0, tfBottom = 1, tfCalcRect = 2, tfCenter = 4, tfEndEllipsis = 8, tfLeft = 16, tfRight = 32, tfSingleLine = 64, tfVerticalCenter = 128, tfWordBreak = 256 }

  /// <summary>Common base of the drawing tools: a change runs OnChange.</summary>
  public class TGraphicsObject : TPersistent
  {
    public TNotifyEvent OnChange { get; set; }
    protected void Changed() { if (OnChange != null) OnChange(this); }
    public IntPtr Handle = IntPtr.Zero;
  }

  public class TFont : TGraphicsObject
  {
    string FName = "Tahoma"; int FHeight = -11; TColor FColor = TColor.clWindowText; TFontStyles FStyle;
    public int PixelsPerInch = 96, Orientation, RefCount; public byte Charset = 1; public TFontPitch Pitch;
    public string Name { get { return FName; } set { FName = value; Changed(); } }
    public int Height { get { return FHeight; } set { FHeight = value; Changed(); } }
    public int Size { get { return -FHeight * 72 / PixelsPerInch; } set { Height = -value * PixelsPerInch / 72; } }
    public TColor Color { get { return FColor; } set { FColor = value; Changed(); } }
    public TFontStyles Style { get { return FStyle; } set { FStyle = value; Changed(); } }
    public override void Assign(MarshalByRefObject Source)
    {
      var f = Source as TFont;
      if (f == null) { base.Assign(Source); return; }
      FName = f.FName; FHeight = f.FHeight; FColor = f.FColor; FStyle = f.FStyle; Charset = f.Charset; Pitch = f.Pitch; Changed();
    }
  }

  public class TBrush : TGraphicsObject
  {
    TColor FColor = TColor.clWhite; TBrushStyle FStyle;
    public TColor Color { get { return FColor; } set { FColor = value; Changed(); } }
    public TBrushStyle Style { get { return FStyle; } set { FStyle = value; Changed(); } }
    public TBitmap Bitmap;
    public override void Assign(MarshalByRefObject Source) { var b = Source as TBrush; if (b != null) { FColor = b.FColor; FStyle = b.FStyle; Changed(); } }
  }

  public class TPen : TGraphicsObject
  {
    public TColor Color = TColor.clBlack; public int Width = 1; public TPenStyle Style; public TPenMode Mode = TPenMode.pmCopy;
    public override void Assign(MarshalByRefObject Source) { var p = Source as TPen; if (p != null) { Color = p.Color; Width = p.Width; Style = p.Style; Mode = p.Mode; } }
  }

  /// <summary>A canvas that keeps its tools and pen position; the drawing calls draw nothing.</summary>
  public enum TFillStyle { fsSurface, fsBorder }
  public class TCanvas : TPersistent
  {
    public void FloodFill(int X, int Y, TColor Color, TFillStyle FillStyle) { }
    public TFont Font = new TFont(); public TBrush Brush = new TBrush(); public TPen Pen = new TPen();
    public IntPtr Handle = IntPtr.Zero;
    public TPoint PenPos; public TCopyMode CopyMode;
    public TRect ClipRect = new TRect(0, 0, 32767, 32767);
    public TNotifyEvent OnChange { get; set; }
    public TNotifyEvent OnChanging { get; set; }
    public void MoveTo(int X, int Y) { PenPos = new TPoint(X, Y); }
    public void LineTo(int X, int Y) { PenPos = new TPoint(X, Y); }
    public void FillRect(TRect Rect) { }
    public void FrameRect(TRect Rect) { }
    public void DrawFocusRect(TRect Rect) { }
    public void Rectangle(int X1, int Y1, int X2, int Y2) { }
    public void Rectangle(TRect Rect) { }
    public void RoundRect(int X1, int Y1, int X2, int Y2, int X3, int Y3) { }
    public void Ellipse(int X1, int Y1, int X2, int Y2) { }
    public void Ellipse(TRect Rect) { }
    public void Arc(int X1, int Y1, int X2, int Y2, int X3, int Y3, int X4, int Y4) { }
    public void Polygon(TPoint[] Points) { }
    public void Polyline(TPoint[] Points) { }
    internal System.Text.StringBuilder Records; // a metafile canvas's records
    public void TextOut(int X, int Y, string Text)
    {
      Records?.Append(Text).Append('\n');
      if (Handle != IntPtr.Zero) try { GdiTextOut(Handle, X, Y, Text, (Text ?? "").Length); } catch (DllNotFoundException) { } // a device without a driver draws nothing
      PenPos = new TPoint(X + TextWidth(Text), Y);
    }
    /// <summary>The device context's own text output (gdi32: the Win32 stand-in's printer takes it; Borland.Delphi.dll.config maps it).</summary>
    [System.Runtime.InteropServices.DllImport("gdi32.dll", EntryPoint = "TextOut", CharSet = System.Runtime.InteropServices.CharSet.Ansi)]
    static extern bool GdiTextOut(IntPtr DC, int X, int Y, string Text, int Count);
    public void TextRect(TRect Rect, int X, int Y, string Text) { }
    public void TextRect(ref TRect Rect, ref string Text, TTextFormat TextFormat) { }
    public int TextWidth(string Text) { return (Text ?? "").Length * CharWidth(); }
    public int TextHeight(string Text) { return System.Math.Abs(Font.Height) + 2; }
    public TSize TextExtent(string Text) { return new TSize(TextWidth(Text), TextHeight(Text)); }
    int CharWidth() { return System.Math.Max(1, (System.Math.Abs(Font.Height) * 7 + 5) / 11); }
    public void Draw(int X, int Y, TGraphic Graphic) { }
    public void StretchDraw(TRect Rect, TGraphic Graphic) { }
    public void CopyRect(TRect Dest, TCanvas Canvas, TRect Source) { }
    public void BrushCopy(TRect Dest, TBitmap Bitmap, TRect Source, TColor Color) { }
    public TColor get_Pixels(int X, int Y) { return Brush.Color; }
    public void set_Pixels(int X, int Y, TColor Value) { }
    public void Refresh() { } public void Lock() { } public void Unlock() { }
  }
  public enum TCopyMode { cmSrcCopy }

  public class TGraphic : TPersistent
  {
    public virtual int Width { get; set; }
    public virtual int Height { get; set; }
    public bool Transparent, Modified;
    public virtual bool Empty { get { return Width == 0 || Height == 0; } }
    public TNotifyEvent OnChange { get; set; }
    public virtual void LoadFromStream(Stream Stream) { }
    public virtual void SaveToStream(Stream Stream) { }
    public virtual void LoadFromFile(string FileName) { using (var s = File.OpenRead(FileName)) LoadFromStream(s); }
    public virtual void SaveToFile(string FileName) { using (var s = File.Create(FileName)) SaveToStream(s); }
    public override void Assign(MarshalByRefObject Source) { var g = Source as TGraphic; if (g != null) { Width = g.Width; Height = g.Height; } }
  }

  /// <summary>A bitmap that keeps its size and canvas; the bytes it was loaded from are kept and saved back.</summary>
  public class TBitmap : TGraphic
  {
    byte[] FData = new byte[0]; TCanvas FCanvas;
    public TCanvas Canvas { get { return FCanvas ?? (FCanvas = new TCanvas()); } }
    public TColor TransparentColor = TColor.clDefault; public TTransparentMode TransparentMode; public bool Monochrome;
    public TPixelFormat PixelFormat = TPixelFormat.pfDevice;
    public IntPtr Handle = IntPtr.Zero;
    public void SetSize(int AWidth, int AHeight) { Width = AWidth; Height = AHeight; }
    public override void LoadFromStream(Stream Stream) { var m = new MemoryStream(); Stream.CopyTo(m); FData = m.ToArray(); ReadSize(); }
    public override void SaveToStream(Stream Stream) { Stream.Write(FData, 0, FData.Length); }
    void ReadSize() { if (FData.Length >= 26 && FData[0] == 'B' && FData[1] == 'M') { Width = BitConverter.ToInt32(FData, 18); Height = System.Math.Abs(BitConverter.ToInt32(FData, 22)); } }
    public void LoadFromResourceName(IntPtr Instance, string ResName) { }
    public void LoadFromResourceName(string ResName, string BaseName, System.Reflection.Assembly Assembly, System.Globalization.CultureInfo Culture) { }
    public void LoadFromBitmap(System.Drawing.Bitmap Bitmap) { Width = Bitmap.Width; Height = Bitmap.Height; }
    public TColor GetPixel(int X, int Y) { return Canvas.get_Pixels(X, Y); }
    public void MakeTransparent(TColor Color) { Transparent = true; TransparentColor = Color; }
    public void Dormant() { } public void FreeImage() { }
    public override void Assign(MarshalByRefObject Source) { base.Assign(Source); var b = Source as TBitmap; if (b != null) FData = (byte[])b.FData.Clone(); }
  }

  public class TIcon : TGraphic
  {
    public IntPtr Handle = IntPtr.Zero;
    public int Size;
    public IntPtr ReleaseHandle() { return IntPtr.Zero; }
  }

  /// <summary>Canvas drawing into a metafile (used by the report engine to measure text).</summary>
  public class TMetafileCanvas : TCanvas { public TMetafileCanvas(TMetafile AMetafile, IntPtr ReferenceDevice, string CreatedBy = "", string Description = "", IntPtr Reserved = default(IntPtr)) { Records = AMetafile.Records; } }
  /// <summary>The colour constants as the TColors class names them.</summary>
  public static class TColors { public const TColor clGray = TColor.clGray, clYellow = TColor.clYellow, clPurple = TColor.clPurple, clBlack = TColor.clBlack, clWindow = TColor.clWindow; }
  public class TMetafile : TGraphic
  {
    public bool Enhanced = true; public int Inch = 96, MMWidth, MMHeight;
    public IntPtr Handle = IntPtr.Zero;
    public void SetSize(int AWidth, int AHeight) { Width = AWidth; Height = AHeight; }
    internal readonly System.Text.StringBuilder Records = new System.Text.StringBuilder();
    public override void SaveToStream(Stream Stream) { var b = System.Text.Encoding.UTF8.GetBytes(Records.ToString()); Stream.Write(b, 0, b.Length); }
  }

  public class TPicture : TPersistent
  {
    TGraphic FGraphic;
    public TNotifyEvent OnChange { get; set; }
    public TGraphic Graphic { get { return FGraphic; } set { FGraphic = value; if (OnChange != null) OnChange(this); } }
    public TBitmap Bitmap { get { var b = FGraphic as TBitmap; if (b == null) Graphic = b = new TBitmap(); return b; } set { Bitmap.Assign(value); } }
    public TIcon Icon { get { var i = FGraphic as TIcon; if (i == null) Graphic = i = new TIcon(); return i; } set { Icon.Assign(value); } }
    public int Width { get { return FGraphic == null ? 0 : FGraphic.Width; } }
    public int Height { get { return FGraphic == null ? 0 : FGraphic.Height; } }
    public void LoadFromFile(string FileName) { var g = new TBitmap(); g.LoadFromFile(FileName); Graphic = g; }
    public void SaveToFile(string FileName) { if (FGraphic != null) FGraphic.SaveToFile(FileName); }
    public override void Assign(MarshalByRefObject Source)
    {
      var p = Source as TPicture; var g = p != null ? p.Graphic : Source as TGraphic;
      if (g == null) { Graphic = null; return; }
      var n = (TGraphic)Activator.CreateInstance(g.GetType()); n.Assign(g); Graphic = n;
    }
  }
}

namespace Borland.Vcl.Units
{
  /// <summary>The Graphics unit's colour constants and routines.</summary>
  public static class Graphics
  {
    public const TColor clBlack = TColor.clBlack, clWhite = TColor.clWhite, clRed = TColor.clRed, clBlue = TColor.clBlue, clGreen = TColor.clGreen,
      clYellow = TColor.clYellow, clGray = TColor.clGray, clSilver = TColor.clSilver, clNone = TColor.clNone, clBtnFace = TColor.clBtnFace,
      clWindow = TColor.clWindow, clWindowText = TColor.clWindowText, clGrayText = TColor.clGrayText, clInfoText = TColor.clInfoText,
      clInfoBk = TColor.clInfoBk, clBtnShadow = TColor.clBtnShadow, clBtnHighlight = TColor.clBtnHighlight, clHighlight = TColor.clHighlight,
      clHighlightText = TColor.clHighlightText, clNavy = TColor.clNavy, clMaroon = TColor.clMaroon, clLtGray = TColor.clLtGray, clDkGray = TColor.clDkGray,
      clDefault = TColor.clDefault, clAqua = TColor.clAqua, clLime = TColor.clLime, clPurple = TColor.clPurple, clTeal = TColor.clTeal, clOlive = TColor.clOlive,
      clFuchsia = TColor.clFuchsia, clCream = TColor.clCream, clMoneyGreen = TColor.clMoneyGreen, clSkyBlue = TColor.clSkyBlue;
    public const TCursor crHourGlass = TCursor.crHourGlass, crDefault = TCursor.crDefault;
    public static void __NamespaceInitializer__() { }
    public static readonly TFont DefFontData = new TFont();
    static readonly int[] SysColors = { 0xC8D0D4, 0x984E00, 0x6A240A, 0x808080, 0xFFFFFF, 0xFFFFFF, 0, 0, 0, 0xFFFFFF, 0xC8D0D4, 0xC8D0D4, 0x808080, 0x6A240A, 0xFFFFFF, 0xC8D0D4, 0x808080, 0x808080, 0, 0xC8D0D4, 0xFFFFFF, 0x404040, 0xC8D0D4, 0, 0xE1FFFF, 0, 0x800000 };
    /// <summary>The RGB value of a colour; system colours take the classic Windows scheme.</summary>
    public static int ColorToRGB(TColor Color)
    {
      int c = (int)Color;
      if (c < 0) { int i = c & 0xFF; return i < SysColors.Length ? SysColors[i] : 0; }
      return c;
    }
    public static string ColorToString(TColor Color) { var n = Enum.GetName(typeof(TColor), Color); return n != null && n.StartsWith("cl") ? n : "$" + ((int)Color).ToString("X8"); }
    public static TColor StringToColor(string S) { TColor c; if (Enum.TryParse(S, true, out c)) return c; return (TColor)Convert.ToInt32(S.TrimStart('$'), 16); }
  }
}
