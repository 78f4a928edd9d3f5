/*
 * Defines colour palettes and one "modern" way of painting form controls with them.
 * TVifBaseColorMap holds one colour field per screen element, and its constructor calls the
 * abstract InitColors, so a subclass fills the fields as soon as the object is created. The
 * classic map assigns VCL system colour constants and literals; the modern map asks the screen
 * device context for the nearest displayable version of each literal. TVifModernVisualStyle
 * creates and owns a modern map, frees it in Dispose, and reads it through ColorMap in its paint
 * methods. Toggle painting hands the checked mark to DrawPoint, DrawCheck or DrawTip, depending on
 * the part.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Vcl.Units;
using Borland.Vcl;
using CtlType.Units;

namespace BelvaLin
{
	/// <summary>
	/// Abstract basis for all color maps
	/// </summary>
	public abstract partial class TVifBaseColorMap
	{

		/// <summary>
		/// The colour fields are protected internal so that InitColors overrides can assign them
		/// directly. A field that an override does not assign keeps the default TColor value.
		/// </summary>
		protected internal TColor FFieldFocused;
		protected internal TColor FEnabled;
		protected internal TColor FDisabled;
		protected internal TColor FVIFBackground;
		protected internal TColor FEndlessColumnDelimiter;
		protected internal TColor FEndlessFocusedRow;
		protected internal TColor FEndlessFocusedRowText;
		protected internal TColor FEndlessRow;
		protected internal TColor FEndlessRowText;
		protected internal TColor FHyperText;
		protected internal TColor FPanelColor1;
		protected internal TColor FPanelColor2;
		protected internal TColor FPanelColor3;
		protected internal TColor FButtonFrame;
		protected internal TColor FButtonDisabledFrame;
		protected internal TColor FButtonHighlightedFrame;
		protected internal TColor FButton;
		protected internal TColor FButtonFocused;
		protected internal TColor FButtonDown;
		protected internal TColor FFieldFrame;
		protected internal TColor FEndlessHeader;
		protected internal TColor FEndlessHeaderText;
		protected internal TColor FEndlessHeaderDelimiter;
		protected internal TColor FComboArrowBackground;
		protected internal TColor FVIFBackgroundWithPanels;
		protected internal TColor FDisabledText;
		protected internal TColor FEnabledText;
		protected internal TColor FTransferOn;
		protected internal TColor FTransferOff;

		/// <summary>
		/// Runs from the base constructor, before the body of any derived constructor. An override
		/// must therefore not depend on state that a derived constructor body sets up.
		/// </summary>
		public abstract void InitColors();

		public TVifBaseColorMap() 
		{
			// This virtual call dispatches to the concrete map's override, so every property below
			// already returns initialised colours right after construction.
			InitColors();
		}

		/// <summary>
		/// Each colour property is a plain get/set over its field, with no validation or
		/// notification. Changing a colour here redraws nothing by itself; the new value shows only
		/// on the next paint that reads it.
		/// </summary>
		[Browsable(false)]
		public TColor FieldFocused
		{
			get
			{
				return FFieldFocused;
			}
			set
			{
				FFieldFocused = value;
			}
		}

		[Browsable(false)]
		public TColor Enabled
		{
			get
			{
				return FEnabled;
			}
			set
			{
				FEnabled = value;
			}
		}

		[Browsable(false)]
		public TColor Disabled
		{
			get
			{
				return FDisabled;
			}
			set
			{
				FDisabled = value;
			}
		}

		[Browsable(false)]
		public TColor VIFBackground
		{
			get
			{
				return FVIFBackground;
			}
			set
			{
				FVIFBackground = value;
			}
		}

		[Browsable(false)]
		public TColor EndlessColumnDelimiter
		{
			get
			{
				return FEndlessColumnDelimiter;
			}
			set
			{
				FEndlessColumnDelimiter = value;
			}
		}

		[Browsable(false)]
		public TColor EndlessFocusedRow
		{
			get
			{
				return FEndlessFocusedRow;
			}
			set
			{
				FEndlessFocusedRow = value;
			}
		}

		[Browsable(false)]
		public TColor EndlessFocusedRowText
		{
			get
			{
				return FEndlessFocusedRowText;
			}
			set
			{
				FEndlessFocusedRowText = value;
			}
		}

		[Browsable(false)]
		public TColor EndlessRow
		{
			get
			{
				return FEndlessRow;
			}
			set
			{
				FEndlessRow = value;
			}
		}

		[Browsable(false)]
		public TColor EndlessRowText
		{
			get
			{
				return FEndlessRowText;
			}
			set
			{
				FEndlessRowText = value;
			}
		}

		[Browsable(false)]
		public TColor HyperText
		{
			get
			{
				return FHyperText;
			}
			set
			{
				FHyperText = value;
			}
		}

		[Browsable(false)]
		public TColor PanelColor1
		{
			get
			{
				return FPanelColor1;
			}
			set
			{
				FPanelColor1 = value;
			}
		}

		[Browsable(false)]
		public TColor PanelColor2
		{
			get
			{
				return FPanelColor2;
			}
			set
			{
				FPanelColor2 = value;
			}
		}

		[Browsable(false)]
		public TColor PanelColor3
		{
			get
			{
				return FPanelColor3;
			}
			set
			{
				FPanelColor3 = value;
			}
		}

		[Browsable(false)]
		public TColor ButtonFrame
		{
			get
			{
				return FButtonFrame;
			}
			set
			{
				FButtonFrame = value;
			}
		}

		[Browsable(false)]
		public TColor ButtonDisabledFrame
		{
			get
			{
				return FButtonDisabledFrame;
			}
			set
			{
				FButtonDisabledFrame = value;
			}
		}

		[Browsable(false)]
		public TColor ButtonHighlightedFrame
		{
			get
			{
				return FButtonHighlightedFrame;
			}
			set
			{
				FButtonHighlightedFrame = value;
			}
		}

		[Browsable(false)]
		public TColor Button
		{
			get
			{
				return FButton;
			}
			set
			{
				FButton = value;
			}
		}

		[Browsable(false)]
		public TColor ButtonFocused
		{
			get
			{
				return FButtonFocused;
			}
			set
			{
				FButtonFocused = value;
			}
		}

		[Browsable(false)]
		public TColor ButtonDown
		{
			get
			{
				return FButtonDown;
			}
			set
			{
				FButtonDown = value;
			}
		}

		[Browsable(false)]
		public TColor FieldFrame
		{
			get
			{
				return FFieldFrame;
			}
			set
			{
				FFieldFrame = value;
			}
		}

		[Browsable(false)]
		public TColor EndlessHeader
		{
			get
			{
				return FEndlessHeader;
			}
			set
			{
				FEndlessHeader = value;
			}
		}

		[Browsable(false)]
		public TColor EndlessHeaderText
		{
			get
			{
				return FEndlessHeaderText;
			}
			set
			{
				FEndlessHeaderText = value;
			}
		}

		[Browsable(false)]
		public TColor EndlessHeaderDelimiter
		{
			get
			{
				return FEndlessHeaderDelimiter;
			}
			set
			{
				FEndlessHeaderDelimiter = value;
			}
		}

		[Browsable(false)]
		public TColor ComboArrowBackground
		{
			get
			{
				return FComboArrowBackground;
			}
			set
			{
				FComboArrowBackground = value;
			}
		}

		[Browsable(false)]
		public TColor VIFBackgroundWithPanels
		{
			get
			{
				return FVIFBackgroundWithPanels;
			}
			set
			{
				FVIFBackgroundWithPanels = value;
			}
		}

		[Browsable(false)]
		public TColor DisabledText
		{
			get
			{
				return FDisabledText;
			}
			set
			{
				FDisabledText = value;
			}
		}

		[Browsable(false)]
		public TColor EnabledText
		{
			get
			{
				return FEnabledText;
			}
			set
			{
				FEnabledText = value;
			}
		}

		[Browsable(false)]
		public TColor TransferOn
		{
			get
			{
				return FTransferOn;
			}
			set
			{
				FTransferOn = value;
			}
		}

		[Browsable(false)]
		public TColor TransferOff
		{
			get
			{
				return FTransferOff;
			}
			set
			{
				FTransferOff = value;
			}
		}

		#region Base class methods
	

		/// <summary>
		/// Calls the destructor of the object (Delphi syntax)
		/// </summary>
		public void  Free() 
		{
			// TVifModernVisualStyle.Dispose releases its colour map through this method.
			TObjectHelper.Free(this);
		}
		
		/// <summary>
		/// Gets the class type
		/// </summary>
		[return: TAliasType(typeof(Borland.Delphi.__na21253d601aa31a4612b438b))]
		public __na21253d601aa31a4612b438b  ClassType() 
		{
			return TObjectHelper.ClassType(this);
		}
		
		/// <summary>
		/// Gets the class name as string
		/// </summary>
		[TMethod(4u)]
		public static string  ClassName(TVifBaseColorMap.MetaClass Self)
		{
			// This and the following static helpers take the class reference as an explicit Self
			// parameter. Each only forwards to TObjectHelper.
			return TObjectHelper.ClassName(Self);
		}
		
		/// <summary>
		/// Checks, if the class has the specified name
		/// </summary>
		[TMethod(4u)]
		public static bool ClassNameIs(TVifBaseColorMap.MetaClass Self, [In()] string Name)
		{
			return TObjectHelper.ClassNameIs(Self, Name);
		}
		
		/// <summary>
		/// Gets the class type of the parent class
		/// </summary>
		[TMethod(4u)]
		[return: TAliasType(typeof(Borland.Delphi.__na21253d601aa31a4612b438b))]
		public static __na21253d601aa31a4612b438b  ClassParent(TVifBaseColorMap.MetaClass Self)
		{
			return TObjectHelper.ClassParent(Self);
		}
		
		/// <summary>
		/// Gets the class information
		/// </summary>
		[TMethod(4u)]
		public static System.Type ClassInfo(TVifBaseColorMap.MetaClass Self) 
		{
			return TObjectHelper.ClassInfo(Self);
		}
		
		/// <summary>
		/// Tests if the class inherits from the specified class
		/// </summary>
		[TMethod(4u)]
		public static bool InheritsFrom(TVifBaseColorMap.MetaClass Self, __na21253d601aa31a4612b438b AClass)
		{
			return TObjectHelper.InheritsFrom(Self, AClass);
		}
		
		/// <summary>
		/// Get the method address, specified by its name.
		/// </summary>
		[TMethod(4u)]
		public static System.Reflection.MemberInfo MethodAddress(TVifBaseColorMap.MetaClass Self, [In()] string AName)
		{
			return TObjectHelper.MethodAddress(Self, AName);
		}
		
		/// <summary>
		/// Gets the name of the method, specified by the address
		/// </summary>
		[TMethod(4u)]
		public static string MethodName(TVifBaseColorMap.MetaClass Self, System.Reflection.MemberInfo ACode)
		{
			return TObjectHelper.MethodName(Self, ACode);
		}
		
		/// <summary>
		/// Gets the address of the field, specified by its name
		/// </summary>
		public object FieldAddress([In()] string AName)
		{
			return TObjectHelper.FieldAddress(this, AName);
		}
		
		/// <summary>
		/// Dispatches a message
		/// </summary>
		public void  Dispatch(ref object Message)
		{
			TObjectHelper.Dispatch(this, ref Message);
		}
	
		#endregion
	}

	/// <summary>
	/// Classic color map. Gets used to draw the controls in the classic Windows style.
	/// </summary>
	public class TVifClassicColorMap : TVifBaseColorMap
{



		/// <summary>
		/// Most entries are VCL system colour constants, which follow the current Windows colour
		/// scheme. Button, frame, header, combo-arrow, panel-background and EnabledText colours are
		/// not assigned here and stay at the TColor default.
		/// </summary>
		public override void InitColors() 
		{
			// A literal colour, cast through unchecked because TColor is an enum over an integer.
			FFieldFocused = unchecked((TColor) (0x7fffff));
			FEnabled = TColor.clWindow;
			FDisabled = TColor.clBtnFace;
			FVIFBackground = TColor.clBtnFace;
			// unchecked(0) converts implicitly because a literal zero converts to any enum type.
			FEndlessColumnDelimiter = unchecked(0);
			FEndlessFocusedRow = TColor.clActiveCaption;
			FEndlessFocusedRowText = TColor.clCaptionText;
			FEndlessRow = TColor.clWindow;
			FEndlessRowText = TColor.clWindowText;
			FHyperText = TColor.clGreen;
			FPanelColor1 = TColor.clBtnFace;
			FPanelColor2 = TColor.clBtnFace;
			FPanelColor3 = TColor.clBtnFace;
			// The same literal disabled-text colour that the modern map uses.
			FDisabledText = unchecked((TColor) (8421504));
			FTransferOn = TColor.clWhite;
			FTransferOff = TColor.clWhite;
		}
	}

	/// <summary>
	/// Base class for the modern visual style
	/// </summary>
	public class TVifModernVisualStyle : TVifBaseVisualStyle, IDisposable
{

		/// <summary>
		/// Bundles the canvas and target rectangle so that the static DrawTipStroke can receive
		/// both through one ref parameter.
		/// </summary>
		private struct TTipFrame
		{
			public TCanvas Canvas;
			public TRect Rect;
		}

		/// <summary>
		/// Set once Dispose has run, so later Dispose calls do not free the colour map a second
		/// time.
		/// </summary>
		protected internal bool Disposed_;

		/// <summary>
		/// Draws a filled dot in the middle of Rect for a checked round toggle.
		/// </summary>
		internal void DrawPoint(TCanvas Canvas, TRect Rect, bool Enabled)
		{
			int Inset;

			// The inset is a quarter of the width and is applied on all four sides, so the dot
			// spans the middle half. For example, width 12 gives inset 3 and a 6-pixel dot. Height
			// is not used, so a rect taller than it is wide gives an oval.
			Inset = (Rect.Right - Rect.Left) / 4;
			Rect.Top = Rect.Top + Inset;
			Rect.Left = Rect.Left + Inset;
			Rect.Bottom = Rect.Bottom - Inset;
			Rect.Right = Rect.Right - Inset;
			Canvas.Brush.Style = 0;
			if (Enabled == true)
			{
				// Brush and pen share one colour, so the ellipse has no visibly different outline.
				Canvas.Brush.Color = ColorMap.EnabledText;
				Canvas.Pen.Color = ColorMap.EnabledText;
			}
			else
			{
				Canvas.Brush.Color = ColorMap.DisabledText;
				Canvas.Pen.Color = ColorMap.DisabledText;
			}
			Canvas.Ellipse(Rect.Left, Rect.Top, Rect.Right, Rect.Bottom);
		}

		/// <summary>
		/// Draws two crossing diagonals, top-left to bottom-right and bottom-left to top-right, as
		/// three side-by-side passes that thicken each line.
		/// </summary>
		internal void DrawCheck(TCanvas Canvas, TRect Rect, bool Enabled)
		{
			int i;

			// Pulls the right and bottom edges in by one, so the clamped endpoints below stay one
			// pixel inside the original rectangle.
			Rect.Bottom = Rect.Bottom - 1;
			Rect.Right = Rect.Right - 1;
			Canvas.Brush.Style = 0;
			Canvas.Pen.Mode = TPenMode.pmCopy;
			Canvas.Pen.Style = 0;
			Canvas.Pen.Width = 1;
			if (Enabled == true)
			{
				Canvas.Pen.Color = ColorMap.EnabledText;
			}
			else
			{
				Canvas.Pen.Color = ColorMap.DisabledText;
			}
			{
				// _stop is 1, so the loop runs i = -1, 0, 1.
				var _stop = 2 - 1;
				for (i = -2 + 1; i <= _stop; i++)
				{
					// When enabled, only the middle pass (i == 0) uses the text colour and the
					// outer passes use the lighter disabled colour, which softens the edges. When
					// disabled, every pass keeps the disabled colour set before the loop.
					if (Enabled == true)
					{
						if (i == _stop - 1)
						{
							Canvas.Pen.Color = ColorMap.EnabledText;
						}
						else
						{
							Canvas.Pen.Color = ColorMap.DisabledText;
						}
					}
					// MaxIntValue and MinIntValue clamp each shifted endpoint so no pass crosses
					// the rectangle. With Left=Top=2 and Right=Bottom=9 after the trim, pass i =
					// -1 draws (2,3)-(8,9) and (2,8)-(8,2).
					BelvaLin.Units.BelvaLin.LocalDrawLine(Canvas, Borland.Vcl.Units.Math.MaxIntValue(new int[] {Rect.Left + i, Rect.Left}), Borland.Vcl.Units.Math.MaxIntValue(new int[] {Rect.Top - i, Rect.Top}), Borland.Vcl.Units.Math.MinIntValue(new int[] {Rect.Right + i, Rect.Right}), Borland.Vcl.Units.Math.MinIntValue(new int[] {Rect.Bottom - i, Rect.Bottom}));
					BelvaLin.Units.BelvaLin.LocalDrawLine(Canvas, Borland.Vcl.Units.Math.MaxIntValue(new int[] {Rect.Left + i, Rect.Left}), Borland.Vcl.Units.Math.MinIntValue(new int[] {Rect.Bottom + i, Rect.Bottom}), Borland.Vcl.Units.Math.MinIntValue(new int[] {Rect.Right + i, Rect.Right}), Borland.Vcl.Units.Math.MaxIntValue(new int[] {Rect.Top + i, Rect.Top}));
				}
			}
		}

		/// <summary>
		/// Draws a tick mark with a fixed pixel size anchored at Rect's top-left corner. Only Left
		/// and Top are used, so the tick does not scale with the rectangle.
		/// </summary>
		internal void DrawTip(TCanvas Canvas, TRect Rect, bool Enabled)
		{
			TTipFrame Frame;

			Frame.Rect = Rect;
			Frame.Canvas = Canvas;
			if (Enabled == true)
			{
				Frame.Canvas.Pen.Color = ColorMap.EnabledText;
			}
			else
			{
				Frame.Canvas.Pen.Color = ColorMap.DisabledText;
			}

			// Three strokes shifted down by 0, 1 and 2 pixels stack into a tick three pixels
			// thick.
			DrawTipStroke(ref Frame, 0);
			DrawTipStroke(ref Frame, 1);
			DrawTipStroke(ref Frame, 2);
		}

	protected internal override TEndlessScrollBarType GetEndlessScrollBarType()
	{
		// Reports the modern scroll bar kind to the inherited scroll bar logic.
		return TEndlessScrollBarType.estModern;
	}

	public TVifModernVisualStyle()
	{
		// Each style instance creates its own colour map and owns it until Dispose. The field look
		// is set to flat.
		FColorMap = new TVifModernColorMap();
		FFieldLook = TVifFieldLook.vflFlat;
	}

	public virtual void  Dispose()
	{
		if (Disposed_ == false)
		{
			// Frees the map only on the first call; Disposed_ makes further calls do nothing.
			FColorMap.Free();
			Disposed_ = true;
		}
	}

	/// <summary>
	/// Paints one part of a field control. Part 0 is the framed body, part 2 the spin button box
	/// and part 1 the note triangle; any other Part value draws nothing.
	/// </summary>
	public override void PaintFieldCtrl(TCanvas Canvas, TRect Rect, int Part, int State, TColor ColorEnabled)
	{
		switch (Part)
		{
			case 0 :
				Canvas.Brush.Style = 0;
				// State 0 fills with the caller's ColorEnabled; any non-zero State uses the map's
				// Disabled colour.
				if (State == 0)
				{
					Canvas.Brush.Color = ColorEnabled;
				}
				else
				{
					Canvas.Brush.Color = ColorMap.Disabled;
				}
				Canvas.Pen.Color = ColorMap.FieldFrame;
				Canvas.Rectangle(Rect);
				break;
			case 2 :
				CtlType.Units.CtlType.DrawSpinBtnBox(Canvas, Rect, 0);
				break;
			case 1 :
				CtlType.Units.CtlType.DrawFieldNoteTriangle(Canvas, Rect);
				break;
		}
	}

	/// <summary>
	/// Paints a rounded button in two layers: a background fill and rounded body, then corner
	/// pixels and a centred caption. Coordinates are absolute from (1,1) and (0,0), so Rect is
	/// expected to start at the origin of the button's own canvas.
	/// </summary>
	public override void PaintButtonCtrl(TCanvas Canvas, TRect Rect, TVifButtonStates State, string Caption)
	{
		int DrawTextFormat;
		TRect InnerRect;
		TRect TextRect;

		// True when any of the five listed state flags is set. Only a button with none of them
		// takes the plain branch.
		if ((((((uint) (State & TVifButtonStates.vbsDisabled)) | ((uint) (State & TVifButtonStates.vbsDown)) | ((uint) (State & TVifButtonStates.vbsHot)) | ((uint) (State & TVifButtonStates.vbsFocused)) | ((uint) (State & TVifButtonStates.vbsDefaulted))) != 0)))
		{
			Canvas.Brush.Style = 0;
			Canvas.Brush.Color = unchecked((TColor) (0xBDD6D6));
			Canvas.FillRect(Rect);
			// Body colour priority is disabled, then down, then ButtonFocused. Hot, focused and
			// defaulted states all share ButtonFocused, and a disabled button keeps the normal
			// Button colour.
			if ((((uint) (State & TVifButtonStates.vbsDisabled)) != 0))
			{
				Canvas.Brush.Color = ColorMap.Button;
			}
			else if ((((uint) (State & TVifButtonStates.vbsDown)) != 0))
			{
				Canvas.Brush.Color = ColorMap.ButtonDown;
			}
			else
			{
				Canvas.Brush.Color = ColorMap.ButtonFocused;
			}
			Canvas.Pen.Color = ColorMap.ButtonFrame;
			Canvas.RoundRect(1, 1, Rect.Right - 1, Rect.Bottom, 5, 5);
		}
		else
		{
			// The plain, idle button draws the same rounded body with a literal frame colour. It
			// then adds shading lines just above the bottom edge.
			Canvas.Brush.Style = 0;
			Canvas.Brush.Color = unchecked((TColor) (0xBDD6D6));
			Canvas.FillRect(Rect);
			Canvas.Brush.Color = ColorMap.Button;
			Canvas.Pen.Color = unchecked((TColor) (0x733900));
			Canvas.RoundRect(1, 1, Rect.Right - 1, Rect.Bottom, 5, 5);
			Canvas.Pen.Color = unchecked((TColor) (0xBDD6D6));
			Canvas.MoveTo(3, Rect.Bottom - 2);
			Canvas.LineTo(Rect.Right - 3, Rect.Bottom - 2);
			Canvas.Pen.Color = unchecked((TColor) (0xD6DEE7));
			Canvas.MoveTo(2, Rect.Bottom - 3);
			Canvas.LineTo(Rect.Right - 2, Rect.Bottom - 3);
			Canvas.Pen.Color = unchecked((TColor) (0xEFF7F7));
			Canvas.MoveTo(2, Rect.Bottom - 3);
			Canvas.LineTo(Rect.Right - 2, Rect.Bottom - 3);
		}
		// Overwrites the four outer corner pixels and the four pixels one step in, so the square
		// fill does not show past the rounded frame.
		Canvas.set_Pixels(0, 0, unchecked((TColor) (0xEFF7F7)));
		Canvas.set_Pixels(0, Rect.Bottom - 1, unchecked((TColor) (0xEFF7F7)));
		Canvas.set_Pixels(Rect.Right - 1, Rect.Bottom - 1, unchecked((TColor) (0xEFF7F7)));
		Canvas.set_Pixels(Rect.Right - 1, 0, unchecked((TColor) (0xEFF7F7)));
		Canvas.set_Pixels(1, 1, unchecked((TColor) (0xD6DEE7)));
		Canvas.set_Pixels(1, Rect.Bottom - 2, unchecked((TColor) (0xD6DEE7)));
		Canvas.set_Pixels(Rect.Right - 2, Rect.Bottom - 2, unchecked((TColor) (0xD6DEE7)));
		Canvas.set_Pixels(Rect.Right - 2, 1, unchecked((TColor) (0xD6DEE7)));
		DrawTextFormat = 32 /*DT_SINGLELINE*/ | 4 /*DT_VCENTER*/ | 1 /*DT_CENTER*/;
		InnerRect = Rect;
		// Negative deltas shrink the rectangle: 1 pixel horizontally and 2 vertically. For
		// example, (0,0,80,24) becomes (1,2,79,22), and the caption is centred within that.
		Windows.InflateRect(ref InnerRect, -1, -2);
		TextRect = InnerRect;
		// Caption colour: white when pressed, colour 0 when enabled and up, and a literal grey
		// when disabled. The disabled check comes first, so a disabled button that is also down is
		// still grey.
		if ((((uint) (State & TVifButtonStates.vbsDisabled)) == 0))
		{
			if ((((uint) (State & TVifButtonStates.vbsDown)) != 0))
			{
				Canvas.Font.Color = TColor.clWhite;
			}
			else
			{
				Canvas.Font.Color = unchecked(0);
			}
		}
		else
		{
			Canvas.Font.Color = unchecked((TColor) (0xB1B1B1));
		}
		// A null caption passes length 0, so DrawText receives no characters to draw.
		Windows.DrawText(Canvas.Handle, Caption, (Caption == null) ? 0 : Caption.Length, ref TextRect, (uint) (DrawTextFormat));
	}

	/// <summary>
	/// Paints an endless-grid column header: fill, a delimiter line down the left edge, and a
	/// frame-coloured line along the bottom. Like the button, it draws from x = 0 and expects
	/// canvas-relative coordinates.
	/// </summary>
	public override void PaintEndlessHeaderCtrl(TCanvas Canvas, TRect Rect, TRect TextRect, int TextAlign, int State, string Caption)
	{
		Canvas.Brush.Color = ColorMap.EndlessHeader;
		Canvas.Brush.Style = 0;
		Canvas.FillRect(Rect);
		Canvas.Pen.Color = ColorMap.EndlessHeaderDelimiter;
		Canvas.MoveTo(0, 0);
		// GDI LineTo does not draw its end point, so this line stops one pixel above the bottom
		// row that the next line paints.
		Canvas.LineTo(0, (Rect.Bottom - 1));
		Canvas.Pen.Color = ColorMap.FieldFrame;
		Canvas.MoveTo(0, (Rect.Bottom - 1));
		Canvas.LineTo(Rect.Right, (Rect.Bottom - 1));
		Canvas.Font.Color = ColorMap.EndlessHeaderText;
		// Length -1 makes DrawText measure the string itself. TextAlign is passed unchanged as the
		// DrawText format flags.
		Windows.DrawText(Canvas.Handle, Caption, -1, ref TextRect, (uint) (TextAlign));
	}

	public override void PaintBackground(TCanvas Canvas, TRect Rect, ref bool Done)
	{
		// Paints nothing and reports this through Done = false.
		Done = false;
	}

	/// <summary>
	/// Paints a check, radio or tip toggle. Part 4 gets a round outline, and every other part gets
	/// a rectangle. Because Rect is passed by ref, the caller receives it shrunk by 2 pixels on
	/// each side.
	/// </summary>
	public override void PaintToggleCtrl(TCanvas Canvas, ref TRect Rect, int Part, TVifButtonStates State)
	{
		TColor BGColor;

		if ((((uint) (State & TVifButtonStates.vbsDisabled)) == 0))
		{
			// A field is highlighted only when it is enabled, active and in the focused row.
			// Otherwise it uses Enabled, or Disabled when the disabled flag is set.
			if ((((uint) (State & TVifButtonStates.vbsActive)) != 0) && (((uint) (State & TVifButtonStates.vbsFocusedRow)) != 0))
			{
				BGColor = ColorMap.FieldFocused;
			}
			else
			{
				BGColor = ColorMap.Enabled;
			}
		}
		else
		{
			BGColor = ColorMap.Disabled;
		}
		Canvas.Brush.Style = 0;
		Canvas.Brush.Color = BGColor;
		Canvas.Pen.Color = ColorMap.FieldFrame;
		if (Part == 4)
		{
			Canvas.Ellipse(Rect);
		}
		else
		{
			Canvas.Rectangle(Rect);
		}
		// The mark is drawn inside a 2-pixel margin. For example, (0,0,13,13) becomes (2,2,11,11).
		Windows.InflateRect(ref Rect, -2, -2);
		if ((((uint) (State & TVifButtonStates.vbsChecked)) != 0))
		{
			// Only a checked toggle gets a mark: a dot for part 4, crossed diagonals for part 3
			// and a tick for part 5. Any other Part gets no mark. Each helper receives "enabled"
			// as the negation of the disabled flag.
			if (Part == 4)
			{
				DrawPoint(Canvas, Rect, !((((uint) (State & TVifButtonStates.vbsDisabled)) != 0)));
			}
			else if (Part == 3)
			{
				DrawCheck(Canvas, Rect, !((((uint) (State & TVifButtonStates.vbsDisabled)) != 0)));
			}
			else if (Part == 5)
			{
				DrawTip(Canvas, Rect, !((((uint) (State & TVifButtonStates.vbsDisabled)) != 0)));
			}
		}
	}

	/// <summary>
	/// One stroke of the tick: a short segment down-right from (L, T+2+d) to (L+2, T+4+d), then a
	/// longer one up-right to (L+6, T+d). With L=T=4 and d=0, the points are (4,6), (6,8) and
	/// (10,4).
	/// </summary>
	private static void DrawTipStroke(ref TTipFrame Frame, int YDelta)
	{
		BelvaLin.Units.BelvaLin.LocalDrawLine(Frame.Canvas, Frame.Rect.Left, Frame.Rect.Top + 2 + YDelta, Frame.Rect.Left + 2, Frame.Rect.Top + 4 + YDelta);
		BelvaLin.Units.BelvaLin.LocalDrawLine(Frame.Canvas, Frame.Rect.Left + 2, Frame.Rect.Top + 4 + YDelta, Frame.Rect.Left + 6, Frame.Rect.Top + YDelta);
	}

	}

	/// <summary>
	/// Colormap for the modern visual style
	/// </summary>
	public class TVifModernColorMap : TVifBaseColorMap
{



		/// <summary>
		/// Each literal is passed through GetNearestColor on the screen device context. The stored
		/// colour is then one the display can actually show, which differs from the literal only on
		/// limited-colour displays.
		/// </summary>
		public override void InitColors()
		{
			IntPtr Canvas;
			// GetDC with a zero window handle returns the device context for the whole screen.
			Canvas = Windows.GetDC(IntPtr.Zero);
			// The finally block releases the screen DC even if a colour lookup throws, so the DC
			// is not leaked.
			try { 
			FFieldFocused = unchecked((TColor) ((int) Windows.GetNearestColor(Canvas, 0xAAFFFA)));
			FEnabled = unchecked((TColor) ((int) Windows.GetNearestColor(Canvas, 0xffffff)));
			FDisabled = unchecked((TColor) ((int) Windows.GetNearestColor(Canvas, 0xE7E7E7)));
			FVIFBackground = unchecked((TColor) ((int) Windows.GetNearestColor(Canvas, 0xE7E7E7)));
			FEndlessColumnDelimiter = unchecked((TColor) ((int) Windows.GetNearestColor(Canvas, 0xF0F0F0)));
			FEndlessFocusedRow = unchecked((TColor) ((int) Windows.GetNearestColor(Canvas, 0xCEBAB5)));
			FEndlessFocusedRowText = unchecked((TColor) ((int) Windows.GetNearestColor(Canvas, 0x0)));
			FEndlessRow = unchecked((TColor) ((int) Windows.GetNearestColor(Canvas, 0xffffff)));
			FEndlessRowText = unchecked((TColor) ((int) Windows.GetNearestColor(Canvas, 0x0)));
			FHyperText = unchecked((TColor) ((int) Windows.GetNearestColor(Canvas, 0x800000)));
			FTransferOn = unchecked((TColor) ((int) Windows.GetNearestColor(Canvas, 0xffffff)));
			FTransferOff = unchecked((TColor) ((int) Windows.GetNearestColor(Canvas, 0xffffff)));
			FPanelColor1 = unchecked((TColor) ((int) Windows.GetNearestColor(Canvas, 0xE7E7E7)));
			FPanelColor2 = unchecked((TColor) ((int) Windows.GetNearestColor(Canvas, 0xFFE0C1)));
			FPanelColor3 = unchecked((TColor) ((int) Windows.GetNearestColor(Canvas, 0xCECBCE)));
			FButtonFrame = unchecked((TColor) ((int) Windows.GetNearestColor(Canvas, 0x733900)));
			FButtonDisabledFrame = unchecked((TColor) ((int) Windows.GetNearestColor(Canvas, 0x848284)));
			FButtonHighlightedFrame = unchecked((TColor) ((int) Windows.GetNearestColor(Canvas, 0x6B2408)));
			FButton = unchecked((TColor) ((int) Windows.GetNearestColor(Canvas, 0xF7F7F7)));
			FButtonFocused = unchecked((TColor) ((int) Windows.GetNearestColor(Canvas, 0xCEBAB5)));
			FButtonDown = unchecked((TColor) ((int) Windows.GetNearestColor(Canvas, 0xB58E84)));
			FFieldFrame = unchecked((TColor) ((int) Windows.GetNearestColor(Canvas, 0x848284)));
			FEndlessHeader = unchecked((TColor) ((int) Windows.GetNearestColor(Canvas, 0xE7E7E7)));
			FEndlessHeaderText = unchecked((TColor) ((int) Windows.GetNearestColor(Canvas, 0x0)));
			FEndlessHeaderDelimiter = unchecked((TColor) ((int) Windows.GetNearestColor(Canvas, 0x848284)));
			FComboArrowBackground = unchecked((TColor) ((int) Windows.GetNearestColor(Canvas, 0xC0C0C0)));
			FVIFBackgroundWithPanels = unchecked((TColor) ((int) Windows.GetNearestColor(Canvas, 0xF5F5F5)));
			// Unlike the other entries, the disabled-text literal is stored as it is, without a
			// GetNearestColor lookup. FEnabledText is not assigned in this method.
			FDisabledText = unchecked((TColor) (8421504));
			} finally { Windows.ReleaseDC(IntPtr.Zero, Canvas); };
		}
	}
}
