/*
 * Paints a panel with a two-colour gradient in one of six styles, lays its caption and bevels over
 * it, and can drag either itself or its parent with an XOR outline. Paint sizes the private bitmap
 * to the control and splits BeginColor and EndColor into start channels and signed deltas. It
 * hands these to the routine for the chosen style, draws the caption and bevel on the same bitmap,
 * and copies the whole bitmap onto the control's canvas. The colour setters store values in a
 * red-low layout that Paint relies on when it unpacks them. Dragging runs MouseDown, MouseMove and
 * MouseUp in that order, shares the device context, outline rectangle and press point through
 * fields, and moves the target only on release.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Borland.Vcl;
using Windows = Borland.Vcl.Units.Windows;
using Graphics = Borland.Vcl.Units.Graphics;
using Types = Borland.Vcl.Units.Types;
using Forms = Borland.Vcl.Units.Forms;

namespace GradientPanelUnit
{
    public partial class TGradientPanel : TCustomPanel
    {
        /// <summary>
        /// Pen colours for the bevel edges: the first goes on the top and left sides of a raised
        /// edge and the second on its bottom and right, and PaintBevel swaps them for a lowered
        /// edge.
        /// </summary>
        private const int clBtnHighlightValue = unchecked((int)0xFF000014);
        private const int clBtnShadowValue = unchecked((int)0xFF000010);
        /// <summary>
        /// GDI raster operation for BitBlt that copies source pixels straight to the destination.
        /// </summary>
        private const uint SRCCOPY = 0x00CC0020u;

        /// <summary>
        /// Latest pointer position seen during a drag, in client coordinates; MouseMove subtracts
        /// the press point from it to get the offset.
        /// </summary>
        internal int OldX;
        internal int OldY;
        /// <summary>
        /// Despite their names, OldLeft and OldTop hold the client-coordinate point where the left
        /// button went down, not a position of the control; every offset in MouseMove and MouseUp
        /// is measured from it.
        /// </summary>
        internal int OldLeft;
        internal int OldTop;
        /// <summary>
        /// Device context the drag outline is drawn on, obtained in MouseDown and released in
        /// MouseUp; it is the whole screen's DC when the active form itself is being moved,
        /// otherwise the parent's.
        /// </summary>
        internal IntPtr ScreenDC;
        /// <summary>
        /// Outline currently on screen. DrawFocusRect draws with XOR, so the same rectangle must be
        /// drawn a second time to erase it before this field is replaced.
        /// </summary>
        internal TRect MoveRect;
        /// <summary>
        /// True from a left-button press until that button's release.
        /// </summary>
        internal bool Moving;
        internal TWhoToMove FMoveWho;
        /// <summary>
        /// Stored with red in the low byte, green in the next and blue in the third, the layout
        /// Paint unpacks.
        /// </summary>
        internal TColor FBeginColor;
        internal TColor FEndColor;
        internal TGradientStyle FGradientStyle;
        /// <summary>
        /// Off-screen image every paint is composed on; created in the constructor, resized in each
        /// Paint and freed in Destroy.
        /// </summary>
        internal TBitmap bmpGradient;
        internal bool FLargeHeaderPanel;
        /// <summary>
        /// Extra left or right offset for the caption, added to the bevel widths in PaintCaption.
        /// </summary>
        internal int FTextIndent;

        internal void SetBeginColor(TColor Value)
        {
            // ColorToRGB resolves a system colour to its current RGB value before the channels are
            // split.
            var rgb = (uint)Graphics.ColorToRGB(Value);
            byte r = Windows.GetRValue(rgb);
            byte g = Windows.GetGValue(rgb);
            byte b = Windows.GetBValue(rgb);
            // Repacking red-low, blue-high keeps only the three channel bytes; the panel repaints
            // only when the packed value actually changes.
            Value = (TColor)((b << 16) + (g << 8) + r);
            if (FBeginColor != Value)
            {
                FBeginColor = Value;
                Invalidate();
            }
        }

        /// <summary>
        /// Same normalisation as SetBeginColor, for the colour the gradient reaches at its far end
        /// or centre.
        /// </summary>
        internal void SetEndColor(TColor Value)
        {
            var rgb = (uint)Graphics.ColorToRGB(Value);
            byte r = Windows.GetRValue(rgb);
            byte g = Windows.GetGValue(rgb);
            byte b = Windows.GetBValue(rgb);
            Value = (TColor)((b << 16) + (g << 8) + r);
            if (FEndColor != Value)
            {
                FEndColor = Value;
                Invalidate();
            }
        }

        internal void SetGradientStyle(TGradientStyle Value)
        {
            if (FGradientStyle != Value)
            {
                FGradientStyle = Value;
                Invalidate();
            }
        }

        /// <summary>
        /// Fills 256 full-height strips from left to right; strip b spans b*Width/256 to
        /// (b+1)*Width/256 and gets begin + b*delta/255 per channel, so strip 0 is exactly
        /// BeginColor and strip 255 exactly EndColor. With Width 512 each strip is 2 pixels; with
        /// Width under 256 some strips have equal left and right and fill nothing.
        /// </summary>
        internal void PaintHorizontal(int br, int bg, int bb, int dr, int dg, int db)
        {
            int b;
            byte r, g, b2;
            var rect = new TRect();

            rect.Top = 0;
            rect.Bottom = Height;
            for (b = 0; b < 256; b++)
            {
                rect.Left = Windows.MulDiv(b, Width, 256);
                rect.Right = Windows.MulDiv(b + 1, Width, 256);
                // The delta may be negative, and the sum stays between the begin and end channel
                // values, so the byte cast keeps it. Example: begin red 200, delta -100, b 51
                // gives 200 - 20 = 180.
                r = (byte)(br + Windows.MulDiv(b, dr, 255));
                g = (byte)(bg + Windows.MulDiv(b, dg, 255));
                b2 = (byte)(bb + Windows.MulDiv(b, db, 255));
                bmpGradient.Canvas.Brush.Color = (TColor)(int)Windows.RGB(r, g, b2);
                bmpGradient.Canvas.FillRect(rect);
            }
        }

        /// <summary>
        /// PaintHorizontal turned by 90 degrees: 256 full-width bands from top to bottom, top band
        /// BeginColor, bottom band EndColor.
        /// </summary>
        internal void PaintVertical(int br, int bg, int bb, int dr, int dg, int db)
        {
            int b;
            byte r, g, b2;
            var rect = new TRect();
            rect.Left = 0;
            rect.Right = Width;
            for (b = 0; b < 256; b++)
            {
                rect.Top = Windows.MulDiv(b, Height, 256);
                rect.Bottom = Windows.MulDiv(b + 1, Height, 256);
                r = (byte)(br + Windows.MulDiv(b, dr, 255));
                g = (byte)(bg + Windows.MulDiv(b, dg, 255));
                b2 = (byte)(bb + Windows.MulDiv(b, db, 255));
                bmpGradient.Canvas.Brush.Color = (TColor)(int)Windows.RGB(r, g, b2);
                bmpGradient.Canvas.FillRect(rect);
            }
        }

        /// <summary>
        /// Draws 156 concentric ellipses from outside inward, each painting over the last, so
        /// colour runs from BeginColor at the rim to EndColor in the middle. The starting box
        /// reaches a quarter of the bitmap beyond each side, wide enough that the first ellipse
        /// already covers the corners, and it shrinks by nwp and nhp per side each step.
        /// </summary>
        internal void PaintElliptic(int br, int bg, int bb, int dr, int dg, int db)
        {
            int b;
            double e, g, r, nh;
            byte nr, ng, nb;
            double nwp, nhp;

            // No outline, so each ellipse is a solid patch; the pen is set back to solid at the
            // end because PaintBevel draws its lines with this same canvas pen.
            bmpGradient.Canvas.Pen.Style = TPenStyle.psClear;
            bmpGradient.Canvas.Pen.Mode = TPenMode.pmCopy;
            e = 0 - bmpGradient.Width / 4d;
            r = bmpGradient.Width + bmpGradient.Width / 4d;
            g = 0 - bmpGradient.Height / 4d;
            nh = bmpGradient.Height + bmpGradient.Height / 4d;
            // Over 155 steps each side moves three quarters of the size, which brings it to the
            // centre. Example: Width 200 gives a box from -50 to 250 and a step of 150/155, about
            // 0.97 pixels per side.
            nwp = (bmpGradient.Width / 4d + bmpGradient.Width / 2d) / 155d;
            nhp = (bmpGradient.Height / 4d + bmpGradient.Height / 2d) / 155d;
            for (b = 0; b < 156; b++)
            {
                // The box shrinks before drawing, so even the first ellipse is one step inside the
                // starting box.
                e = e + nwp;
                r = r - nwp;
                g = g + nhp;
                nh = nh - nhp;
                // b runs 0 to 155, so the innermost ellipse gets BeginColor plus the full delta,
                // that is EndColor.
                nr = (byte)(br + Windows.MulDiv(b, dr, 155));
                ng = (byte)(bg + Windows.MulDiv(b, dg, 155));
                nb = (byte)(bb + Windows.MulDiv(b, db, 155));
                // Packed red-low, the same layout as Windows RGB.
                bmpGradient.Canvas.Brush.Color = (TColor)(nr | ng << 8 | nb << 16);
                bmpGradient.Canvas.Ellipse((int)Math.Round(e), (int)Math.Round(g), (int)Math.Round(r), (int)Math.Round(nh));
            }
            bmpGradient.Canvas.Pen.Style = TPenStyle.psSolid;
        }

        /// <summary>
        /// Draws 256 nested filled rectangles that shrink toward the centre by half the width and
        /// height over the run, so colour goes from BeginColor near the edges to EndColor in the
        /// middle. Example: a 200 by 100 bitmap shrinks by about 0.39 and 0.20 pixels per side per
        /// step.
        /// </summary>
        internal void PaintRectangle(int br, int bg, int bb, int dr, int dg, int db)
        {
            int b;
            double e, g, r, nh;
            byte nr, ng, nb;
            double nwp, nhp;

            // Pen setup matches PaintElliptic; FillRect itself uses only the brush.
            bmpGradient.Canvas.Pen.Style = TPenStyle.psClear;
            bmpGradient.Canvas.Pen.Mode = TPenMode.pmCopy;
            e = 0;
            r = bmpGradient.Width;
            g = 0;
            nh = bmpGradient.Height;
            nwp = bmpGradient.Width / 2d / 255d;
            nhp = bmpGradient.Height / 2d / 255d;
            for (b = 0; b < 256; b++)
            {
                e = e + nwp;
                r = r - nwp;
                g = g + nhp;
                nh = nh - nhp;
                nr = (byte)(br + Windows.MulDiv(b, dr, 255));
                ng = (byte)(bg + Windows.MulDiv(b, dg, 255));
                nb = (byte)(bb + Windows.MulDiv(b, db, 255));
                bmpGradient.Canvas.Brush.Color = (TColor)(int)Windows.RGB(nr, ng, nb);
                bmpGradient.Canvas.FillRect(Types.Rect((int)Math.Round(e), (int)Math.Round(g), (int)Math.Round(r), (int)Math.Round(nh)));
            }
            bmpGradient.Canvas.Pen.Style = TPenStyle.psSolid;
        }

        /// <summary>
        /// Each band is one pixel tall, since MulDiv(b, hc, hc) is just b for any positive hc. Band
        /// b and its mirror counted from the bottom edge share colour begin + b*delta/hc, so both
        /// edges show BeginColor and row hc shows EndColor. Example: Height 100 gives hc 50, and b
        /// 25 fills row 25 with the halfway colour, then the mirror with top 75 and bottom 74.
        /// </summary>
        internal void PaintVerticalCenter(int br, int bg, int bb, int dr, int dg, int db)
        {
            int hc = bmpGradient.Height / 2;
            int b;
            byte r;
            var rect = new TRect();

            rect.Left = 0;
            rect.Right = bmpGradient.Width;
            for (b = 0; b <= hc; b++)
            {
                rect.Top = Windows.MulDiv(b, hc, hc);
                rect.Bottom = Windows.MulDiv(b + 1, hc, hc);
                r = (byte)(br + Windows.MulDiv(b, dr, hc));
                byte g2 = (byte)(bg + Windows.MulDiv(b, dg, hc));
                byte b2 = (byte)(bb + Windows.MulDiv(b, db, hc));
                bmpGradient.Canvas.Brush.Color = (TColor)(int)Windows.RGB(r, g2, b2);
                bmpGradient.Canvas.FillRect(rect);
                // Mirror coordinates are taken from the bottom edge and reuse the brush colour
                // just set.
                rect.Top = bmpGradient.Height - Windows.MulDiv(b, hc, hc);
                rect.Bottom = bmpGradient.Height - Windows.MulDiv(b + 1, hc, hc);
                bmpGradient.Canvas.FillRect(rect);
            }
        }

        /// <summary>
        /// Horizontal counterpart of PaintVerticalCenter: one-pixel columns from the left edge and
        /// their mirrors from the right edge, BeginColor at both sides and EndColor at column wc.
        /// </summary>
        internal void PaintHorizontalCenter(int br, int bg, int bb, int dr, int dg, int db)
        {
            int wc = bmpGradient.Width / 2;
            int b;
            byte r;
            var rect = new TRect();

            rect.Top = 0;
            rect.Bottom = bmpGradient.Height;
            for (b = 0; b <= wc; b++)
            {
                rect.Left = Windows.MulDiv(b, wc, wc);
                rect.Right = Windows.MulDiv(b + 1, wc, wc);
                r = (byte)(br + Windows.MulDiv(b, dr, wc));
                byte g2 = (byte)(bg + Windows.MulDiv(b, dg, wc));
                byte b2 = (byte)(bb + Windows.MulDiv(b, db, wc));
                bmpGradient.Canvas.Brush.Color = (TColor)(int)Windows.RGB(r, g2, b2);
                bmpGradient.Canvas.FillRect(rect);
                rect.Left = bmpGradient.Width - Windows.MulDiv(b, wc, wc);
                rect.Right = bmpGradient.Width - Windows.MulDiv(b + 1, wc, wc);
                bmpGradient.Canvas.FillRect(rect);
            }
        }

        /// <summary>
        /// Writes Caption onto the gradient bitmap with a clear brush so the gradient shows behind
        /// the text. The text is centred vertically in every case, and its horizontal position
        /// follows Alignment.
        /// </summary>
        internal void PaintCaption()
        {
            bmpGradient.Canvas.Font = Font;
            bmpGradient.Canvas.Font.Color = Font.Color;
            bmpGradient.Canvas.Brush.Style = TBrushStyle.bsClear;
            // The indent grows by BevelWidth for each bevel present, keeping left- or
            // right-aligned text off the bevel lines; for example, TextIndent 4 with both bevels 2
            // wide gives 8. Centred text ignores it.
            int indent = FTextIndent;
            if (BevelInner != TBevelCut.bvNone)
            {
                indent += (int)BevelWidth;
            }
            if (BevelOuter != TBevelCut.bvNone)
            {
                indent += (int)BevelWidth;
            }
            if (Alignment == TAlignment.taCenter)
            {
                bmpGradient.Canvas.TextOut((bmpGradient.Width - bmpGradient.Canvas.TextWidth(Caption)) / 2, (bmpGradient.Height - bmpGradient.Canvas.TextHeight(Caption)) / 2, Caption);
            }
            if (Alignment == TAlignment.taLeftJustify)
            {
                bmpGradient.Canvas.TextOut(indent, (bmpGradient.Height - bmpGradient.Canvas.TextHeight(Caption)) / 2, Caption);
            }
            if (Alignment == TAlignment.taRightJustify)
            {
                // Right alignment measures the text so that its end sits indent pixels from the
                // right edge.
                bmpGradient.Canvas.TextOut(bmpGradient.Width - bmpGradient.Canvas.TextWidth(Caption) - indent,
                    (bmpGradient.Height - bmpGradient.Canvas.TextHeight(Caption)) / 2, Caption);
            }
        }

        /// <summary>
        /// Draws the outer and inner bevels as rings of one-pixel lines on the bitmap, one ring per
        /// unit of BevelWidth. Each ring goes from bottom-left up and across the top in topColor,
        /// then down the right and back along the bottom in botColor.
        /// </summary>
        internal void PaintBevel()
        {
            // Despite the names, w is the bottom row and h the rightmost column.
            int w = Height - 1;
            int i;
            int h = Width - 1;
            TColor topColor = (TColor)clBtnHighlightValue;
            TColor botColor = (TColor)clBtnShadowValue;
            if (BevelOuter != TBevelCut.bvNone)
            {
                // Lowered swaps the colours so the shadow falls on the top and left.
                if (BevelOuter == TBevelCut.bvLowered)
                {
                    topColor = (TColor)clBtnShadowValue;
                    botColor = (TColor)clBtnHighlightValue;
                }
                // Ring i is inset i pixels: with Width 100, Height 50 and BevelWidth 2 the outer
                // rings have right and bottom at 99/49 and 98/48.
                for (i = 0; i < (int)BevelWidth; i++)
                {
                    bmpGradient.Canvas.Pen.Color = topColor;
                    bmpGradient.Canvas.MoveTo(i, w - i);
                    bmpGradient.Canvas.LineTo(i, i);
                    bmpGradient.Canvas.LineTo(h - i, i);
                    bmpGradient.Canvas.Pen.Color = botColor;
                    bmpGradient.Canvas.LineTo(h - i, w - i);
                    bmpGradient.Canvas.LineTo(i, w - i);
                }
            }
            if (BevelInner != TBevelCut.bvNone)
            {
                // Reset because the outer pass may have swapped the colours.
                topColor = (TColor)clBtnHighlightValue;
                botColor = (TColor)clBtnShadowValue;
                if (BevelInner == TBevelCut.bvLowered)
                {
                    topColor = (TColor)clBtnShadowValue;
                    botColor = (TColor)clBtnHighlightValue;
                }
                // With an outer bevel present the inner one starts just inside it: its right and
                // bottom move in by BevelWidth here and its left and top by j below. Continuing
                // the example, inner ring 0 runs from 2,2 to 97,47.
                if (BevelOuter != TBevelCut.bvNone)
                {
                    w = w - (int)BevelWidth;
                    h = h - (int)BevelWidth;
                }
                for (i = 0; i < (int)BevelWidth; i++)
                {
                    int j = i;
                    if (BevelOuter != TBevelCut.bvNone)
                    {
                        j = i + (int)BevelWidth;
                    }
                    bmpGradient.Canvas.Pen.Color = topColor;
                    bmpGradient.Canvas.MoveTo(j, w - i);
                    bmpGradient.Canvas.LineTo(j, j);
                    bmpGradient.Canvas.LineTo(h - i, j);
                    bmpGradient.Canvas.Pen.Color = botColor;
                    bmpGradient.Canvas.LineTo(h - i, w - i);
                    bmpGradient.Canvas.LineTo(j, w - i);
                }
            }
        }

        /// <summary>
        /// Only stores the value; nothing repaints here.
        /// </summary>
        internal void SetLargeHeaderPanel([System.Runtime.InteropServices.In] bool Value)
        {
            FLargeHeaderPanel = Value;
        }

        /// <summary>
        /// Stores without invalidating, so a new indent appears on the next paint.
        /// </summary>
        internal void SetTextIndent([System.Runtime.InteropServices.In] int Value)
        {
            FTextIndent = Value;
        }

        /// <summary>
        /// base.Paint draws the ordinary panel first, and the final BitBlt then overwrites it
        /// completely with the composed bitmap.
        /// </summary>
        protected internal override void Paint()
        {
            base.Paint();
            // The fill routines use the control's Width and Height in some places and the bitmap's
            // in others, and these agree once the bitmap is resized here.
            bmpGradient.Width = Width;
            bmpGradient.Height = Height;
            int br, bg, bb, dr, dg, db;
            // Unpacks channels in the layout the colour setters store. The deltas are signed:
            // begin red 10 and end red 250 give dr 240, while begin green 200 and end green 100
            // give dg -100.
            br = (int)FBeginColor & 255;
            bg = (int)FBeginColor >> 8 & 255;
            bb = (int)FBeginColor >> 16 & 255;
            dr = ((int)FEndColor & 255) - br;
            dg = ((int)FEndColor >> 8 & 255) - bg;
            db = ((int)FEndColor >> 16 & 255) - bb;
            // The gradient goes down first, then the caption, then the bevel, each drawn over the
            // previous layer.
            if (FGradientStyle == TGradientStyle.gsHorizontal)
            {
                PaintHorizontal(br, bg, bb, dr, dg, db);
            }
            if (FGradientStyle == TGradientStyle.gsVertical)
            {
                PaintVertical(br, bg, bb, dr, dg, db);
            }
            if (FGradientStyle == TGradientStyle.gsElliptic)
            {
                PaintElliptic(br, bg, bb, dr, dg, db);
            }
            if (FGradientStyle == TGradientStyle.gsRectangle)
            {
                PaintRectangle(br, bg, bb, dr, dg, db);
            }
            if (FGradientStyle == TGradientStyle.gsVerticalCenter)
            {
                PaintVerticalCenter(br, bg, bb, dr, dg, db);
            }
            if (FGradientStyle == TGradientStyle.gsHorizontalCenter)
            {
                PaintHorizontalCenter(br, bg, bb, dr, dg, db);
            }
            PaintCaption();
            PaintBevel();
            // Copies the full composed bitmap onto the control in one operation.
            Windows.BitBlt(Canvas.Handle, 0, 0, Width, Height, bmpGradient.Canvas.Handle, 0, 0, SRCCOPY);
        }

        /// <summary>
        /// Any left press sets Moving before base.MouseDown runs. When MoveWho is mwNone the flag
        /// is still set, but no capture, DC or outline is taken.
        /// </summary>
        protected internal override void MouseDown(TMouseButton Button, TShiftState Shift, int X, int Y)
        {
            if (Button == TMouseButton.mbLeft && !Moving)
            {
                Moving = true;
            }
            base.MouseDown(Button, Shift, X, Y);
            if (MoveWho != TWhoToMove.mwNone && Button == TMouseButton.mbLeft)
            {
                // Capture keeps MouseMove and MouseUp coming to this panel while the pointer is
                // outside it, which the outline tracking and the final move depend on.
                Windows.SetCapture(Handle);
                if (MoveWho == TWhoToMove.mwParent)
                {
                    // When the parent is the active form, its Left and Top are screen coordinates,
                    // so the outline is drawn on the whole screen's DC; MouseUp applies the same
                    // test to pick the window for ReleaseDC.
                    if (object.Equals(Parent, Forms.Screen.ActiveForm))
                    {
                      ScreenDC = Windows.GetDC(IntPtr.Zero);
                    }
                    else
                    {
                      ScreenDC = Windows.GetDC(Parent.Handle);
                    }
                }
                else
                {
                    ScreenDC = Windows.GetDC(Parent.Handle);
                }
                // All four fields get the press point; MouseMove afterwards updates only OldX and
                // OldY.
                OldX = X;
                OldY = Y;
                OldLeft = X;
                OldTop = Y;
                if (MoveWho == TWhoToMove.mwParent)
                {
                    // The outline starts as the bounds of whatever will be moved, in that
                    // control's own parent coordinates.
                    MoveRect = Types.Rect(Parent.Left, Parent.Top, Parent.Left + Parent.Width, Parent.Top + Parent.Height);
                }
                else
                {
                    MoveRect = Types.Rect(Left, Top, Left + Width, Top + Height);
                }
                // The first XOR draw shows the outline; MouseMove and MouseUp erase it by drawing
                // the same rectangle again.
                Windows.DrawFocusRect(ScreenDC, ref MoveRect);
                Moving = true;
            }
        }

        protected internal override void MouseMove(TShiftState Shift, int X, int Y)
        {
            base.MouseMove(Shift, X, Y);
            if (MoveWho != TWhoToMove.mwNone && Moving)
            {
                // Erases the old outline before MoveRect is replaced, otherwise it would stay on
                // screen.
                Windows.DrawFocusRect(ScreenDC, ref MoveRect);
                OldX = X;
                OldY = Y;
                // The offset is the current pointer minus the press point; the control has not
                // moved yet, so both are in the same client coordinates. Example: pressed at 10,5
                // and now at 40,25, the outline shifts 30 right and 20 down.
                if (MoveWho == TWhoToMove.mwParent)
                {
                    MoveRect = Types.Rect(Parent.Left + OldX - OldLeft,
                        Parent.Top + OldY - OldTop,
                        Parent.Left + Parent.Width + OldX - OldLeft,
                        Parent.Top + Parent.Height + OldY - OldTop
                    );
                }
                else
                {
                    MoveRect = Types.Rect(Left + OldX - OldLeft,
                        Top + OldY - OldTop,
                        Left + Width + OldX - OldLeft,
                        Top + Height + OldY - OldTop
                    );
                }
                Windows.DrawFocusRect(ScreenDC, ref MoveRect);
            }
        }

        /// <summary>
        /// Ends a drag: releases the capture, erases the last outline, moves the target by the
        /// total pointer offset and returns the device context.
        /// </summary>
        protected internal override void MouseUp(TMouseButton Button, TShiftState Shift, int X, int Y)
        {
            const bool TRUE = true;
            const bool FALSE = false;
            base.MouseUp(Button, Shift, X, Y);
            if (Moving == TRUE)
            {
                if (MoveWho != TWhoToMove.mwNone && Button == TMouseButton.mbLeft)
                {
                    Windows.ReleaseCapture();
                    Windows.DrawFocusRect(ScreenDC, ref MoveRect);
                    // Same test as in MouseDown, so ReleaseDC gets the window whose DC was
                    // obtained, or zero for the screen DC.
                    IntPtr dcOwner = (MoveWho == TWhoToMove.mwParent && object.Equals(Parent, Forms.Screen.ActiveForm)) ? IntPtr.Zero : Parent.Handle;
                    if (MoveWho == TWhoToMove.mwParent)
                    {
                        // The comparison amounts to X differing from the press point's X or Y from
                        // its Y, so a click without movement leaves the position alone.
                        if (Parent.Left != Parent.Left + X - OldLeft || Parent.Top != Parent.Top + Y - OldTop)
                        {
                            // The target is hidden while Left and Top are set one after the other,
                            // then shown again.
                            Parent.Visible = FALSE;
                            Parent.Left = Parent.Left + X - OldLeft;
                            Parent.Top = Parent.Top + Y - OldTop;
                            Parent.Visible = TRUE;
                        }
                    }
                    else
                    {
                        if (Left != Left + X - OldLeft || Top != Top + Y - OldTop)
                        {
                            Visible = FALSE;
                            Left = Left + X - OldLeft;
                            Top = Top + Y - OldTop;
                            Visible = TRUE;
                        }
                    }
                    // Done only inside the branch that obtained the DC in MouseDown.
                    Windows.ReleaseDC(dcOwner, ScreenDC);
                }
                // Moving is cleared when the left button is released while it is set, which ends
                // the drag state.
                if (Button == TMouseButton.mbLeft)
                {
                    Moving = FALSE;
                }
            }
        }

        /// <summary>
        /// Defaults go into the fields directly, bypassing the colour setters; the panel owns the
        /// bitmap.
        /// </summary>
        public TGradientPanel(Component AOwner) : base(AOwner)
        {
            FBeginColor = TColor.clTeal;
            FEndColor = TColor.clGreen;
            FGradientStyle = TGradientStyle.gsVertical;
            bmpGradient = new TBitmap();
            bmpGradient.Canvas.Pen.Style = TPenStyle.psSolid;
            bmpGradient.Canvas.Pen.Mode = TPenMode.pmCopy;
        }

        /// <summary>
        /// Disposed_ makes repeated calls harmless; the bitmap is freed before the base destruction
        /// runs.
        /// </summary>
        public override void Destroy()
        {
            if (!Disposed_)
            {
                bmpGradient.Free();
                base.Destroy();
                Disposed_ = true;
            }
        }

        /// <summary>
        /// Re-exposed to the designer; the setter does not repaint.
        /// </summary>
        [Browsable(true)]
        public bool LargeHeaderPanel
        {
            get { return FLargeHeaderPanel; }
            set { SetLargeHeaderPanel(value); }
        }

        /// <summary>
        /// Read at every mouse event, so changing it mid-drag changes which branches MouseMove and
        /// MouseUp take.
        /// </summary>
        [Browsable(true)]
        public TWhoToMove MoveWho
        {
            get { return FMoveWho; }
            set { FMoveWho = value; }
        }

        /// <summary>
        /// Goes through SetBeginColor, so reading it back returns the normalised RGB value rather
        /// than a system colour.
        /// </summary>
        [Browsable(true)]
        public TColor BeginColor
        {
            get { return FBeginColor; }
            set { SetBeginColor(value); }
        }

        [Browsable(true)]
        public TColor EndColor
        {
            get { return FEndColor; }
            set { SetEndColor(value); }
        }

        [Browsable(true)]
        public TGradientStyle GradientStyle
        {
            get { return FGradientStyle; }
            set { SetGradientStyle(value); }
        }

        [Browsable(true)]
        public int TextIndent
        {
            get { return FTextIndent; }
            set { SetTextIndent(value); }
        }

        /// <summary>
        /// The redeclarations from here on only pass through to the inherited members while adding
        /// designer attributes, and the stored_ methods forward the inherited streaming checks.
        /// </summary>
        [Browsable(true), DefaultValue((short)0)]
        public new TAlign Align
        {
            get { return base.Align; }
            set { base.Align = value; }
        }

        [DefaultValue((short)2), Browsable(true)]
        public new TAlignment Alignment
        {
            get { return base.Alignment; }
            set { base.Alignment = value; }
        }

        [DefaultValue((short)0), Browsable(true)]
        public new TBevelCut BevelInner
        {
            get { return base.BevelInner; }
            set { base.BevelInner = value; }
        }

        [Browsable(true), DefaultValue((short)2)]
        public new TBevelCut BevelOuter
        {
            get { return base.BevelOuter; }
            set { base.BevelOuter = value; }
        }

        [Browsable(true), DefaultValue(1)]
        public new TBevelWidth BevelWidth
        {
            get { return base.BevelWidth; }
            set { base.BevelWidth = value; }
        }

        [Browsable(true), DefaultValue(0)]
        public new TBorderWidth BorderWidth
        {
            get { return base.BorderWidth; }
            set { base.BorderWidth = value; }
        }

        [DefaultValue((short)0), Browsable(true)]
        public new TBorderStyle BorderStyle
        {
            get { return base.BorderStyle; }
            set { base.BorderStyle = value; }
        }

        [DefaultValue((short)(-12)), Browsable(true)]
        public new TCursor DragCursor
        {
            get { return base.DragCursor; }
            set { base.DragCursor = value; }
        }

        [Browsable(true), DefaultValue((short)0)]
        public new TDragMode DragMode
        {
            get { return base.DragMode; }
            set { base.DragMode = value; }
        }

        public new bool Enabled
        {
            get { return base.Enabled; }
            set { base.Enabled = value; }
        }

        public new bool stored_Enabled()
        {
            return base.stored_Enabled();
        }

        [DefaultValue((short)(-1)), Browsable(true)]
        public new bool FullRepaint
        {
            get { return base.FullRepaint; }
            set { base.FullRepaint = value; }
        }

        public new string Caption
        {
            [return: Borland.Vcl.TCaption]
            get { return base.Caption; }
            [param: System.Runtime.InteropServices.In, Borland.Vcl.TCaption]
            set { base.Caption = value; }
        }

        public new bool stored_Caption()
        {
            return base.stored_Caption();
        }

        public new bool Ctl3D
        {
            get { return base.Ctl3D; }
            set { base.Ctl3D = value; }
        }

        public new bool stored_Ctl3D()
        {
            return base.stored_Ctl3D();
        }

        public new TFont Font
        {
            get { return base.Font; }
            set { base.Font = value; }
        }

        public new bool stored_Font()
        {
            return base.stored_Font();
        }

        [DefaultValue((short)0), Browsable(true)]
        public new bool Locked
        {
            get { return base.Locked; }
            set { base.Locked = value; }
        }

        [Browsable(true), DefaultValue((short)0)]
        public new bool ParentColor
        {
            get { return base.ParentColor; }
            set { base.ParentColor = value; }
        }

        [Browsable(true), DefaultValue((short)(-1))]
        public new bool ParentCtl3D
        {
            get { return base.ParentCtl3D; }
            set { base.ParentCtl3D = value; }
        }

        [Browsable(true), DefaultValue((short)(-1))]
        public new bool ParentFont
        {
            get { return base.ParentFont; }
            set { base.ParentFont = value; }
        }

        [Browsable(true), DefaultValue((short)(-1))]
        public new bool ParentShowHint
        {
            get { return base.ParentShowHint; }
            set { base.ParentShowHint = value; }
        }

        [Browsable(true)]
        public new TPopupMenu PopupMenu
        {
            get { return base.PopupMenu; }
            set { base.PopupMenu = value; }
        }

        public new bool ShowHint
        {
            get { return base.ShowHint; }
            set { base.ShowHint = value; }
        }

        public new bool stored_ShowHint()
        {
            return base.stored_ShowHint();
        }

        [DefaultValue((short)(-1)), Browsable(true)]
        public new TTabOrder TabOrder
        {
            get { return base.TabOrder; }
            set { base.TabOrder = value; }
        }

        [Browsable(true), DefaultValue((short)0)]
        public new bool TabStop
        {
            get { return base.TabStop; }
            set { base.TabStop = value; }
        }

        public new bool Visible
        {
            get { return base.Visible; }
            set { base.Visible = value; }
        }

        public new bool stored_Visible()
        {
            return base.stored_Visible();
        }

        /// <summary>
        /// Synchronized accessors lock on the panel instance for each get and set of the handler.
        /// </summary>
        public new TNotifyEvent OnClick
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            get { return base.OnClick; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set { base.OnClick = value; }
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public new bool stored_OnClick()
        {
            return base.stored_OnClick();
        }

        public new TNotifyEvent OnDblClick
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            get { return base.OnDblClick; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set { base.OnDblClick = value; }
        }

        public new TDragDropEvent OnDragDrop
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            get { return base.OnDragDrop; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set { base.OnDragDrop = value; }
        }

        public new TDragOverEvent OnDragOver
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            get { return base.OnDragOver; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set { base.OnDragOver = value; }
        }

        public new TNotifyEvent OnEnter
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            get { return base.OnEnter; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set { base.OnEnter = value; }
        }

        public new TNotifyEvent OnExit
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            get { return base.OnExit; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set { base.OnExit = value; }
        }

        public new TMouseEvent OnMouseDown
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            get { return base.OnMouseDown; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set { base.OnMouseDown = value; }
        }

        public new TMouseMoveEvent OnMouseMove
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            get { return base.OnMouseMove; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set { base.OnMouseMove = value; }
        }

        public new TMouseEvent OnMouseUp
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            get { return base.OnMouseUp; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set { base.OnMouseUp = value; }
        }

        public new TNotifyEvent OnResize
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            get { return base.OnResize; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set { base.OnResize = value; }
        }

        public new TStartDragEvent OnStartDrag
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            get { return base.OnStartDrag; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set { base.OnStartDrag = value; }
        }
    }
}
