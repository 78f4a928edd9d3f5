/*
 * Draws small glyphs, namely check boxes, circles with a sign and up or down expander arrows, onto
 * a new TBitmap of the requested size. Draw places its vertices in typographic points converted to
 * screen pixels by PtInDpi. The other methods derive pen widths and vertices from Size using
 * integer fractions. Each method creates the bitmap and returns it, and the caller owns and must
 * free it.
 */
namespace DrawVectorImageUnit
{
	using System;
	using Borland.Vcl;
	using Forms = Borland.Vcl.Units.Forms;
	using Types = Borland.Vcl.Units.Types;
	using VclMath = Borland.Vcl.Units.Math;

	public partial class TVectorImage
	{
		/// <summary>
		/// Converts points (1/72 inch) to pixels at the screen DPI. At 96 DPI, 1 pt is 1.33 and
		/// rounds to 1, while 1.5 pt is 2.
		/// </summary>
		internal static int PtInDpi(object self, double PT)
		{
			return (int)System.Math.Round(Forms.Screen.PixelsPerInch / 72d * PT);
		}

		/// <summary>
		/// The check mark vertices are fixed in points rather than scaled by Width or Height, so
		/// the mark keeps its physical size at any bitmap size. Image types not handled by the
		/// switch return a blank bitmap.
		/// </summary>
		internal static TBitmap Draw(object self, TImageType ImageType, int Width, int Height)
		{
			TPoint[] points = new TPoint[3];
			TBitmap bitmap = new TBitmap();
			bitmap.Width = Width;
			bitmap.Height = Height;
			switch (ImageType)
			{
				case TImageType.UnCheckedCheckBox:
					bitmap.Canvas.Pen.Width = PtInDpi(self, 1d);
					bitmap.Canvas.Rectangle(1, 1, Width, Height);
					break;
				case TImageType.CheckedCheckBox:
					bitmap.Canvas.Pen.Width = PtInDpi(self, 1d);
					bitmap.Canvas.Rectangle(1, 1, Width, Height);
					bitmap.Canvas.Pen.Width = PtInDpi(self, 1.5);
					points[0] = Types.Point(PtInDpi(self, 2.5), PtInDpi(self, 5d));
					points[1] = Types.Point(PtInDpi(self, 4.5), PtInDpi(self, 8d));
					points[2] = Types.Point(PtInDpi(self, 7.5), PtInDpi(self, 3d));
					bitmap.Canvas.Polyline(points);
					break;
			}
			return bitmap;
		}

		public static TBitmap Draw(object self, TImageType ImageType, int Size)
		{
			return Draw(self, ImageType, Size, Size);
		}

		public static TBitmap DrawCheckBox(object self, int Size, bool IsChecked, TColor BoxColor, TColor CheckColor)
		{
			TPoint[] points = new TPoint[3];
			TBitmap bitmap = new TBitmap();
			bitmap.Width = Size;
			bitmap.Height = Size;
			bitmap.Canvas.Pen.Color = BoxColor;
			// The pen is at least 2 px and grows with Size/20: Size 60 gives 3 and Size 30 gives
			// 2.
			bitmap.Canvas.Pen.Width = VclMath.Max(2, Size / 20);
			// Insets by half the pen width so the border stroke stays inside the bitmap. Size 60
			// with pen 3 gives an inset of 1.
			int halfPen = bitmap.Canvas.Pen.Width / 2;
			bitmap.Canvas.Rectangle(halfPen, halfPen, Size - halfPen, Size - halfPen);
			if (IsChecked)
			{
				// Vertices are fractions of Size. For Size 40 they are (10,20), (20,28) and
				// (30,10), because 200/7 truncates to 28.
				points[0] = Types.Point(Size / 4, 5 * Size / 10);
				points[1] = Types.Point(Size / 2, 5 * Size / 7);
				points[2] = Types.Point(6 * Size / 8, Size / 4);
				bitmap.Canvas.Pen.Color = CheckColor;
				bitmap.Canvas.Pen.Width = VclMath.Max(2, Size / 10);
				bitmap.Canvas.Polyline(points);
			}
			return bitmap;
		}

		public static TBitmap DrawCircle(object self, int Size, TSignType Sign, TColor CircleColor, TColor SignColor)
		{
			TPoint[] points = new TPoint[3];
			TBitmap bitmap = new TBitmap();
			bitmap.Width = Size;
			bitmap.Height = Size;
			bitmap.Canvas.Pen.Color = CircleColor;
			bitmap.Canvas.Pen.Width = VclMath.Max(2, Size / 20);
			bitmap.Canvas.Ellipse(bitmap.Canvas.Pen.Width / 2, bitmap.Canvas.Pen.Width / 2, Size - bitmap.Canvas.Pen.Width / 2, Size - bitmap.Canvas.Pen.Width / 2);
			bitmap.Canvas.Pen.Color = SignColor;
			switch (Sign)
			{
				case TSignType.stExclamation:
					int signWidth = VclMath.Max(2, Size / 10);
					// Rounds an even width up to the next odd value: Size 40 gives 4, raised to 5,
					// and Size 50 gives 5, kept.
					bitmap.Canvas.Pen.Width = VclMath.Max(2, VclMath.IfThen(signWidth % 2 == 1, signWidth, signWidth + 1));
					bitmap.Canvas.MoveTo(Size / 2, 2 * Size / 10);
					// The bar runs from 20% to 60% of the height, leaving room for the dot below
					// it.
					bitmap.Canvas.LineTo(Size / 2, Size - 4 * Size / 10);
					// Dot below the bar. For Size 40 the ellipse spans (19,32) to (21,35), since
					// 8.75*40 = 350 and dividing by 10 gives 35.
					bitmap.Canvas.Ellipse(Size / 2 - Size / 25, 8 * Size / 10, Size / 2 + Size / 25, (int)((long)System.Math.Round(8.75 * Size) / 10L));
					break;
				case TSignType.stCheck:
					points[0] = Types.Point(3 * Size / 16, 5 * Size / 10);
					points[1] = Types.Point(7 * Size / 16, 5 * Size / 7);
					points[2] = Types.Point(11 * Size / 16, Size / 4);
					bitmap.Canvas.Pen.Width = VclMath.Max(2, Size / 10);
					bitmap.Canvas.Polyline(points);
					break;
			}
			return bitmap;
		}

		public static TBitmap DrawExpander(object self, int Size, TDirectionType Direction, TColor BoxColor, TColor ArrowColor)
		{
			TPoint[] upperArrow = new TPoint[3];
			TPoint[] lowerArrow = new TPoint[3];
			TBitmap bitmap = new TBitmap();
			bitmap.Width = Size;
			bitmap.Height = Size;
			bitmap.Canvas.Pen.Color = BoxColor;
			bitmap.Canvas.Pen.Width = VclMath.Max(1, Size / 20);
			int halfPen = bitmap.Canvas.Pen.Width / 2;
			bitmap.Canvas.Rectangle(halfPen, halfPen, Size - halfPen, Size - halfPen);
			// The arrow area is inset 3 pen widths horizontally and 4 vertically. For Size 40 the
			// pen is 2, giving (6,8)-(33,31).
			TRect area = Types.Rect(3 * bitmap.Canvas.Pen.Width, 4 * bitmap.Canvas.Pen.Width, Size - 3 * bitmap.Canvas.Pen.Width - 1, Size - 4 * bitmap.Canvas.Pen.Width - 1);
			upperArrow[0] = Types.Point(area.Left, (area.Top + area.Bottom) / 2);
			upperArrow[1] = Types.Point((area.Left + area.Right) / 2, area.Top);
			upperArrow[2] = Types.Point(area.Right, (area.Top + area.Bottom) / 2);
			lowerArrow[0] = Types.Point(area.Left, area.Bottom);
			// The upper chevron spans from the middle up to the top and the lower one from the
			// bottom up to the middle, so both point upward by default.
			lowerArrow[1] = Types.Point((area.Left + area.Right) / 2, (area.Top + area.Bottom) / 2);
			lowerArrow[2] = Types.Point(area.Right, area.Bottom);
			if (Direction == TDirectionType.dtDown)
			{
				// For dtDown each Y becomes Size - Y, flipping both chevrons to point down. With
				// the numbers above, top 8 becomes 32. Every other direction keeps the upward
				// arrows.
				for (int i = 0; i < 3; i++)
				{
					upperArrow[i].Y = Size - upperArrow[i].Y;
				}
				for (int i = 0; i < 3; i++)
				{
					lowerArrow[i].Y = Size - lowerArrow[i].Y;
				}
			}
			bitmap.Canvas.Pen.Color = ArrowColor;
			// The arrow pen is heavier than the box pen: Max(2, Size/10) against Max(1, Size/20).
			bitmap.Canvas.Pen.Width = VclMath.Max(2, Size / 10);
			bitmap.Canvas.Polyline(upperArrow);
			bitmap.Canvas.Polyline(lowerArrow);
			return bitmap;
		}
	}
}
