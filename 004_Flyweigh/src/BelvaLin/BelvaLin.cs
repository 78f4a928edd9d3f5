/*
 * Paints field frames, push buttons, header cells and check/radio toggles in a classic 3D look,
 * for the visual-style hierarchy whose abstract base is declared below. The base holds the color
 * map and field look that a concrete style fills in its constructor, and exposes them as read-only
 * properties. The classic class reads ColorMap whenever it picks between enabled and disabled
 * colors. PaintToggleCtrl draws the frame or circle and shrinks the caller's rectangle. For
 * checked states it then hands the inner area to DrawPoint, DrawCheck or DrawTip.
 */
namespace BelvaLin {
	using Borland.Delphi;
	using Borland.Vcl;
	using CtlType;
	using System;
	using System.ComponentModel;
	using System.Runtime.InteropServices;
	using System.Reflection;

	[TUnitName("BelvaLin")]
	public class TVifClassicVisualStyle : BelvaLin.TVifBaseVisualStyle, System.IDisposable
	{
		/// <summary>
		/// Set once Dispose has run, so a second call does not free the color map again.
		/// </summary>
		protected internal bool Disposed_;
		/// <summary>
		/// Fills a circle in Rect, shrunk on every side by a quarter of the rectangle's width; the
		/// height plays no part in the inset. For a 7-pixel-wide rect spanning 3..10 the inset is 7
		/// / 4 = 1, so the ellipse spans 4..9. Pen and brush share one color, so the outline blends
		/// into the fill.
		/// </summary>
		internal void DrawPoint(TCanvas Canvas, TRect Rect, bool Enabled)
		{
			int Inset = (Rect.Right - Rect.Left) / 4;
			Rect.Top = Rect.Top + Inset;
			Rect.Left = Rect.Left + Inset;
			Rect.Bottom = Rect.Bottom - Inset;
			Rect.Right = Rect.Right - Inset;
			Canvas.Brush.Style = TBrushStyle.bsSolid;
			if(Enabled) {
				Canvas.Brush.Color = this.ColorMap.EnabledText;
				Canvas.Pen.Color = this.ColorMap.EnabledText;
			}
			else {
				Canvas.Brush.Color = this.ColorMap.DisabledText;
				Canvas.Pen.Color = this.ColorMap.DisabledText;
			}
			Canvas.Ellipse(Rect.Left, Rect.Top, Rect.Right, Rect.Bottom);
		}

		/// <summary>
		/// Draws an X of two diagonals, each three lines thick, into Rect after trimming its right
		/// and bottom edges by one pixel.
		/// </summary>
		internal void DrawCheck(TCanvas Canvas, TRect Rect, bool Enabled)
		{
			Rect.Bottom = Rect.Bottom - 1;
			Rect.Right = Rect.Right - 1;
			Canvas.Brush.Style = TBrushStyle.bsSolid;
			Canvas.Pen.Mode = TPenMode.pmCopy;
			Canvas.Pen.Style = TPenStyle.psSolid;
			Canvas.Pen.Width = 1;
			if((Enabled)) {
				Canvas.Pen.Color = this.ColorMap.EnabledText;
			}
			else {
				Canvas.Pen.Color = this.ColorMap.DisabledText;
			}
			// Spread is 1, so Offset runs -1, 0, 1 and each diagonal gets three parallel lines.
			int Spread = 2 - 1;
			int Offset = -Spread;
			if(Offset <= Spread) {
				do {
					// When enabled, only the middle pass (Offset 0, which equals Spread - 1) uses
					// the text color and the two outer passes use the disabled color; when
					// disabled, every pass keeps the disabled pen set above.
					if((Enabled)) {
						if(Offset == Spread - 1) {
							Canvas.Pen.Color = this.ColorMap.EnabledText;
						}
						else {
							Canvas.Pen.Color = this.ColorMap.DisabledText;
						}
					}
					// The Max/Min clamps keep each shifted line inside Rect. With Left = Top = 0
					// and Right = Bottom = 9, the falling diagonal is (0,1)-(8,9) for Offset -1,
					// (0,0)-(9,9) for Offset 0 and (1,0)-(9,8) for Offset 1. The next call mirrors
					// this for the rising diagonal.
					BelvaLin.Units.BelvaLin.LocalDrawLine(Canvas, Borland.Vcl.Units.Math.MaxIntValue(new int[] {(Rect.Left + Offset), Rect.Left}), Borland.Vcl.Units.Math.MaxIntValue(new int[] {(Rect.Top - Offset), Rect.Top}), Borland.Vcl.Units.Math.MinIntValue(new int[] {(Rect.Right + Offset), Rect.Right}), Borland.Vcl.Units.Math.MinIntValue(new int[] {(Rect.Bottom - Offset), Rect.Bottom}));
					BelvaLin.Units.BelvaLin.LocalDrawLine(Canvas, Borland.Vcl.Units.Math.MaxIntValue(new int[] {(Rect.Left + Offset), Rect.Left}), Borland.Vcl.Units.Math.MinIntValue(new int[] {(Rect.Bottom + Offset), Rect.Bottom}), Borland.Vcl.Units.Math.MinIntValue(new int[] {(Rect.Right + Offset), Rect.Right}), Borland.Vcl.Units.Math.MaxIntValue(new int[] {(Rect.Top + Offset), Rect.Top}));
					Offset += 1;
				} while(Offset <= Spread);
			}
		}

		/// <summary>
		/// Draws a tick three lines thick by stacking three copies of the same two-segment line,
		/// one pixel apart.
		/// </summary>
		internal void DrawTip(TCanvas Canvas, TRect Rect, bool Enabled)
		{
			if((Enabled)) {
				Canvas.Pen.Color = this.ColorMap.EnabledText;
			}
			else {
				Canvas.Pen.Color = this.ColorMap.DisabledText;
			}
			DrawTipLines(Canvas, Rect, 0);
			DrawTipLines(Canvas, Rect, 1);
			DrawTipLines(Canvas, Rect, 2);
		}

		/// <summary>
		/// Each call draws one copy of the tick from the rect's top-left corner. It runs down from
		/// (Left, Top+2) to (Left+2, Top+4), then up to (Left+6, Top), all lowered by YDelta. Right
		/// and Bottom are not read, so the tick is always 7 pixels wide whatever the rect's size.
		/// </summary>
		private static void DrawTipLines(TCanvas Canvas, TRect Rect, int YDelta)
		{
			BelvaLin.Units.BelvaLin.LocalDrawLine(Canvas, Rect.Left, Rect.Top + 2 + YDelta, Rect.Left + 2, Rect.Top + 4 + YDelta);
			BelvaLin.Units.BelvaLin.LocalDrawLine(Canvas, Rect.Left + 2, Rect.Top + 4 + YDelta, Rect.Left + 6, Rect.Top + YDelta);
		}

		protected internal override TEndlessScrollBarType GetEndlessScrollBarType()
		{
			return TEndlessScrollBarType.estSystem;
		}

		/// <summary>
		/// Each style instance creates its own color map, which Dispose later frees; the base-class
		/// ColorMap and FieldLook properties return these two fields.
		/// </summary>
		public TVifClassicVisualStyle()
		{
			this.FColorMap = new TVifClassicColorMap();
			this.FFieldLook = TVifFieldLook.vfl3D;
		}

		public virtual void Dispose()
		{
			if(this.Disposed_) {
				return;
			}
			this.FColorMap.Free();
			this.Disposed_ = true;
		}

		/// <summary>
		/// Part selects what to draw: 0 the 3D field frame, 1 the note triangle, 2 the spin button
		/// box; any other value draws nothing. Only Part 0 reads State: 0 takes the caller's
		/// ColorEnabled, and any non-zero State takes the style's disabled color.
		/// </summary>
		public override void PaintFieldCtrl(TCanvas Canvas, TRect Rect, int Part, int State, TColor ColorEnabled)
		{
			if(Part == 0) {
				TColor FrameColor;
				if(State == 0) {
					FrameColor = ColorEnabled;
				}
				else {
					FrameColor = this.ColorMap.Disabled;
				}
				CtlType.Units.CtlType.Draw3DFrame(Canvas, Rect, false, true, FrameColor);
			}
			else {
				if(Part == 2) {
					CtlType.Units.CtlType.DrawSpinBtnBox(Canvas, Rect, 0);
				}
				else {
					if(Part == 1) {
						CtlType.Units.CtlType.DrawFieldNoteTriangle(Canvas, Rect);
					}
				}
			}
		}

		/// <summary>
		/// Draws the button face in one of three looks, then the caption and an optional focus
		/// rectangle. The pressed flag is tested first, so a pressed button ignores the focused and
		/// defaulted flags for its frame. The caption and focus steps below test the flags again on
		/// their own.
		/// </summary>
		public override void PaintButtonCtrl(TCanvas Canvas, TRect Rect, BelvaLin.TVifButtonStates State, string Caption)
		{
			TRect InnerRect;
			if((State & BelvaLin.TVifButtonStates.vbsDown) != 0) {
				InnerRect = Rect;
				Canvas.Brush.Style = TBrushStyle.bsSolid;
				Canvas.Brush.Color = unchecked((TColor)0xff00000f);
				Canvas.Pen.Color = 0;
				Canvas.Rectangle(InnerRect);
				Borland.Vcl.Units.Windows.InflateRect(ref InnerRect, -1, -1);
				Canvas.Pen.Color = unchecked((TColor)0xff000010);
				Canvas.Rectangle(InnerRect);
			}
			else {
				// Focused and defaulted buttons share one frame: the rectangle outlined with pen
				// color 0, then a second ring of edge lines drawn inside it.
				if((((State & BelvaLin.TVifButtonStates.vbsFocused) != 0) || ((State & BelvaLin.TVifButtonStates.vbsDefaulted) != 0))) {
					Canvas.Brush.Style = TBrushStyle.bsSolid;
					Canvas.Brush.Color = unchecked((TColor)0xff00000f);
					Canvas.Pen.Color = 0;
					Canvas.Rectangle(Rect);
					Canvas.Pen.Color = unchecked((TColor)0xff000014);
					Canvas.MoveTo(1, Rect.Bottom - 3);
					Canvas.LineTo(1, 1);
					Canvas.LineTo(Rect.Right - 2, 1);
					Canvas.Pen.Color = 0;
					Canvas.MoveTo(Rect.Right - 2, 1);
					Canvas.LineTo(Rect.Right - 2, Rect.Bottom - 2);
					Canvas.LineTo(0, Rect.Bottom - 2);
					Canvas.Pen.Color = unchecked((TColor)0xff000010);
					Canvas.MoveTo(Rect.Right - 3, 2);
					Canvas.LineTo(Rect.Right - 3, Rect.Bottom - 3);
					Canvas.LineTo(1, Rect.Bottom - 3);
				}
				else {
					Canvas.Brush.Style = TBrushStyle.bsSolid;
					Canvas.Brush.Color = unchecked((TColor)0xff00000f);
					Canvas.Pen.Color = unchecked((TColor)0xff000014);
					Canvas.Rectangle(Rect);
					Canvas.Pen.Color = 0;
					Canvas.MoveTo(Rect.Right - 1, 0);
					Canvas.LineTo(Rect.Right - 1, Rect.Bottom - 1);
					Canvas.LineTo(0, Rect.Bottom - 1);
					Canvas.set_Pixels(0, Rect.Bottom - 1, 0);
					Canvas.Pen.Color = unchecked((TColor)0xff000010);
					Canvas.MoveTo(Rect.Right - 2, 1);
					Canvas.LineTo(Rect.Right - 2, Rect.Bottom - 2);
					Canvas.LineTo(0, Rect.Bottom - 2);
				}
			}
			// The pressed branch may have changed InnerRect, so it is reset from Rect. The caption
			// area is inset 1 pixel horizontally and 2 vertically, and a pressed button nudges the
			// text one pixel right and down.
			InnerRect = Rect;
			Borland.Vcl.Units.Windows.InflateRect(ref InnerRect, -1, -2);
			TRect TextRect = InnerRect;
			if((State & BelvaLin.TVifButtonStates.vbsDown) != 0) {
				Borland.Vcl.Units.Windows.OffsetRect(ref TextRect, 1, 1);
			}
			if((State & BelvaLin.TVifButtonStates.vbsDisabled) == 0) {
				// A null Caption gives a length of 0 through the null-conditional, so no exception
				// is raised for it.
				Borland.Vcl.Units.Windows.DrawText(Canvas.Handle, Caption, (Caption?.Length).GetValueOrDefault(), ref TextRect, 37);
			}
			else {
				// Disabled captions are drawn twice. The first pass is offset one pixel right and
				// down in one color. The second pass is back at the normal position, in a second
				// color with a clear brush, over the first.
				Borland.Vcl.Units.Windows.OffsetRect(ref TextRect, 1, 1);
				Canvas.Font.Color = unchecked((TColor)0xff000014);
				Borland.Vcl.Units.Windows.DrawText(Canvas.Handle, Caption, (Caption?.Length).GetValueOrDefault(), ref TextRect, 37);
				Borland.Vcl.Units.Windows.OffsetRect(ref TextRect, -1, -1);
				Canvas.Font.Color = unchecked((TColor)0xff000010);
				Canvas.Brush.Style = TBrushStyle.bsClear;
				Borland.Vcl.Units.Windows.DrawText(Canvas.Handle, Caption, (Caption?.Length).GetValueOrDefault(), ref TextRect, 37);
			}
			// The focus rectangle is inset a further 3 and 2 pixels from InnerRect. For a button
			// rect 0,0,75,25 the caption area is 1,2,74,23 and the focus rectangle 4,4,71,21.
			if((State & BelvaLin.TVifButtonStates.vbsFocused) != 0) {
				Borland.Vcl.Units.Windows.InflateRect(ref InnerRect, -3, -2);
				Canvas.DrawFocusRect(InnerRect);
			}
		}

		/// <summary>
		/// Draws the header cell with the Windows DrawFrameControl call, then the caption. State 2
		/// adds an extra flag to the frame state and shifts the text; State 0 draws an additional
		/// inner ring of lines; other states get the plain frame.
		/// </summary>
		public override void PaintEndlessHeaderCtrl(TCanvas Canvas, TRect Rect, TRect TextRect, int TextAlign, int State, string Caption)
		{
			int FrameState = 8208;
			if((State == 2)) {
				FrameState = FrameState | 512;
			}
			// DrawFrameControl takes the rectangle by reference, so it gets a copy and Rect keeps
			// its original edges for the lines drawn below.
			TRect FrameRect = Rect;
			Borland.Vcl.Units.Windows.DrawFrameControl(Canvas.Handle, ref FrameRect, 4, (uint)FrameState);
			if((State == 0)) {
				Canvas.MoveTo(1, Rect.Bottom - 2);
				Canvas.Pen.Color = unchecked((TColor)0xff00000f);
				Canvas.LineTo(1, 1);
				Canvas.LineTo(Rect.Right - 1, 1);
				Canvas.MoveTo(Rect.Right - 2, 2);
				Canvas.LineTo(Rect.Right - 2, Rect.Bottom - 2);
				Canvas.LineTo(1, Rect.Bottom - 2);
			}
			if((State == 2)) {
				// Left, Top and Right move by one pixel but Bottom stays put, so the text area
				// loses one pixel of height.
				TextRect = Borland.Vcl.Units.Types.Rect((TextRect.Left + 1), (TextRect.Top + 1), TextRect.Right + 1, TextRect.Bottom);
			}
			Canvas.Brush.Color = unchecked((TColor)0xff00000f);
			// A length of -1 lets DrawText measure the caption itself, and TextAlign is passed
			// straight through as its format flags.
			Borland.Vcl.Units.Windows.DrawText(Canvas.Handle, Caption, -1, ref TextRect, (uint)TextAlign);
		}

		/// <summary>
		/// This style draws no background and reports Done as false.
		/// </summary>
		public override void PaintBackground(TCanvas Canvas, TRect Rect, ref bool Done)
		{
			Done = false;
		}

		/// <summary>
		/// Rect is passed by reference: after the frame is drawn it is shrunk by 3 pixels on every
		/// side. The caller sees that inner rectangle on return even when nothing is checked.
		/// </summary>
		public override void PaintToggleCtrl(TCanvas Canvas, ref TRect Rect, int Part, BelvaLin.TVifButtonStates State)
		{
			// Active and focused-row together pick the focused color, otherwise the enabled color
			// is used, and the disabled flag overrides both. FrameColor only reaches the square
			// frame; the Part 4 circle takes just the disabled flag.
			TColor FrameColor;
			if((State & BelvaLin.TVifButtonStates.vbsDisabled) == 0) {
				if((((State & BelvaLin.TVifButtonStates.vbsActive) != 0) && ((State & BelvaLin.TVifButtonStates.vbsFocusedRow) != 0))) {
					FrameColor = this.ColorMap.FieldFocused;
				}
				else {
					FrameColor = this.ColorMap.Enabled;
				}
			}
			else {
				FrameColor = this.ColorMap.Disabled;
			}
			bool IsDisabled = ((State & BelvaLin.TVifButtonStates.vbsDisabled) != 0);
			if(Part == 4) {
				CtlType.Units.CtlType.Draw3DCircle(Canvas, Rect, IsDisabled);
			}
			else {
				CtlType.Units.CtlType.Draw3DFrame(Canvas, Rect, false, true, FrameColor);
			}
			Borland.Vcl.Units.Windows.InflateRect(ref Rect, -3, -3);
			// A mark is drawn only for checked states: Part 4 gets a point, Part 3 the X, Part 5
			// the tick; other parts leave the inner area empty. A 13-pixel toggle leaves a 7-pixel
			// inner rect, so DrawPoint's inset is 1 and the X spans 6 pixels after DrawCheck's
			// trim.
			if((State & BelvaLin.TVifButtonStates.vbsChecked) != 0) {
				if(Part == 4) {
					this.DrawPoint(Canvas, Rect, !((State & BelvaLin.TVifButtonStates.vbsDisabled) != 0));
				}
				else {
					if(Part == 3) {
						this.DrawCheck(Canvas, Rect, !((State & BelvaLin.TVifButtonStates.vbsDisabled) != 0));
					}
					else {
						if(Part == 5) {
							this.DrawTip(Canvas, Rect, !((State & BelvaLin.TVifButtonStates.vbsDisabled) != 0));
						}
					}
				}
			}
		}
	}

	[TUnitName("BelvaLin")]
	public abstract partial class TVifBaseVisualStyle
	{
		/// <summary>
		/// Filled by each concrete style's constructor and read through the ColorMap property.
		/// </summary>
		protected internal TVifBaseColorMap FColorMap;
		protected internal TVifFieldLook FFieldLook;
		/// <summary>
		/// Backs the EndlessScrollBarType property, so each concrete style supplies its own value.
		/// </summary>
		protected internal abstract TEndlessScrollBarType GetEndlessScrollBarType();

		public abstract void PaintFieldCtrl(TCanvas Canvas, TRect Rect, int Part, int State, TColor ColorEnabled);

		public abstract void PaintButtonCtrl(TCanvas Canvas, TRect Rect, BelvaLin.TVifButtonStates State, string Caption);

		public abstract void PaintEndlessHeaderCtrl(TCanvas Canvas, TRect Rect, TRect TextRect, int TextAlign, int State, string Caption);

		public abstract void PaintBackground(TCanvas Canvas, TRect Rect, ref bool Done);

		public abstract void PaintToggleCtrl(TCanvas Canvas, ref TRect Rect, int Part, BelvaLin.TVifButtonStates State);

		[Browsable(false)]
		public TEndlessScrollBarType EndlessScrollBarType {
			get {
				return this.GetEndlessScrollBarType();
			}
		}

		[Browsable(false)]
		public TVifBaseColorMap ColorMap {
			get {
				return this.FColorMap;
			}
		}

		[Browsable(false)]
		public TVifFieldLook FieldLook {
			get {
				return this.FFieldLook;
			}
		}

		/// <summary>
		/// This and the following members forward to TObjectHelper, passing this instance or the
		/// given metaclass.
		/// </summary>
		public void Free()
		{
			TObjectHelper.Free(this);
		}

		[return: TAliasType(typeof(__na21253d601aa31a4612b438b))]
		public __na21253d601aa31a4612b438b ClassType()
		{
			return TObjectHelper.ClassType(this);
		}

		[TMethod(4)]
		public static string ClassName(MetaClass Self)
		{
			return TObjectHelper.ClassName(Self);
		}

		[TMethod(4)]
		public static bool ClassNameIs(MetaClass Self, [In] string Name)
		{
			return TObjectHelper.ClassNameIs(Self, Name);
		}

		[TMethod(4)]
		[return: TAliasType(typeof(__na21253d601aa31a4612b438b))]
		public static __na21253d601aa31a4612b438b ClassParent(MetaClass Self)
		{
			return TObjectHelper.ClassParent(Self);
		}

		[TMethod(4)]
		public static System.Type ClassInfo(MetaClass Self)
		{
			return TObjectHelper.ClassInfo(Self);
		}

		[TMethod(4)]
		public static bool InheritsFrom(MetaClass Self, __na21253d601aa31a4612b438b AClass)
		{
			return TObjectHelper.InheritsFrom(Self, AClass);
		}

		[TMethod(4)]
		public static MemberInfo MethodAddress(MetaClass Self, [In] string AName)
		{
			return TObjectHelper.MethodAddress(Self, AName);
		}

		[TMethod(4)]
		public static string MethodName(MetaClass Self, MemberInfo ACode)
		{
			return TObjectHelper.MethodName(Self, ACode);
		}

		public object FieldAddress([In] string AName)
		{
			return TObjectHelper.FieldAddress(this, AName);
		}

		public void Dispatch(ref object Message)
		{
			TObjectHelper.Dispatch(this, ref Message);
		}
	}
}
