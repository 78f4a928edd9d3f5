// Stand-in for the Delphi for .NET runtime's Types unit (Borland.Vcl.Units.Types; records TPoint, TRect, TSize,
// TSmallPoint in Borland.Vcl): rectangle and point arithmetic.
using System;

namespace Borland.Vcl
{
  [Serializable] public struct TPoint
  {
    public int X, Y;
    public TPoint(int x, int y) { X = x; Y = y; }
    public static implicit operator System.Drawing.Point(TPoint p) => new System.Drawing.Point(p.X, p.Y);
    public static implicit operator TPoint(System.Drawing.Point p) => new TPoint(p.X, p.Y);
  }
  [Serializable] public struct TSmallPoint { public short x, y; public short X { get { return x; } set { x = value; } } public short Y { get { return y; } set { y = value; } } }
  [Serializable] public struct TSize
  {
    public int cx, cy;
    public TSize(int cx, int cy) { this.cx = cx; this.cy = cy; }
  }
  [Serializable] public struct TRect
  {
    public int Left, Top, Right, Bottom;
    public TRect(int l, int t, int r, int b) { Left = l; Top = t; Right = r; Bottom = b; }
    public static TRect Create(int l, int t, int r, int b) => new TRect(l, t, r, b);
    public int Width => Right - Left;
    public int Height => Bottom - Top;
    public TPoint TopLeft { get => new TPoint(Left, Top); set { Left = value.X; Top = value.Y; } }
    public TPoint BottomRight { get => new TPoint(Right, Bottom); set { Right = value.X; Bottom = value.Y; } }
    public static implicit operator System.Drawing.Rectangle(TRect r) => System.Drawing.Rectangle.FromLTRB(r.Left, r.Top, r.Right, r.Bottom);
    public static implicit operator TRect(System.Drawing.Rectangle r) => new TRect(r.Left, r.Top, r.Right, r.Bottom);
  }
}

namespace Borland.Vcl.Units
{
  public static class Types
  {
    public static TPoint Point(int x, int y) => new TPoint(x, y);
    public static TSmallPoint SmallPoint(int x, int y) => new TSmallPoint { x = (short)x, y = (short)y };
    public static TSmallPoint SmallPoint(uint XY) => new TSmallPoint { x = (short)(XY & 0xFFFF), y = (short)(XY >> 16) };
    public static TRect Rect(int l, int t, int r, int b) => new TRect(l, t, r, b);
    public static TRect Bounds(int l, int t, int w, int h) => new TRect(l, t, l + w, t + h);
    public static bool PtInRect(TRect r, TPoint p) => p.X >= r.Left && p.X < r.Right && p.Y >= r.Top && p.Y < r.Bottom;
    public static bool OffsetRect(ref TRect r, int dx, int dy) { r.Left += dx; r.Right += dx; r.Top += dy; r.Bottom += dy; return true; }
    public static bool IsRectEmpty(TRect r) => r.Right <= r.Left || r.Bottom <= r.Top;
    /// <summary>The overlap of two rectangles; false (and an empty rectangle) when they do not overlap.</summary>
    public static bool IntersectRect(out TRect d, TRect a, TRect b)
    {
      d = new TRect(Math.Max(a.Left, b.Left), Math.Max(a.Top, b.Top), Math.Min(a.Right, b.Right), Math.Min(a.Bottom, b.Bottom));
      if (IsRectEmpty(d)) { d = new TRect(); return false; }
      return true;
    }
    public static bool UnionRect(out TRect d, TRect a, TRect b)
    {
      if (IsRectEmpty(a)) d = b; else if (IsRectEmpty(b)) d = a;
      else d = new TRect(Math.Min(a.Left, b.Left), Math.Min(a.Top, b.Top), Math.Max(a.Right, b.Right), Math.Max(a.Bottom, b.Bottom));
      return !IsRectEmpty(d);
    }
  }
}
