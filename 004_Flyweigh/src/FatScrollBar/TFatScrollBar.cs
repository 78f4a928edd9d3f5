/*
 * Draws and drives a custom scroll bar made of two arrow buttons, two track segments and a
 * draggable thumb. Each part has a rectangle in FAreaRect and a cold, hot or down state in
 * FAreaState. Geometry comes from the control size, Kind, ArrowWidth and ScrollerWidth through
 * RecalculateArrows and RecalculateScroller, and GetScrollerInfo maps Position onto the track.
 * PaintArea renders one area into the off-screen FBuffer, using the colors of the matching
 * TStyleProperty, and copies just that rectangle to the screen. The mouse handlers hit-test the
 * areas, update their states, enable FScrollTimer for arrows and tracks, and turn thumb drags into
 * Position through ScrollToPos; SetPosition raises OnChange when the value differs.
 */
using System;
using System.Linq;
using Borland.Vcl;
using Borland.Delphi;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Borland.Vcl.Units;
using FatScrollBar.Units;
namespace FatScrollBar
{
    [TUnitName("FatScrollBar")]
    public partial class TFatScrollBar : TCustomControl
    {
        /// <summary>
        /// Arrow button length along the scroll axis. The ArrowWidth setter bounds it through
        /// CheckArrowWidth to between 2 and half the control's length on that axis.
        /// </summary>
        internal int FArrowWidth;
        /// <summary>
        /// Thumb length along the scroll axis. The ScrollerWidth setter bounds it through
        /// CheckScrollerWidth, while the constructor assigns it directly.
        /// </summary>
        internal int FScrollerWidth;
        /// <summary>
        /// Value range. The setters keep FMin at zero or above and no greater than FMax, and they
        /// ignore any other value without notice.
        /// </summary>
        internal int FMax;
        internal int FMin;
        /// <summary>
        /// Percentage in 1..100 passed to PercentValue when placing the points of each arrow
        /// triangle.
        /// </summary>
        internal int FArrowStretch;
        /// <summary>
        /// Step sizes. The setters keep both positive: LargeChange is accepted only at or above
        /// SmallChange, and SmallChange only strictly below LargeChange.
        /// </summary>
        internal int FLargeChange;
        internal int FSmallChange;
        /// <summary>
        /// Current value, held inside FMin..FMax by SetPosition. GetScrollerInfo turns it into the
        /// thumb's pixel offset.
        /// </summary>
        internal int FPosition;
        internal TScrollBarKind FKind;
        internal TNotifyEvent FOnChange;
        internal TNotifyEvent FOnMouseIn;
        internal TNotifyEvent FOnMouseOut;
        /// <summary>
        /// Two three-point triangles in control coordinates, one for each arrow rectangle.
        /// RecalculateArrows rebuilds them and PaintArea copies them before drawing.
        /// </summary>
        internal TPoint[][] FArrowPoly;
        /// <summary>
        /// Area rectangles. Painting and hit-testing index them by (int)TScrollbarArea. The
        /// recalculation methods fill literal indexes 0 and 1 with the arrows, 2 with the track
        /// before the thumb, 3 with the track after it, and 4 with the thumb.
        /// </summary>
        internal TRect[] FAreaRect;
        /// <summary>
        /// Cold, hot or down state of each area. The mouse handlers repaint an area only when its
        /// entry changes.
        /// </summary>
        internal TAreaState[] FAreaState;
        /// <summary>
        /// Area that took the left-button press, or saNone. MouseMove checks it to tell a thumb
        /// drag from a held button, and MouseUp checks it to decide whether to end scrolling.
        /// </summary>
        internal TScrollbarArea DownAt;
        /// <summary>
        /// Set when the thumb is pressed and cleared in AreaMouseUp.
        /// </summary>
        internal bool Scrolling;
        internal TPoint ScrollPos;
        /// <summary>
        /// Offset of the press point from the thumb's top-left corner. ScrollToPos subtracts it so
        /// the thumb keeps the same grab point under the cursor while dragging.
        /// </summary>
        internal TPoint ScrollOffset;
        /// <summary>
        /// Created disabled with a 50 ms interval. It is enabled when an arrow or track area is
        /// pressed and disabled on a left-button release.
        /// </summary>
        internal TTimer FScrollTimer;
        /// <summary>
        /// Area whose press enabled the timer.
        /// </summary>
        internal TScrollbarArea FScrollArea;
        /// <summary>
        /// Last button, shift state and position seen by the mouse handlers. AreaMouseDown reads
        /// Pos from it.
        /// </summary>
        internal TMouseState FMouseState;
        /// <summary>
        /// Off-screen bitmap that Resize sizes to the control. PaintArea draws here before copying
        /// to the screen.
        /// </summary>
        internal TBitmap FBuffer;
        protected internal int GetInterval()
        {
            return FScrollTimer.Interval;
        }

        /// <summary>
        /// Accepts only 1..9999. A value of 0, any negative and anything of 10000 or more leave the
        /// interval unchanged without error.
        /// </summary>
        protected internal void SetInterval([In] int Value)
        {
            if ((Value > 0) && (Value < 10000))
            {
                FScrollTimer.Interval = Value;
            }
        }

        /// <summary>
        /// A change of orientation moves arrows, tracks and thumb onto the other axis, so every
        /// area is rebuilt before the repaint. The arrow and thumb widths keep their current values
        /// and are not checked again.
        /// </summary>
        protected internal void SetKind([In] TScrollBarKind Value)
        {
            if (FKind != Value)
            {
                FKind = Value;
                RecalculateAreas();
                Repaint();
            }
        }

        /// <summary>
        /// Only the thumb and the two tracks depend on the thumb length, so the arrows are left as
        /// they are.
        /// </summary>
        protected internal void SetScrollerWidth([In] int Value)
        {
            int newWidth;
            newWidth = CheckScrollerWidth(Value);
            if (newWidth != FScrollerWidth)
            {
                FScrollerWidth = newWidth;
                RecalculateScroller();
                Repaint();
            }
        }

        /// <summary>
        /// Arrow length shifts where the tracks and thumb start, so the whole layout is rebuilt.
        /// </summary>
        protected internal void SetArrowWidth([In] int Value)
        {
            int newWidth;
            newWidth = CheckArrowWidth(Value);
            if (newWidth != FArrowWidth)
            {
                FArrowWidth = newWidth;
                RecalculateAreas();
                Repaint();
            }
        }

        /// <summary>
        /// The raw value is compared before clamping to 1..100. For example, 150 is stored as 100,
        /// and 0 or a negative is stored as 1.
        /// </summary>
        protected internal void SetArrowStretch([In] int Value)
        {
            if (Value != FArrowStretch)
            {
                if (Value <= 0) FArrowStretch = 1;
                else if (Value > 100) FArrowStretch = 100;
                else FArrowStretch = Value;
                RecalculateAreas();
                Repaint();
            }
        }

        /// <summary>
        /// Ignores values below zero or below Min. FMax is stored before Position is reassigned, so
        /// SetPosition clamps against the new bound. For example, lowering Max from 100 to 40 with
        /// Position 70 makes Position 40 and raises OnChange.
        /// </summary>
        protected internal void SetMax([In] int Value)
        {
            if ((Value != FMax) && (Value >= 0) && (Value >= FMin))
            {
                FMax = Value;
                Position = Borland.Vcl.Units.Math.Min(FMax, Position);
                RecalculateScroller();
                Repaint();
            }
        }

        /// <summary>
        /// Mirrors SetMax. It ignores values below zero or above Max, then raises Position to at
        /// least the new Min through the Position setter.
        /// </summary>
        protected internal void SetMin([In] int Value)
        {
            if ((Value != FMin) && (Value >= 0) && (Value <= FMax))
            {
                FMin = Value;
                Position = System.Math.Max(FMin, Position);
                RecalculateScroller();
                Repaint();
            }
        }

        /// <summary>
        /// Ignored unless positive and at least SmallChange. With the defaults of 5 and 1,
        /// LargeChange = 1 is accepted and 0 is not.
        /// </summary>
        protected internal void SetLargeChange([In] int Value)
        {
            if ((Value != FLargeChange) && (Value >= FSmallChange) && (Value > 0)) FLargeChange = Value;
        }

        /// <summary>
        /// Must be positive and strictly below LargeChange. With LargeChange 5, SmallChange = 5 is
        /// ignored and 4 is accepted.
        /// </summary>
        protected internal void SetSmallChange([In] int Value)
        {
            if ((Value != FSmallChange) && (Value > 0) && (Value < FLargeChange)) FSmallChange = Value;
        }

        /// <summary>
        /// The comparison uses the requested value, so a request that clamps back to the current
        /// position still recalculates, repaints and raises OnChange. For example, with Max 100 and
        /// Position 100, setting 150 fires OnChange while Position stays 100.
        /// </summary>
        protected internal void SetPosition([In] int Value)
        {
            if (Value != FPosition)
            {
                FPosition = Borland.Vcl.Units.Math.EnsureRange(Value, FMin, FMax);
                RecalculateScroller();
                // Only the two tracks and the thumb move with Position, so the arrows are not
                // repainted.
                PaintArea(TScrollbarArea.saTrackDown);
                PaintArea(TScrollbarArea.saScroller);
                PaintArea(TScrollbarArea.saTrackUp);
                ScrollerChanged();
            }
        }

        /// <summary>
        /// Renders one area in the style for its current state. It fills and frames the rectangle
        /// on FBuffer, draws the arrow triangle on top for arrow areas, then copies only that
        /// rectangle to the control canvas, so neighbouring areas keep what was last drawn.
        /// </summary>
        protected internal void PaintArea([In] TScrollbarArea Area)
        {
            TColor border = default(TColor), fill = default(TColor);
            TBrushStyle bStyle = default(TBrushStyle), fStyle = default(TBrushStyle);
            TBitmap bBitmap = null, fBitmap = null;
            TRect aRect;
            TPoint[] aPoints = new TPoint[3];
            TStyleProperty sPoly, sArea;
            TCanvas bCanvas;
            aRect = FAreaRect[(int)Area];
            switch (Area)
            {
                case TScrollbarArea.saArrowDown:
                case TScrollbarArea.saArrowUp:
                    sPoly = FStyleArrow;
                    sArea = FStyleArrowButton;
                    // The triangle is copied into a local array and the polygon is drawn from that
                    // copy.
                    Array.Copy(FArrowPoly[(int)Area], aPoints, 3);
                    break;

                case TScrollbarArea.saTrackDown:
                case TScrollbarArea.saTrackUp: sArea = FStyleTrack; sPoly = null; break;
                case TScrollbarArea.saScroller: sArea = FStyleScroller; sPoly = null; break;
                // Any other value, such as saNone, has nothing to draw.
                default: return;
            }
            bCanvas = FBuffer.Canvas;
            // GetStyleByState fills the ref arguments with the border and fill colors, brush
            // styles and bitmaps for this area's state.
            GetStyleByState(FAreaState[(int)Area], sArea, ref border, ref fill, ref bStyle, ref fStyle, ref bBitmap, ref fBitmap);
            {
                // A fill bitmap that has content takes priority over the solid fill color and
                // brush style.
                if (fBitmap.Empty)
                {
                    bCanvas.Brush.Color = fill;
                    bCanvas.Brush.Style = fStyle;
                }
                else bCanvas.Brush.Bitmap = fBitmap;
                bCanvas.FillRect(aRect);
                // FrameRect paints with the brush, not the pen, so the border color, style or
                // bitmap is loaded into Brush before the frame is drawn.
                if (bBitmap.Empty)
                {
                    bCanvas.Brush.Color = border;
                    bCanvas.Brush.Style = bStyle;
                }
                else bCanvas.Brush.Bitmap = bBitmap;
                bCanvas.FrameRect(aRect);
            }
            // Arrow areas get a second layer, the triangle. It is filled from FStyleArrow's fill
            // settings and outlined with that style's border color set on the pen.
            if (sPoly != null)
            {
                bCanvas = FBuffer.Canvas;
                GetStyleByState(FAreaState[(int)Area], sPoly, ref border, ref fill, ref bStyle, ref fStyle, ref bBitmap, ref fBitmap);
                if (fBitmap.Empty)
                {
                    bCanvas.Brush.Color = fill;
                    bCanvas.Brush.Style = fStyle;
                }
                else bCanvas.Brush.Bitmap = fBitmap;
                bCanvas.Pen.Color = border;
                bCanvas.Polygon(aPoints);
            }
            // All layers are composed off-screen first and reach the control in one copy of the
            // area's rectangle.
            Canvas.CopyRect(aRect, FBuffer.Canvas, aRect);
        }

        /// <summary>
        /// Bounds an arrow length to between 2 and half the control's size along the scroll axis.
        /// For example, a horizontal bar of Width 150 allows 2..75, so 100 becomes 75 and 1 becomes
        /// 2. A kind other than the two handled returns 2.
        /// </summary>
        protected internal int CheckArrowWidth([In] int AWidth)
        {
            int max = 2, maxWidth;
            switch (FKind)
            {
                case TScrollBarKind.sbHorizontal: maxWidth = Width / 2; break;
                case TScrollBarKind.sbVertical: maxWidth = Height / 2; break;
                default: return max;
            }
            if (AWidth < max) return max;
            else if (AWidth > maxWidth) return maxWidth;
            else return AWidth;
        }

        /// <summary>
        /// Leaves room for both arrows plus one pixel. For example, Width 150 with arrows of 18
        /// gives an upper bound of 150 - 36 - 1 = 113. The lower bound of 2 is tested first, so a
        /// request below 2 returns 2 even when the upper bound is smaller.
        /// </summary>
        protected internal int CheckScrollerWidth([In] int AWidth)
        {
            int max = 2, maxWidth;
            switch (FKind)
            {
                case TScrollBarKind.sbHorizontal: maxWidth = Width - (FArrowWidth << 1) - 1; break;
                case TScrollBarKind.sbVertical: maxWidth = Height - (FArrowWidth << 1) - 1; break;
                default: return max;
            }
            if (AWidth < max) return max;
            else if (AWidth > maxWidth) return maxWidth;
            else return AWidth;
        }

        /// <summary>
        /// Raises OnChange with the control as Sender, but only when a handler is assigned.
        /// </summary>
        protected internal void ScrollerChanged()
        {
            if (FOnChange != null) FOnChange(this);
        }

        /// <summary>
        /// Records the event in FMouseState, takes focus, then walks the five areas listed in
        /// AreaOrder. With the left button held, the area under the cursor becomes down and DownAt,
        /// and AreaMouseDown starts a drag or the timer. Without it the area becomes hot, and every
        /// area not under the cursor becomes cold.
        /// </summary>
        protected internal override void MouseDown(TMouseButton Button, TShiftState Shift, int X, int Y)
        {
            TScrollbarArea a;
            TAreaState state;
            base.MouseDown(Button, Shift, X, Y);
            FMouseState.Button = Button;
            FMouseState.Shift = Shift;
            FMouseState.Pos = Types.Point(X, Y);
            SetFocus();
            for (var orderIndex = 0; orderIndex <= 4; orderIndex++)
            {
                a = FatScrollBar.Units.FatScrollBar.AreaOrder[orderIndex];
                if (Types.PtInRect(FAreaRect[(int)a], FMouseState.Pos))
                {
                    // Shift is a bit set, and the ssLeft bit tells whether the left button is
                    // down.
                    if (((int)Shift & (1 << (int)TShiftStateEnum.ssLeft)) != 0)
                    {
                        state = TAreaState.asDown;
                        DownAt = a;
                        AreaMouseDown(a);
                    }
                    else state = TAreaState.asHot;
                    // Repainting only on a state change keeps unchanged areas from being redrawn
                    // on every event.
                    if (FAreaState[(int)a] != state)
                    {
                        FAreaState[(int)a] = state;
                        PaintArea(a);
                    }
                }
                else
                {
                    state = TAreaState.asCold;
                    if (FAreaState[(int)a] != state)
                    {
                        FAreaState[(int)a] = state;
                        PaintArea(a);
                    }
                }
            }

        }

        /// <summary>
        /// Releasing the left button stops the timer before the hit test. The area under the cursor
        /// turns hot. DownAt is reset to saNone, and AreaMouseUp ends scrolling, only when the
        /// release lands on the area that was pressed.
        /// </summary>
        protected internal override void MouseUp(TMouseButton Button, TShiftState Shift, int X, int Y)
        {
            TScrollbarArea a;
            TAreaState state;
            base.MouseUp(Button, Shift, X, Y);
            FMouseState.Button = Button;
            FMouseState.Shift = Shift;
            FMouseState.Pos = Types.Point(X, Y);
            if (Button == TMouseButton.mbLeft) FScrollTimer.Enabled = false;
            for (var orderIndex = 0; orderIndex <= 4; orderIndex++)
            {
                a = FatScrollBar.Units.FatScrollBar.AreaOrder[orderIndex];
                if (Types.PtInRect(FAreaRect[(int)a], FMouseState.Pos))
                {
                    if (DownAt == a)
                    {
                        AreaMouseUp(a);
                        state = TAreaState.asHot;
                        DownAt = TScrollbarArea.saNone;
                    }
                    else state = TAreaState.asHot;
                    if (FAreaState[(int)a] != state)
                    {
                        FAreaState[(int)a] = state;
                        PaintArea(a);
                    }
                }
                else
                {
                    state = TAreaState.asCold;
                    if (FAreaState[(int)a] != state)
                    {
                        FAreaState[(int)a] = state;
                        PaintArea(a);
                    }
                }
            }

        }

        /// <summary>
        /// While the left button holds the thumb, each move goes straight to ScrollToPos and no
        /// area states change. Otherwise the areas are hit-tested as in MouseDown, except that only
        /// the area already recorded in DownAt can become down; any other area under the cursor
        /// turns hot.
        /// </summary>
        protected internal override void MouseMove(TShiftState Shift, int X, int Y)
        {
            TScrollbarArea a;
            TAreaState state;
            base.MouseMove(Shift, X, Y);
            FMouseState.Shift = Shift;
            FMouseState.Pos = Types.Point(X, Y);
            if ((((int)Shift & (1 << (int)TShiftStateEnum.ssLeft)) != 0) && (DownAt == TScrollbarArea.saScroller)) ScrollToPos(X, Y);
            else
                for (var orderIndex = 0; orderIndex <= 4; orderIndex++)
                {
                    a = FatScrollBar.Units.FatScrollBar.AreaOrder[orderIndex];
                    if (Types.PtInRect(FAreaRect[(int)a], FMouseState.Pos))
                    {
                        if ((((int)Shift & (1 << (int)TShiftStateEnum.ssLeft)) != 0) && (DownAt == a))
                        {
                            state = TAreaState.asDown;
                            // Each move over the held area calls AreaMouseDown again, which
                            // enables the timer again for arrows and tracks. Moving off the area
                            // only repaints it cold and leaves the timer as it was.
                            AreaMouseDown(a);
                        }
                        else state = TAreaState.asHot;
                        if (FAreaState[(int)a] != state)
                        {
                            FAreaState[(int)a] = state;
                            PaintArea(a);
                        }
                    }
                    else
                    {
                        state = TAreaState.asCold;
                        if (FAreaState[(int)a] != state)
                        {
                            FAreaState[(int)a] = state;
                            PaintArea(a);
                        }
                    }
                }

        }

        /// <summary>
        /// The buffer is resized before the areas are rebuilt, so the rectangles PaintArea copies
        /// lie inside it.
        /// </summary>
        protected internal override void Resize()
        {
            FBuffer.Width = Width;
            FBuffer.Height = Height;
            RecalculateAreas();
            base.Resize();
        }

        /// <summary>
        /// Style edits change only colors and brushes, so a full repaint without recalculating
        /// geometry is enough; the other three style handlers do the same.
        /// </summary>
        protected internal void StyleArrowChanged(object Sender)
        {
            Repaint();
        }

        protected internal void StyleArrowButtonChanged(object Sender)
        {
            Repaint();
        }

        protected internal void StyleScrollerChanged(object Sender)
        {
            Repaint();
        }

        protected internal void StyleTrackChanged(object Sender)
        {
            Repaint();
        }

        protected internal void AreaClick([In] TScrollbarArea Area)
        {
        }

        /// <summary>
        /// Pressing the thumb starts a drag and records where inside the thumb it was grabbed. For
        /// example, a press at X = 71 on a thumb starting at 66 gives an X offset of 5. Any other
        /// area is stored in FScrollArea, and the timer, whose OnTimer is DoScrollTimer, is
        /// enabled.
        /// </summary>
        protected internal void AreaMouseDown([In] TScrollbarArea Area)
        {
            if (Area == TScrollbarArea.saScroller)
            {
                Scrolling = true;
                ScrollPos = FMouseState.Pos;
                ScrollOffset = Types.Point(ScrollPos.X - FAreaRect[4].Left, ScrollPos.Y - FAreaRect[4].Top);
            }
            else
            {
                FScrollArea = Area;
                FScrollTimer.Enabled = true;
            }
        }

        /// <summary>
        /// Ends both a thumb drag and timer scrolling, whichever area is passed.
        /// </summary>
        protected internal void AreaMouseUp([In] TScrollbarArea Area)
        {
            Scrolling = false;
            FScrollTimer.Enabled = false;
        }

        /// <summary>
        /// Maps a cursor coordinate to a Position. The free track is the control length minus both
        /// arrows and the thumb; subtracting the first arrow and the grab offset from the cursor
        /// gives the thumb's leading edge within it. For example, Width 150, arrows and thumb 18,
        /// range 0..100 and offset 5 give size 96; X = 71 gives value 48, ratio 50, Position 50. A
        /// zero size makes the ratio infinite or NaN, which throws OverflowException.
        /// </summary>
        protected internal void ScrollToPos([In] int X, [In] int Y)
        {
            double ratio;
            int val;
            double tmp;
            int size, value;
            if (Kind == TScrollBarKind.sbHorizontal)
            {
                size = Width - (2 * FArrowWidth) - FScrollerWidth;
                value = X - FArrowWidth - ScrollOffset.X;
                tmp = (value / (double)size) * 100;
                if (Double.IsInfinity(tmp) || Double.IsNaN(tmp)) throw new OverflowException();
                else
                    ratio = tmp;
            }
            else if (Kind == TScrollBarKind.sbVertical)
            {
                size = Height - (2 * FArrowWidth) - FScrollerWidth;
                value = Y - FArrowWidth - ScrollOffset.Y;
                tmp = (value / (double)size) * 100;
                if (Double.IsInfinity(tmp) || Double.IsNaN(tmp)) throw new OverflowException();
                else
                    ratio = tmp;
            }
            else return;
            // The result is scaled into Min..Max; SetPosition then clamps it into Min..Max, so
            // dragging past either end pins the thumb.
            val = (int)checked((long)System.Math.Round(Min + (ratio * (Max - Min)) / 100));
            // Assigning through Position runs SetPosition, which clamps the value, repaints the
            // tracks and thumb, and raises OnChange. Math.Round above rounds midpoints to even, so
            // 12.5 becomes 12.
            Position = val;
        }

        /// <summary>
        /// Computes the thumb rectangle. It spans the full cross-axis size and FScrollerWidth along
        /// the axis, and its leading edge sits Position's share of the free track past the first
        /// arrow. For example, arrows of 18 on Width 150 with a thumb of 18 leave size 132 - 18 -
        /// 18 = 96, so Position 50 in 0..100 gives ofs 50 and X = 18 + 48 = 66. It reads the arrow
        /// rectangles, so RecalculateArrows must run first.
        /// </summary>
        protected internal void GetScrollerInfo(ref int X, ref int Y, ref int W, ref int H)
        {
            double ofs;
            int size;
            switch (FKind)
            {
                case TScrollBarKind.sbHorizontal:
                    size = FAreaRect[1].Left - FAreaRect[0].Right - FScrollerWidth;
                    W = FScrollerWidth;
                    H = Height;
                    // With Max equal to Min the thumb sits at the start of the track instead of
                    // dividing by zero.
                    if (FMax != FMin)
                    {
                        ofs = (FPosition - FMin) / (double)(FMax - FMin) * 100;
                        if (Double.IsInfinity(ofs) || Double.IsNaN(ofs)) throw new OverflowException();
                    }
                    else ofs = 0;
                    X = (int)(FAreaRect[0].Right + checked((long)System.Math.Round(ofs * size / 100)));
                    Y = 0;
                    break;

                case TScrollBarKind.sbVertical:
                    size = FAreaRect[1].Top - FAreaRect[0].Bottom - FScrollerWidth;
                    W = Width;
                    H = FScrollerWidth;
                    if (FMax != FMin)
                    {
                        ofs = (FPosition - FMin) / (double)(FMax - FMin) * 100;
                        if (Double.IsInfinity(ofs) || Double.IsNaN(ofs)) throw new OverflowException();
                    }
                    else ofs = 0;
                    Y = (int)(FAreaRect[0].Bottom + checked((long)System.Math.Round(ofs * size / 100)));
                    X = 0;
                    break;
            }
        }

        /// <summary>
        /// Places the arrow rectangles at both ends of the axis and builds each triangle from
        /// PercentValue of the arrow and cross-axis sizes. The points use FArrowStretch, 100 -
        /// FArrowStretch and, for the first point's cross-axis position, 50. The second triangle
        /// swaps the two percentages along the axis, so it is the mirror of the first.
        /// </summary>
        protected internal void RecalculateArrows()
        {
            TPoint[] tmpArr = new TPoint[3];
            int i;
            switch (FKind)
            {
                case TScrollBarKind.sbHorizontal:
                    FAreaRect[0] = Types.Bounds(0, 0, FArrowWidth, Height);
                    tmpArr[0] = Types.Point(FatScrollBar.Units.FatScrollBar.PercentValue(FArrowWidth, FArrowStretch), FatScrollBar.Units.FatScrollBar.PercentValue(Height, 50));
                    tmpArr[1] = Types.Point(FatScrollBar.Units.FatScrollBar.PercentValue(FArrowWidth, 100 - FArrowStretch), FatScrollBar.Units.FatScrollBar.PercentValue(Height, FArrowStretch));
                    tmpArr[2] = Types.Point(FatScrollBar.Units.FatScrollBar.PercentValue(FArrowWidth, 100 - FArrowStretch), FatScrollBar.Units.FatScrollBar.PercentValue(Height, 100 - FArrowStretch));
                    // The first arrow starts at the origin, so its points are already in control
                    // coordinates.
                    Array.Copy(tmpArr, FArrowPoly[0], 3);
                    FAreaRect[1] = Types.Bounds(Width - FArrowWidth, 0, FArrowWidth, Height);
                    tmpArr[0] = Types.Point(FatScrollBar.Units.FatScrollBar.PercentValue(FArrowWidth, 100 - FArrowStretch), FatScrollBar.Units.FatScrollBar.PercentValue(Height, 50));
                    tmpArr[1] = Types.Point(FatScrollBar.Units.FatScrollBar.PercentValue(FArrowWidth, FArrowStretch), FatScrollBar.Units.FatScrollBar.PercentValue(Height, FArrowStretch));
                    tmpArr[2] = Types.Point(FatScrollBar.Units.FatScrollBar.PercentValue(FArrowWidth, FArrowStretch), FatScrollBar.Units.FatScrollBar.PercentValue(Height, 100 - FArrowStretch));
                    Array.Copy(tmpArr, FArrowPoly[1], 3);
                    // The second arrow's points are built relative to its own rectangle, then
                    // shifted by that rectangle's left edge into control coordinates.
                    for (i = 0; i <= 2; i++) FArrowPoly[1][i].X = tmpArr[i].X + FAreaRect[1].Left;
                    break;

                case TScrollBarKind.sbVertical:
                    FAreaRect[0] = Types.Bounds(0, 0, Width, FArrowWidth);
                    tmpArr[0] = Types.Point(FatScrollBar.Units.FatScrollBar.PercentValue(Width, 50), FatScrollBar.Units.FatScrollBar.PercentValue(FArrowWidth, FArrowStretch));
                    tmpArr[1] = Types.Point(FatScrollBar.Units.FatScrollBar.PercentValue(Width, FArrowStretch), FatScrollBar.Units.FatScrollBar.PercentValue(FArrowWidth, 100 - FArrowStretch));
                    tmpArr[2] = Types.Point(FatScrollBar.Units.FatScrollBar.PercentValue(Width, 100 - FArrowStretch), FatScrollBar.Units.FatScrollBar.PercentValue(FArrowWidth, 100 - FArrowStretch));
                    Array.Copy(tmpArr, FArrowPoly[0], 3);
                    FAreaRect[1] = Types.Bounds(0, Height - FArrowWidth, Width, FArrowWidth);
                    tmpArr[0] = Types.Point(FatScrollBar.Units.FatScrollBar.PercentValue(Width, 50), FatScrollBar.Units.FatScrollBar.PercentValue(FArrowWidth, 100 - FArrowStretch));
                    tmpArr[1] = Types.Point(FatScrollBar.Units.FatScrollBar.PercentValue(Width, FArrowStretch), FatScrollBar.Units.FatScrollBar.PercentValue(FArrowWidth, FArrowStretch));
                    tmpArr[2] = Types.Point(FatScrollBar.Units.FatScrollBar.PercentValue(Width, 100 - FArrowStretch), FatScrollBar.Units.FatScrollBar.PercentValue(FArrowWidth, FArrowStretch));
                    Array.Copy(tmpArr, FArrowPoly[1], 3);
                    // Same shift as the horizontal case, applied to Y by the second arrow's top
                    // edge.
                    for (i = 0; i <= 2; i++) FArrowPoly[1][i].Y = tmpArr[i].Y + FAreaRect[1].Top;
                    break;
            }
        }

        /// <summary>
        /// Arrows come first because the thumb and track rectangles are measured from the arrow
        /// rectangles.
        /// </summary>
        protected internal void RecalculateAreas()
        {
            RecalculateArrows();
            RecalculateScroller();
        }

        /// <summary>
        /// Stores the thumb rectangle at index 4 and fills the gaps on either side as tracks: index
        /// 2 runs from the first arrow's end to the thumb, and index 3 from the thumb's end to the
        /// second arrow. With the thumb at 66..84 on Width 150 and arrows of 18, the tracks are
        /// 18..66 and 84..132.
        /// </summary>
        protected internal void RecalculateScroller()
        {
            int X = 0, Y = 0, W = 0, H = 0;
            GetScrollerInfo(ref X, ref Y, ref W, ref H);
            FAreaRect[4] = Types.Bounds(X, Y, W, H);
            switch (FKind)
            {
                case TScrollBarKind.sbHorizontal:
                    FAreaRect[2] = Types.Rect(FAreaRect[0].Right, 0, FAreaRect[4].Left, Height);
                    FAreaRect[3] = Types.Rect(FAreaRect[4].Right, 0, FAreaRect[1].Left, Height);
                    break;

                case TScrollBarKind.sbVertical:
                    FAreaRect[2] = Types.Rect(0, FAreaRect[0].Bottom, Width, FAreaRect[4].Top);
                    FAreaRect[3] = Types.Rect(0, FAreaRect[4].Bottom, Width, FAreaRect[1].Top);
                    break;
            }
        }

        /// <summary>
        /// Steps the enum value by one from saArrowDown until it reaches saNone, so every area must
        /// sit consecutively before saNone in TScrollbarArea.
        /// </summary>
        protected internal override void Paint()
        {
            TScrollbarArea a = TScrollbarArea.saArrowDown;
            do
            {
                PaintArea(a);
                a = (TScrollbarArea)((byte)a + 1);
            } while (a != TScrollbarArea.saNone);
        }

        /// <summary>
        /// The arrays and buffer are allocated before any size is set. Setting Width or Height goes
        /// through SetBounds, which here calls Resize and writes the buffer and area rectangles.
        /// </summary>
        public TFatScrollBar(Component AOwner) : base(AOwner)
        {
            TPoint[][] arrowPoly = new TPoint[2][];
            for (var polyIndex = 0; polyIndex <= 1; polyIndex++) arrowPoly[polyIndex] = new TPoint[3];
            FArrowPoly = arrowPoly;
            FAreaRect = new TRect[6];
            FAreaState = new TAreaState[6];
            FBuffer = new TBitmap();
            FLargeChange = 5;
            FSmallChange = 1;
            FMin = 0;
            FMax = 100;
            FPosition = 0;
            // The timer starts disabled; AreaMouseDown enables it.
            FScrollTimer = new TTimer(this);
            {
                var timer = FScrollTimer;
                timer.Enabled = false;
                timer.Interval = 50;
                timer.OnTimer = DoScrollTimer;
            }
            // Each style reports its changes to a handler that repaints. Colors are set for the
            // border and fill in the cold, hot and down states.
            FStyleArrow = new TStyleProperty(this);
            {
                var arrowStyle = FStyleArrow;
                arrowStyle.set_OnChange(StyleArrowChanged);
                arrowStyle.Border.ColorCold = TColor.clWindowText;
                arrowStyle.Fill.ColorCold = TColor.clWindowText;
                arrowStyle.Border.ColorHot = TColor.clWindow;
                arrowStyle.Fill.ColorHot = TColor.clWindow;
                arrowStyle.Border.ColorDown = TColor.clWindow;
                arrowStyle.Fill.ColorDown = TColor.clWindow;
            }
            FStyleArrowButton = new TStyleProperty(this);
            {
                var arrowButtonStyle = FStyleArrowButton;
                arrowButtonStyle.set_OnChange(StyleArrowButtonChanged);
                arrowButtonStyle.Border.ColorCold = TColor.clBtnShadow;
                arrowButtonStyle.Fill.ColorCold = TColor.clBtnFace;
                arrowButtonStyle.Border.ColorHot = TColor.clBtnShadow;
                arrowButtonStyle.Fill.ColorHot = TColor.clBtnShadow;
                arrowButtonStyle.Border.ColorDown = TColor.clWindow;
                arrowButtonStyle.Fill.ColorDown = TColor.clWindowText;
            }
            FStyleTrack = new TStyleProperty(this);
            {
                var trackStyle = FStyleTrack;
                trackStyle.set_OnChange(StyleTrackChanged);
                trackStyle.Border.ColorCold = TColor.clBtnShadow;
                trackStyle.Fill.ColorCold = TColor.clWindow;
                trackStyle.Border.ColorHot = TColor.clBtnShadow;
                trackStyle.Fill.ColorHot = TColor.clBtnShadow;
                trackStyle.Border.ColorDown = TColor.clWindow;
                trackStyle.Fill.ColorDown = TColor.clWindowText;
            }
            FStyleScroller = new TStyleProperty(this);
            {
                var scrollerStyle = FStyleScroller;
                scrollerStyle.set_OnChange(StyleScrollerChanged);
                scrollerStyle.Border.ColorCold = TColor.clBtnShadow;
                scrollerStyle.Fill.ColorCold = TColor.clBtnFace;
                scrollerStyle.Border.ColorHot = TColor.clBtnShadow;
                scrollerStyle.Fill.ColorHot = TColor.clBtnShadow;
                scrollerStyle.Border.ColorDown = TColor.clWindow;
                scrollerStyle.Fill.ColorDown = TColor.clWindowText;
            }
            // Width is set before ArrowWidth, so CheckArrowWidth measures 18 against a length of
            // 150; a horizontal bar allows up to 75.
            Width = 150;
            ArrowWidth = 18;
            ArrowStretch = 35;
            // Height follows the arrow width, making the control as thick as one arrow button.
            Height = FArrowWidth;
            // Assigned straight to the field, so CheckScrollerWidth does not apply to this first
            // thumb length.
            FScrollerWidth = ArrowWidth;
            DownAt = TScrollbarArea.saNone;
        }

        /// <summary>
        /// Disposed_ turns repeated calls into no-ops. The timer, the four styles and the buffer
        /// are freed before the base destructor runs.
        /// </summary>
        public override void Destroy()
        {
            if (!Disposed_)
            {
                FScrollTimer.Free();
                FStyleArrow.Free();
                FStyleArrowButton.Free();
                FStyleTrack.Free();
                FStyleScroller.Free();
                FBuffer.Free();
                base.Destroy();
                Disposed_ = true;
            }
        }

        /// <summary>
        /// After the base applies the new bounds, Resize rebuilds the buffer and the areas.
        /// </summary>
        public override void SetBounds(int ALeft, int ATop, int AWidth, int AHeight)
        {
            base.SetBounds(ALeft, ATop, AWidth, AHeight);
            Resize();
        }

        [MessageMethod(45075)]
        public virtual void CMMouseEnter(ref TMessage M)
        {
            // Only raises OnMouseIn; area states are updated by the mouse moves that follow.
            if (FOnMouseIn != null) FOnMouseIn(this);
        }

        [MessageMethod(45076)]
        public virtual void CMMouseLeave(ref TMessage M)
        {
            // A move with no buttons to (-1, -1), left of and above every area rectangle, turns
            // every area cold before OnMouseOut is raised.
            MouseMove(0, -1, -1);
            if (FOnMouseOut != null) FOnMouseOut(this);
        }

        [MessageMethod(5)]
        public virtual new void WMSize(ref TWMSize M)
        {
            base.WMSize(ref M);
            // As with SetBounds, the buffer and areas are rebuilt after the base handles the
            // message.
            Resize();
        }

        /// <summary>
        /// Routed through SetKind, so a change rebuilds the layout.
        /// </summary>
        [Browsable(true)]
        public TScrollBarKind Kind
        {
            get
            {
                return FKind;
            }

            [param: In]
            set
            {
                SetKind(value);
            }
        }

        /// <summary>
        /// This and the other republished base properties only forward to the inherited
        /// implementation.
        /// </summary>
        [Browsable(true), DefaultValue((short)0)]
        public TAlign Align
        {
            get
            {
                return base.Align;
            }
            set
            {
                base.Align = value;
            }
        }

        public new TAnchors Anchors
        {
            get
            {
                return base.Anchors;
            }

            set
            {
                base.Anchors = value;
            }
        }

        public new bool stored_Anchors()
        {
            return base.stored_Anchors();
        }

        [Browsable(true)]
        public int ArrowWidth
        {
            get
            {
                return FArrowWidth;
            }

            [param: In]
            set
            {
                SetArrowWidth(value);
            }
        }

        [Browsable(true)]
        public int ArrowStretch
        {
            get
            {
                return FArrowStretch;
            }

            [param: In]
            set
            {
                SetArrowStretch(value);
            }
        }

        public new TBiDiMode BiDiMode
        {
            get
            {
                return base.BiDiMode;
            }

            set
            {
                base.BiDiMode = value;
            }
        }

        public new bool stored_BiDiMode()
        {
            return base.stored_BiDiMode();
        }

        [Browsable(true)]
        public TSizeConstraints Constraints
        {
            get
            {
                return base.Constraints;
            }

            [param: In]
            set
            {
                base.Constraints = value;
            }
        }

        [Browsable(true), DefaultValue((short)(-12))]
        public TCursor DragCursor
        {
            get
            {
                return base.DragCursor;
            }
            set
            {
                base.DragCursor = value;
            }
        }

        [Browsable(true), DefaultValue((short)0)]
        public TDragKind DragKind
        {
            get
            {
                return base.DragKind;
            }
            set
            {
                base.DragKind = value;
            }
        }

        [Browsable(true), DefaultValue((short)0)]
        public TDragMode DragMode
        {
            get
            {
                return base.DragMode;
            }
            set
            {
                base.DragMode = value;
            }
        }

        public new bool Enabled
        {
            get
            {
                return base.Enabled;
            }

            set
            {
                base.Enabled = value;
            }
        }

        public new bool stored_Enabled()
        {
            return base.stored_Enabled();
        }

        /// <summary>
        /// The step-size, range and position properties all go through validating setters that drop
        /// invalid values without error.
        /// </summary>
        [Browsable(true)]
        public int LargeChange
        {
            get
            {
                return FLargeChange;
            }

            [param: In]
            set
            {
                SetLargeChange(value);
            }
        }

        [Browsable(true)]
        public int Max
        {
            get
            {
                return FMax;
            }

            [param: In]
            set
            {
                SetMax(value);
            }
        }


        [Browsable(true)]
        public int Min
        {
            get
            {
                return FMin;
            }

            [param: In]
            set
            {
                SetMin(value);
            }
        }

        [Browsable(true), DefaultValue((short)(-1))]
        public bool ParentBiDiMode
        {
            get
            {
                return base.ParentBiDiMode;
            }
            set
            {
                base.ParentBiDiMode = value;
            }
        }

        [Browsable(true), DefaultValue((short)(-1))]
        public bool ParentShowHint
        {
            get
            {
                return base.ParentShowHint;
            }
            set
            {
                base.ParentShowHint = value;
            }
        }

        [Browsable(true)]
        public TPopupMenu PopupMenu
        {
            get
            {
                return base.PopupMenu;
            }
            set
            {
                base.PopupMenu = value;
            }
        }

        [Browsable(true)]
        public int Position
        {
            get
            {
                return FPosition;
            }

            [param: In]
            set
            {
                SetPosition(value);
            }
        }

        public new bool ShowHint
        {
            get
            {
                return base.ShowHint;
            }

            set
            {
                base.ShowHint = value;
            }
        }

        public new bool stored_ShowHint()
        {
            return base.stored_ShowHint();
        }

        [Browsable(true)]
        public int SmallChange
        {
            get
            {
                return FSmallChange;
            }

            [param: In]
            set
            {
                SetSmallChange(value);
            }
        }

        public new bool Visible
        {
            get
            {
                return base.Visible;
            }

            set
            {
                base.Visible = value;
            }
        }

        public new bool stored_Visible()
        {
            return base.stored_Visible();
        }

        /// <summary>
        /// Goes through GetInterval and SetInterval, so only 1..9999 is stored.
        /// </summary>
        [Browsable(true)]
        public int ScrollInterval
        {
            get
            {
                return GetInterval();
            }

            [param: In]
            set
            {
                SetInterval(value);
            }
        }

        /// <summary>
        /// Assigns the reference directly. Nothing is recalculated or repainted, and the new
        /// object's OnChange is whatever the caller set; the other three style properties behave
        /// the same way.
        /// </summary>
        [Browsable(true)]
        public TStyleProperty StyleArrow
        {
            get
            {
                return FStyleArrow;
            }
            set
            {
                FStyleArrow = value;
            }
        }

        [Browsable(true)]
        public TStyleProperty StyleArrowButton
        {
            get
            {
                return FStyleArrowButton;
            }
            set
            {
                FStyleArrowButton = value;
            }
        }

        [Browsable(true)]
        public TStyleProperty StyleScroller
        {
            get
            {
                return FStyleScroller;
            }
            set
            {
                FStyleScroller = value;
            }
        }

        [Browsable(true)]
        public TStyleProperty StyleTrack
        {
            get
            {
                return FStyleTrack;
            }
            set
            {
                FStyleTrack = value;
            }
        }

        /// <summary>
        /// Bounded by CheckScrollerWidth on assignment.
        /// </summary>
        [Browsable(true)]
        public int ScrollerWidth
        {
            get
            {
                return FScrollerWidth;
            }

            [param: In]
            set
            {
                SetScrollerWidth(value);
            }
        }

        /// <summary>
        /// Synchronized makes each accessor lock on the control instance while it runs.
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        public TNotifyEvent get_OnChange()
        {
            return FOnChange;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public void set_OnChange(TNotifyEvent Value)
        {
            FOnChange = Value;
        }

        /// <summary>
        /// Adding a handler overwrites the single stored delegate instead of combining, so only the
        /// last one added runs. Removing has no effect, so passing null to set_OnChange is what
        /// detaches it.
        /// </summary>
        public event TNotifyEvent OnChange
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                set_OnChange(value);
            }
            remove
            {
            }
        }

        /// <summary>
        /// These accessors forward to the inherited events, exposing them as get_ and set_ method
        /// pairs.
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        public TContextPopupEvent get_OnContextPopup()
        {
            return base.OnContextPopup;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public void set_OnContextPopup(TContextPopupEvent Value)
        {
            base.OnContextPopup = Value;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public TDragDropEvent get_OnDragDrop()
        {
            return base.OnDragDrop;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public void set_OnDragDrop(TDragDropEvent Value)
        {
            base.OnDragDrop = Value;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public TDragOverEvent get_OnDragOver()
        {
            return base.OnDragOver;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public void set_OnDragOver(TDragOverEvent Value)
        {
            base.OnDragOver = Value;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public TEndDragEvent get_OnEndDock()
        {
            return base.OnEndDock;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public void set_OnEndDock(TEndDragEvent Value)
        {
            base.OnEndDock = Value;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public TEndDragEvent get_OnEndDrag()
        {
            return base.OnEndDrag;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public void set_OnEndDrag(TEndDragEvent Value)
        {
            base.OnEndDrag = Value;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public TStartDockEvent get_OnStartDock()
        {
            return base.OnStartDock;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public void set_OnStartDock(TStartDockEvent Value)
        {
            base.OnStartDock = Value;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public TStartDragEvent get_OnStartDrag()
        {
            return base.OnStartDrag;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public void set_OnStartDrag(TStartDragEvent Value)
        {
            base.OnStartDrag = Value;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public TNotifyEvent get_OnMouseIn()
        {
            return FOnMouseIn;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public void set_OnMouseIn(TNotifyEvent Value)
        {
            FOnMouseIn = Value;
        }

        /// <summary>
        /// Uses the same single-handler scheme as OnChange: adding replaces FOnMouseIn and removing
        /// does nothing.
        /// </summary>
        public event TNotifyEvent OnMouseIn
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                set_OnMouseIn(value);
            }
            remove
            {
            }
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public TNotifyEvent get_OnMouseOut()
        {
            return FOnMouseOut;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public void set_OnMouseOut(TNotifyEvent Value)
        {
            FOnMouseOut = Value;
        }

        /// <summary>
        /// Adding replaces FOnMouseOut and removing does nothing, as with OnChange.
        /// </summary>
        public event TNotifyEvent OnMouseOut
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                set_OnMouseOut(value);
            }
            remove
            {
            }
        }

        /// <summary>
        /// Forward to the inherited mouse events.
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        public TMouseEvent get_OnMouseDown()
        {
            return base.OnMouseDown;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public void set_OnMouseDown(TMouseEvent Value)
        {
            base.OnMouseDown = Value;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public TMouseMoveEvent get_OnMouseMove()
        {
            return base.OnMouseMove;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public void set_OnMouseMove(TMouseMoveEvent Value)
        {
            base.OnMouseMove = Value;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public TMouseEvent get_OnMouseUp()
        {
            return base.OnMouseUp;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public void set_OnMouseUp(TMouseEvent Value)
        {
            base.OnMouseUp = Value;
        }


    }
}
