/*
 * Drawing and layout helpers for flat-style controls, built on VCL canvases and Windows GDI calls.
 * Frame3DBorder fills one FrameColorParams record and hands it to DrawFrameLines once per ring of
 * the border. DrawTransparentBmp and CreateDisabledBitmap compose their images in temporary
 * bitmaps and free those themselves. CalcButtonLayout places a glyph and a caption inside a client
 * rectangle, and CalcAdvancedColor shifts a colour's lightness through HSLUtils. The font helpers
 * borrow the screen device context and give it back before returning.
 */
using Borland.Delphi.Units;
using Borland.Vcl;
using Borland.Vcl.Units;
using HSLUtils.Units;
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
namespace FlatUtilitys.Units;

public sealed class FlatUtilitys
{
	public const string MSH_MOUSEWHEEL = "MSWHEEL_ROLLMSG";

	public const ushort WM_MOUSEWHEEL = 522;

	/// <summary>
	/// WHEEL_DELTA 120 is the standard amount one wheel notch reports, so a delta of 360 means
	/// three notches.
	/// </summary>
	public const byte WHEEL_DELTA = 120;

	public const uint WHEEL_PAGESCROLL = uint.MaxValue;

	public const byte SM_MOUSEWHEELPRESENT = 75;

	public const byte SPI_GETWHEELSCROLLLINES = 104;

	public const byte SPI_SETWHEELSCROLLLINES = 105;

	static FlatUtilitys()
	{
		RuntimeHelpers.RunClassConstructor(typeof(FlatUtilitys).TypeHandle);
		RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
		RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Windows).TypeHandle);
		RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
		RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Graphics).TypeHandle);
		RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Buttons).TypeHandle);
		RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Messages).TypeHandle);
		RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Controls).TypeHandle);
		RuntimeHelpers.RunClassConstructor(typeof(HSLUtils.Units.HSLUtils).TypeHandle);
		RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Types).TypeHandle);
		nt();
	}

	/// <summary>
	/// Draws one ring: the left and top edges in TopColor, from bottom-left up to top-left and
	/// across to top-right. Then it draws the right and bottom edges in BottomColor, from top-right
	/// down to bottom-right and back to one pixel left of bottom-left. The caller must have made
	/// Right and Bottom inclusive.
	/// </summary>
	internal static void DrawFrameLines([In] ref FrameColorParams RefP1)
	{
		TPoint tPoint = new TPoint(RefP1.Rect.Right, RefP1.Rect.Top);
		TPoint tPoint2 = new TPoint(RefP1.Rect.Left, RefP1.Rect.Bottom);
		RefP1.Canvas.Pen.Color = RefP1.TopColor;
		RefP1.Canvas.Polyline(new TPoint[3]
		{
			tPoint2,
			RefP1.Rect.TopLeft,
			tPoint
		});
		RefP1.Canvas.Pen.Color = RefP1.BottomColor;
		tPoint2.X--;
		RefP1.Canvas.Polyline(new TPoint[3]
		{
			tPoint,
			RefP1.Rect.BottomRight,
			tPoint2
		});
	}

	/// <summary>
	/// Draws Width nested rings, outermost first. It leaves the caller's canvas pen at width 1 and,
	/// when Width is above zero, coloured BottomColor.
	/// </summary>
	public static void Frame3DBorder(TCanvas Canvas, TRect Rect, TColor TopColor, TColor BottomColor, int Width)
	{
		FrameColorParams RefP1 = default(FrameColorParams);
		RefP1.BottomColor = BottomColor;
		RefP1.TopColor = TopColor;
		RefP1.Rect = Rect;
		RefP1.Canvas = Canvas;
		RefP1.Canvas.Pen.Width = 1;
		ref TRect rect = ref RefP1.Rect;
		// Pulls Right and Bottom in by one so the corner points address the last pixel inside the
		// rectangle rather than the first pixel outside it.
		rect.Bottom--;
		ref TRect rect2 = ref RefP1.Rect;
		rect2.Right--;
		if (Width > 0)
		{
			// Each pass insets the rectangle by one pixel on every side. With Width 2 and
			// rectangle (0,0,10,10), the rings are drawn at (0,0,9,9) and then at (1,1,8,8). Zero
			// or a negative Width draws nothing.
			do
			{
				Width--;
				DrawFrameLines(ref RefP1);
				Windows.InflateRect(ref RefP1.Rect, -1, -1);
			}
			while (Width > 0);
		}
		// These adjustments only touch the record's local copy of the rectangle.
		ref TRect rect3 = ref RefP1.Rect;
		rect3.Bottom++;
		ref TRect rect4 = ref RefP1.Rect;
		rect4.Right++;
	}

	/// <summary>
	/// Draws Bmp onto Cnv at (x, y) so that pixels of colour clTransparent leave the destination
	/// showing through. It builds two monochrome masks from Bmp and a masked copy of Bmp. It then
	/// composes the result over a captured copy of the destination area and writes that area back
	/// with a single blit.
	/// </summary>
	public static void DrawTransparentBmp(TCanvas Cnv, int x, int y, TBitmap Bmp, TColor clTransparent)
	{
		TBitmap Image = new TBitmap();
		TBitmap tBitmap = new TBitmap();
		TBitmap Bmp2 = new TBitmap();
		TBitmap Bmp3 = new TBitmap();
		try
		{
			Image.Width = Bmp.Width;
			Image.Height = Bmp.Height;
			Image.Monochrome = true;
			// During a colour-to-monochrome copy, pixels that match the background colour become
			// one value and all others the opposite one. Setting the background colour to
			// clTransparent turns Image into the transparency mask.
			uint bkColor = Windows.SetBkColor(Bmp.Canvas.Handle, (uint)Graphics.ColorToRGB(clTransparent));
			Windows.BitBlt(Image.Canvas.Handle, 0, 0, Bmp.Width, Bmp.Height, Bmp.Canvas.Handle, 0, 0, 13369376u);
			// Puts back Bmp's previous background colour so the caller's bitmap state is
			// unchanged.
			Windows.SetBkColor(Bmp.Canvas.Handle, bkColor);
			tBitmap.Width = Bmp.Width;
			tBitmap.Height = Bmp.Height;
			tBitmap.Monochrome = true;
			Windows.BitBlt(tBitmap.Canvas.Handle, 0, 0, Bmp.Width, Bmp.Height, Image.Canvas.Handle, 0, 0, 3342344u);
			Bmp2.Width = Bmp.Width;
			Bmp2.Height = Bmp.Height;
			Windows.BitBlt(Bmp2.Canvas.Handle, 0, 0, Bmp.Width, Bmp.Height, Bmp.Canvas.Handle, 0, 0, 13369376u);
			Windows.BitBlt(Bmp2.Canvas.Handle, 0, 0, Bmp.Width, Bmp.Height, tBitmap.Canvas.Handle, 0, 0, 8913094u);
			Bmp3.Width = Bmp.Width;
			Bmp3.Height = Bmp.Height;
			// Captures the destination pixels under the image. The mask and the masked copy are
			// applied to this capture, never to Cnv directly.
			Windows.BitBlt(Bmp3.Canvas.Handle, 0, 0, Bmp.Width, Bmp.Height, Cnv.Handle, x, y, 13369376u);
			Windows.BitBlt(Bmp3.Canvas.Handle, 0, 0, Bmp.Width, Bmp.Height, Image.Canvas.Handle, 0, 0, 8913094u);
			Windows.BitBlt(Bmp3.Canvas.Handle, 0, 0, Bmp.Width, Bmp.Height, Bmp2.Canvas.Handle, 0, 0, 6684742u);
			Windows.BitBlt(Cnv.Handle, x, y, Bmp.Width, Bmp.Height, Bmp3.Canvas.Handle, 0, 0, 13369376u);
		}
		finally
		{
			// All four temporary bitmaps are freed even when a GDI call or a property setter
			// throws.
			Bmp2?.Free();
			Image?.Free();
			tBitmap?.Free();
			Bmp3?.Free();
		}
	}

	/// <summary>
	/// Paints the parent's background, at the area the control covers, into Dest so a see-through
	/// control can show what lies behind it. When Control has no parent, nothing is drawn.
	/// </summary>
	public static void DrawParentImage(TControl Control, TCanvas Dest)
	{
		if (Control.Parent != null)
		{
			nint hDc = Dest.Handle;
			int value = Windows.SaveDC(hDc);
			Windows.GetViewportOrgEx(hDc, out var lpPoint);
			// Shifts the origin by the control's position. For a control at Left 10 and Top 5 with
			// origin (0,0), the viewport becomes (-10,-5), so parent pixel (10,5) lands at Dest's
			// (0,0).
			Windows.SetViewportOrgEx(hDc, lpPoint.X - Control.Left, lpPoint.Y - Control.Top, IntPtr.Zero);
			// Keeps the parent's painting inside its own client area.
			Windows.IntersectClipRect(hDc, 0, 0, Control.Parent.ClientWidth, Control.Parent.ClientHeight);
			Control.Parent.Perform(20u, hDc, IntPtr.Zero);
			Control.Parent.Perform(15u, hDc, IntPtr.Zero);
			// Restores the origin and clipping saved by SaveDC, so Dest is left as the caller had
			// it.
			Windows.RestoreDC(hDc, value);
		}
	}

	/// <summary>
	/// Returns a new bitmap, owned by the caller, that shows the shape of FOriginal as a flat
	/// disabled image on a BackColor background. A monochrome copy of the original serves as a
	/// stencil: one pass is drawn in HighlightColor and one in ShadowColor.
	/// </summary>
	public static TBitmap CreateDisabledBitmap(TBitmap FOriginal, TColor OutlineColor, TColor BackColor, TColor HighlightColor, TColor ShadowColor, bool DrawHighlight)
	{
		TRect tRect = Types.Rect(0, 0, FOriginal.Width, FOriginal.Height);
		TBitmap tBitmap = new TBitmap();
		try
		{
			tBitmap.Width = FOriginal.Width;
			tBitmap.Height = FOriginal.Height;
			TBitmap tBitmap2 = new TBitmap();
			try
			{
				tBitmap2.Width = FOriginal.Width;
				tBitmap2.Height = FOriginal.Height;
				tBitmap2.Canvas.CopyRect(tRect, FOriginal.Canvas, tRect);
				tBitmap2.Canvas.Brush.Color = OutlineColor;
				// An already monochrome copy is switched to colour with a white brush and font
				// before being made monochrome again below, so both paths end with a freshly
				// converted stencil.
				if (tBitmap2.Monochrome)
				{
					tBitmap2.Canvas.Font.Color = TColor.clWhite;
					tBitmap2.Monochrome = false;
					tBitmap2.Canvas.Brush.Color = TColor.clWhite;
				}
				tBitmap2.Monochrome = true;
				TCanvas canvas = tBitmap.Canvas;
				canvas.Brush.Color = BackColor;
				canvas.FillRect(tRect);
				// The highlight pass is placed one pixel right and one pixel down. The shadow pass
				// at (0,0) comes after it, so the highlight can only show along that one-pixel
				// offset.
				if (DrawHighlight)
				{
					canvas.Brush.Color = HighlightColor;
					Windows.SetTextColor(canvas.Handle, 0u);
					Windows.SetBkColor(canvas.Handle, 16777215u);
					Windows.BitBlt(canvas.Handle, 1, 1, tRect.Right - tRect.Left, tRect.Bottom - tRect.Top, tBitmap2.Canvas.Handle, 0, 0, 14812998u);
				}
				// The text and background colours set before each blit decide how the monochrome
				// stencil's two values are mapped when it is combined with the brush colour.
				canvas.Brush.Color = ShadowColor;
				Windows.SetTextColor(canvas.Handle, 0u);
				Windows.SetBkColor(canvas.Handle, 16777215u);
				Windows.BitBlt(canvas.Handle, 0, 0, tRect.Right - tRect.Left, tRect.Bottom - tRect.Top, tBitmap2.Canvas.Handle, 0, 0, 14812998u);
			}
			finally
			{
				tBitmap2?.Free();
			}
		}
		catch
		{
			// On failure the half-built result is freed and the exception is rethrown, so no
			// bitmap leaks to the caller.
			tBitmap.Free();
			throw;
		}
		return tBitmap;
	}

	/// <summary>
	/// When Percent is zero, OriginalColor is returned unchanged. Otherwise OriginalColor is
	/// ignored and the result comes from ParentColor, with its HSL lightness raised by 10 and then
	/// moved by Percent.
	/// </summary>
	public static TColor CalcAdvancedColor(TColor ParentColor, TColor OriginalColor, byte Percent, TColorCalcType ColorType)
	{
		if (Percent != 0)
		{
			int h = 0;
			int s = 0;
			int l = 0;
			HSLUtils.Units.HSLUtils.RGBtoHSLRange((TColor)Graphics.ColorToRGB(ParentColor), ref h, ref s, ref l);
			l += 10;
			// Only lighten raises the lightness; any other ColorType darkens. For example, with
			// lightness 50 and Percent 30, lighten gives 60 + 30 = 90 and darken gives 60 - 30 =
			// 30.
			if (ColorType == TColorCalcType.lighten)
			{
				if (l + Percent > 100)
				{
					// A lightened value is capped at 100; for instance 85 + 10 + 30 would give 125
					// and is clamped here.
					l = 100;
				}
				else
				{
					l += Percent;
				}
			}
			else if (l - Percent < 0)
			{
				// A darkened value is floored at 0.
				l = 0;
			}
			else
			{
				l -= Percent;
			}
			return HSLUtils.Units.HSLUtils.HSLRangeToRGB(h, s, l);
		}
		return OriginalColor;
	}

	/// <summary>
	/// Computes where the glyph and the caption go within Client. GlyphPos and TextBounds come back
	/// already shifted by Client's top-left and by Offset. Margin and Spacing set to -1 mean that
	/// the size is computed automatically.
	/// </summary>
	public static void CalcButtonLayout(TCanvas Canvas, [In] TRect Client, [In] TPoint Offset, TButtonLayout Layout, int Spacing, int Margin, TBitmap FGlyph, int FNumGlyphs, [In] string Caption, ref TRect TextBounds, ref TPoint GlyphPos)
	{
		TPoint tPoint = default(TPoint);
		TPoint tPoint2 = Types.Point(Client.Right - Client.Left, Client.Bottom - Client.Top);
		// The glyph image holds FNumGlyphs frames side by side, so one frame is the image width
		// divided by that count. Without a glyph the size is 0 by 0.
		TPoint tPoint3 = ((FGlyph != null) ? Types.Point(FGlyph.Width / FNumGlyphs, FGlyph.Height) : Types.Point(0, 0));
		TPoint tPoint5;
		if ((Caption?.Length ?? 0) > 0)
		{
			TextBounds = Types.Rect(0, 0, Client.Right - Client.Left, 0);
			// The caption is measured with the width limited to the client width, and the measured
			// height and width come back in TextBounds.
			Windows.DrawText(Canvas.Handle, Caption, Caption?.Length ?? 0, ref TextBounds, 1056u);
			tPoint5 = Types.Point(TextBounds.Right - TextBounds.Left, TextBounds.Bottom - TextBounds.Top);
		}
		else
		{
			TextBounds = Types.Rect(0, 0, 0, 0);
			tPoint5 = Types.Point(0, 0);
		}
		if (Layout == TButtonLayout.blGlyphLeft || Layout == TButtonLayout.blGlyphRight)
		{
			// On the axis across the layout, glyph and text are each centred, with the odd pixel
			// going to the start. A client 24 high with a 16-high glyph gives (24 - 16 + 1) / 2 =
			// 4.
			GlyphPos.Y = (tPoint2.Y - tPoint3.Y + 1) / 2;
			tPoint.Y = (tPoint2.Y - tPoint5.Y + 1) / 2;
		}
		else
		{
			GlyphPos.X = (tPoint2.X - tPoint3.X + 1) / 2;
			tPoint.X = (tPoint2.X - tPoint5.X + 1) / 2;
		}
		// Spacing only applies between two visible parts, so it is dropped when either the text or
		// the glyph has no width.
		if (tPoint5.X == 0 || tPoint3.X == 0)
		{
			Spacing = 0;
		}
		if (Margin == -1)
		{
			if (Spacing == -1)
			{
				// With both values automatic, the free space is split three ways. A width of 100
				// with glyph 16 and text 40 gives (100 - 56) / 3 = 14 for both margin and spacing.
				TPoint tPoint4 = Types.Point(tPoint3.X + tPoint5.X, tPoint3.Y + tPoint5.Y);
				if (Layout == TButtonLayout.blGlyphLeft || Layout == TButtonLayout.blGlyphRight)
				{
					Margin = (tPoint2.X - tPoint4.X) / 3;
				}
				else
				{
					Margin = (tPoint2.Y - tPoint4.Y) / 3;
				}
				Spacing = Margin;
			}
			else
			{
				// Only the margin is automatic here, so the whole block is centred. Glyph 16,
				// spacing 4 and text 40 in a width of 100 give (100 - 60 + 1) / 2 = 20.
				TPoint tPoint4 = Types.Point(tPoint3.X + Spacing + tPoint5.X, tPoint3.Y + Spacing + tPoint5.Y);
				if (Layout == TButtonLayout.blGlyphLeft || Layout == TButtonLayout.blGlyphRight)
				{
					Margin = (tPoint2.X - tPoint4.X + 1) / 2;
				}
				else
				{
					Margin = (tPoint2.Y - tPoint4.Y + 1) / 2;
				}
			}
		}
		else if (Spacing == -1)
		{
			// Only the spacing is automatic here: it takes half of what remains after margin,
			// glyph and text. Margin 5 in a width of 100 gives (100 - 21 - 40) / 2 = 19.
			TPoint tPoint4 = Types.Point(tPoint2.X - (Margin + tPoint3.X), tPoint2.Y - (Margin + tPoint3.Y));
			if (Layout == TButtonLayout.blGlyphLeft || Layout == TButtonLayout.blGlyphRight)
			{
				Spacing = (tPoint4.X - tPoint5.X) / 2;
			}
			else
			{
				Spacing = (tPoint4.Y - tPoint5.Y) / 2;
			}
		}
		// Along the main axis the glyph sits at Margin from its side and the text follows on the
		// far side of Spacing. The text position starts at 0 and stays there on any axis that is
		// not set.
		switch (Layout)
		{
		case TButtonLayout.blGlyphLeft:
			GlyphPos.X = Margin;
			tPoint.X = GlyphPos.X + tPoint3.X + Spacing;
			break;
		case TButtonLayout.blGlyphRight:
			GlyphPos.X = tPoint2.X - Margin - tPoint3.X;
			tPoint.X = GlyphPos.X - Spacing - tPoint5.X;
			break;
		case TButtonLayout.blGlyphTop:
			GlyphPos.Y = Margin;
			tPoint.Y = GlyphPos.Y + tPoint3.Y + Spacing;
			break;
		case TButtonLayout.blGlyphBottom:
			GlyphPos.Y = tPoint2.Y - Margin - tPoint3.Y;
			tPoint.Y = GlyphPos.Y - Spacing - tPoint5.Y;
			break;
		}
		// Both results are converted from client-relative coordinates to canvas coordinates.
		GlyphPos.X = GlyphPos.X + (Client.Left + Offset.X);
		GlyphPos.Y = GlyphPos.Y + (Client.Top + Offset.Y);
		Types.OffsetRect(ref TextBounds, tPoint.X + Client.Left + Offset.X, tPoint.Y + Client.Top + Offset.Y);
	}

	public static ushort Min(ushort val1, ushort val2)
	{
		// On equal values val1 is returned.
		return ((val1 <= val2) ? val1 : val2);
	}

	/// <summary>
	/// Reads text metrics by selecting the font into the screen device context.
	/// </summary>
	public static tagTEXTMETRIC GetFontMetrics(TFont Font)
	{
		nint hDC = Windows.GetDC(IntPtr.Zero);
		nint hObject = Windows.SelectObject(hDC, Font.Handle);
		Windows.GetTextMetrics(hDC, out var lptm);
		// The previous object is selected back before the context is released, so the screen DC
		// does not keep the font selected.
		Windows.SelectObject(hDC, hObject);
		Windows.ReleaseDC(IntPtr.Zero, hDC);
		return lptm;
	}

	public static int GetFontHeight(TFont Font)
	{
		tagTEXTMETRIC fontMetrics = GetFontMetrics(Font);
		// Adds one eighth of the font height and rounds with Math.Round's default to-even rule.
		// Height 16 gives 18, 12 gives 13.5 and then 14, and 20 gives 22.5 and then 22. The
		// checked cast throws on overflow.
		return checked((int)System.Math.Round(fontMetrics.tmHeight + fontMetrics.tmHeight / 8.0));
	}

	public static bool RectInRect(TRect R1, TRect R2)
	{
		// Returns true when the two rectangles overlap with a non-empty intersection, not only
		// when R1 lies wholly inside R2. The intersection written to R1 only replaces the method's
		// own copy.
		return Types.IntersectRect(out R1, R1, R2);
	}

	public static void nt()
	{
	}
}
