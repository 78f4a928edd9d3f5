/*
 * Supplies shared constants and stateless static helpers for VCL controls. The helpers copy layout
 * properties between controls, order controls by position, and paint 3D frames, circles, spin
 * buttons, dotted rectangles and marker triangles on a TCanvas. Others build numeric format masks,
 * format floats, parse field numbers, apply preset fonts and match accelerator keys. The static
 * constructor forces the class constructors of the units this class depends on, so their static
 * state exists before any helper here runs. The mask builder works through a 13-byte
 * length-prefixed buffer that is read and written only through GetMaskString and SetMaskString.
 * The dotted-rectangle painter chains four PaintDottedLine calls that share one PaintDotInfo, so
 * the dot pattern carries across corners.
 */
using Borland.Vcl;

using Borland.Vcl.Units;

using System.Text;

using Borland.Delphi.Units;

using System;

using MelneDex;

using MelneDex.Units;

using Borland.Delphi;

using EvdeVel.Units;

using DelfViewBridgeUnit.Units;


using BelvaLin.Units;

using System.Runtime.InteropServices;

using System.Runtime.CompilerServices;

namespace CtlType.Units {
	/// <summary>
	/// This class defines a sub set of Delphi unit CtlType
	/// </summary>
	public sealed partial class CtlType {

#region Delphi CONST definitions
                                       		
		/// <summary>
		/// Custom message identifiers form one block from 0x3000 to 0x300C, with 0x3002 not
		/// assigned here, so a new identifier must avoid every value already listed.
		/// </summary>
		public const ushort
		  CM_DRAWFRAME         = 0x3000,     // drawing of frame around gray area
		  CM_RBUTTONDOWN       = 0x3001,     // from cbQuery
		  CM_SETCURRENT        = 0x3003,     // from TBaseButton
		  CM_SETKIND           = 0x3004,     // from TFieldValue
		  CM_SETROW            = 0x3005,     // from TQueryButton
		  CM_VIPERPRINT        = 0x3006,     // from TPrintControl
		  CM_POSTCREATEPAGE    = 0x3007,     // From TReportPreview
		  CM_TRANSLATION_REFRESH = 0x3008,	 // Used to notify a control to refresh its content
		  CM_GETTRANS_PROPERTIES = 0x3009,	 // Used to read all published properties of a control
		  CM_SETTRANS_PROPERTIES = 0x300A,	 // Used to set all published properties of a control
		  CM_BACKUP_NAMEPROPERTY = 0x300B,	 // Used to backup the Name property of a control
		  CM_RESTORE_NAMEPROPERTY = 0x300C;	 // Used to restore the Name property of a control

		/// <summary>
		/// Two independent numberings share this list: MessageBox buttons run from 1 to 9 and
		/// EventLine buttons from 0 to 11. Equal values such as CM_BTNOK and CM_BTNF4 (both 1) can
		/// only be told apart by the context that reads them.
		/// </summary>
		public const byte
		// in MessageBox
		  CM_BTNOK             = 1,
		  CM_BTNCANCEL         = 2,
		  CM_BTNABORT          = 3,
		  CM_BTNRETRY          = 4,
		  CM_BTNIGNORE         = 5,
		  CM_BTNYES            = 6,
		  CM_BTNNO             = 7,
		  CM_BTNCLOSE          = 8,
		  CM_BTNHELP           = 9,
		// in EventLine
		  CM_BTNPRINT          = 0,
		  CM_BTNF4             = 1,
		  CM_BTNF5             = 2,
		  CM_BTNF8             = 3,
		  CM_BTNINFO           = 4,
		  CM_BTNINSERT         = 5,
		  CM_BTNENTER          = 6,
		  CM_BTNDELETE         = 7,
		  CM_BTNAPPLY          = 8,
		  CM_BTNNEXT           = 9,
		  CM_BTNBACK           = 10,
		  CM_BTNGOTO           = 11;

		/// <summary>
		/// The static constructor fills this with the ushort values of TAlign.alNone and
		/// TAlign.alBottom, in that order; readonly fixes only the array reference, not its two
		/// elements.
		/// </summary>
		public static readonly ushort[] Alignments;

	        public const byte cTranslationPropertyFound = 1;

		public const byte cNoRecursiveTranslation = 1;

		public const byte DefScaleFactor = 100;

		public const string cpgoPortrait = "pgoPortrait";
		public const string cpgoLandscape = "pgoLandscape";

		public const TColor NormalTextColor = TColor.clBlack;

#endregion

		/// <summary>
		/// Runs once before any static member is first used. Each RunClassConstructor call triggers
		/// a unit's static constructor if the runtime has not run it yet, so the listed units are
		/// initialised in this order before the helpers below need them.
		/// </summary>
		static CtlType() {
			// This unit initialization code is generated from the respective
			// Delphi unit

			RunClassConstructor(typeof(CtlType));

			Alignments = new ushort[] {(ushort)TAlign.alNone, (ushort)TAlign.alBottom};

			// units referenced by implementation section (used units)
			RunClassConstructor(typeof(Borland.Delphi.Units.System));
			RunClassConstructor(typeof(Borland.Vcl.Units.Windows));
			RunClassConstructor(typeof(Borland.Vcl.Units.Messages));
			RunClassConstructor(typeof(Borland.Vcl.Units.Classes));
			RunClassConstructor(typeof(Borland.Vcl.Units.Controls));
			RunClassConstructor(typeof(Borland.Vcl.Units.Graphics));
			RunClassConstructor(typeof(Borland.Vcl.Units.Forms));
			RunClassConstructor(typeof(Borland.Vcl.Units.Contnrs));
			RunClassConstructor(typeof(DelfViewBridgeUnit.Units.DelfViewBridgeUnit));
			RunClassConstructor(typeof(MelneDex.Units.MelneDex));
			RunClassConstructor(typeof(BelvaLin.Units.BelvaLin));
			RunClassConstructor(typeof(DelfAddressUnit.Units.DelfAddressUnit));
			RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils));
			RunClassConstructor(typeof(Borland.Vcl.Units.Menus));
			RunClassConstructor(typeof(Borland.Vcl.Units.Types));
			RunClassConstructor(typeof(Borland.Vcl.Units.StrUtils));
			RunClassConstructor(typeof(EvdeVel.Units.EvdeVel));
			RunClassConstructor(typeof(DelfConstantUnit.Units.DelfConstantUnit));
			// end used units
		}

		/// <summary>
		/// Wraps RuntimeHelpers.RunClassConstructor so each unit is named by its Type; a type whose
		/// class constructor has already run is left as it is.
		/// </summary>
		private static void RunClassConstructor(Type UnitType) {
			RuntimeHelpers.RunClassConstructor(UnitType.TypeHandle);
		}

		/// <summary>
		/// Copies bounds, cursor, enabled state and hint from Source onto Dest; every other
		/// property of Dest keeps its value. Both arguments must be non-null, since every line
		/// reads or writes a property on them.
		/// </summary>
		public static void AssignControl(TControl Dest, TControl Source) {
			Dest.Height = Source.Height;
			Dest.Left = Source.Left;
			Dest.Top = Source.Top;
			Dest.Width = Source.Width;
			Dest.Cursor = Source.Cursor;
			Dest.Enabled = Source.Enabled;
			Dest.Hint = Source.Hint;
		}

		/// <summary>
		/// Runs AssignControl first for the shared layout properties, then adds the help context
		/// and tab settings that this overload copies for windowed controls.
		/// </summary>
		public static void AssignWinControl(TWinControl Dest,
		                                    TWinControl Source) {

			AssignControl(Dest, Source);
			Dest.HelpContext = Source.HelpContext;
			Dest.TabOrder = Source.TabOrder;
			Dest.TabStop = Source.TabStop;
		}

		/// <summary>
		/// Comparison callback that orders controls top to bottom by Top and, for equal Top, left
		/// to right by Left; a negative result puts Item1 first. For example, Item1 at Top 10, Left
		/// 50 and Item2 at Top 10, Left 20 give 0 on Top and then 30, so Item2 sorts first. Both
		/// items must be non-null TControl instances, or the cast or property read throws.
		/// </summary>
		public static int CompareControl(object Item1, object Item2) {
			int temp = ((TControl)Item1).Top - ((TControl)Item2).Top;

			if (temp == 0) {
				temp = ((TControl)Item1).Left - ((TControl)Item2).Left;
			}

			return temp;
		}

		/// <summary>
		/// Draw a black 3D frame around the area indicated in Rect
		/// BkColour is only used if PaintBackground is true.
		/// </summary>
		public static void Draw3DFrame(TCanvas Canvas, [In] TRect Rect, bool BlackShadow, bool PaintBackground, TColor BkColour) {
			// The fill is inset by 2 pixels on each side so it stays inside both frame rings drawn
			// below. The pen takes the background colour so the rectangle's outline does not show
			// as a separate border.
			if (PaintBackground) {
				Canvas.Brush.Style = TBrushStyle.bsSolid;
				Canvas.Brush.Color = BkColour;
				Canvas.Pen.Color = BkColour;
				Canvas.Rectangle(Rect.Left + 2, Rect.Top + 2, Rect.Right - 2, Rect.Bottom - 2);
			}
			// Pen mode, style and width are reset because the canvas may carry settings from
			// earlier drawing; every line below relies on a plain solid 1-pixel pen.
			Canvas.Pen.Mode = TPenMode.pmCopy;
			Canvas.Pen.Style = TPenStyle.psSolid;
			Canvas.Pen.Width = 1;
			// The inner ring sits 1 pixel inside Rect. Its left and top edges are always black,
			// while its right and bottom edges are black only when BlackShadow is true and
			// otherwise use clBtnFace.
			Canvas.MoveTo(Rect.Left + 1, Rect.Bottom - 2);
			Canvas.Pen.Color = TColor.clBlack;
			Canvas.LineTo(Rect.Left + 1, Rect.Top + 1);
			Canvas.LineTo(Rect.Right - 2, Rect.Top + 1);
			if (BlackShadow == false) {
				Canvas.Pen.Color = TColor.clBtnFace;
			}
			Canvas.LineTo(Rect.Right - 2, Rect.Bottom - 2);
			Canvas.LineTo(Rect.Left + 1, Rect.Bottom - 2);
			// The outer ring lies on Rect's own edges, with the shadow colour on the left and top
			// and the highlight colour on the right and bottom.
			Canvas.MoveTo(Rect.Left, Rect.Bottom - 1);
			Canvas.Pen.Color = TColor.clBtnShadow;
			Canvas.LineTo(Rect.Left, Rect.Top);
			Canvas.LineTo(Rect.Right - 1, Rect.Top);
			Canvas.Pen.Color = TColor.clBtnHighlight;
			Canvas.LineTo(Rect.Right - 1, Rect.Bottom - 1);
			Canvas.LineTo(Rect.Left, Rect.Bottom - 1);
		}

		/// <summary>
		/// Draw a black circle in 3D around the area indicated in Rect
		/// </summary>
		public static void Draw3DCircle(TCanvas ACanvas, TRect Rect, bool Enabled)
		{
			uint Rad;
			TPoint Pos, A, B;


			// The disc is filled with the style manager's Enabled colour in both states; only the
			// outline colour depends on Enabled.
			ACanvas.Brush.Style = TBrushStyle.bsSolid;
			ACanvas.Brush.Color = VifStyleManager.ColorMap.Enabled;
			if (Enabled) {
				ACanvas.Pen.Color = VifStyleManager.ColorMap.EnabledText;
			}
			else {
				ACanvas.Pen.Color = VifStyleManager.ColorMap.DisabledText;
			}

			ACanvas.Ellipse(Rect.Left + 1, Rect.Top + 1, Rect.Right - 1, Rect.Bottom - 1);
			ACanvas.Pen.Mode = TPenMode.pmCopy;
			ACanvas.Pen.Style = TPenStyle.psSolid;
			ACanvas.Pen.Width = 1;
			
			// Centre and radius both come from the width; the height is used only for Pos.Y. For a
			// Rect from 0 to 20, Pos.X is 21 / 2 + 0 = 10 and the inner radius is (21 - 2) / 2 = 9
			// with integer division.
			Pos.X = (Rect.Right - Rect.Left + 1) / 2 + Rect.Left;
			Pos.Y = (Rect.Bottom - Rect.Top + 1) / 2 + Rect.Top;
			Rad = (uint)((Rect.Right - Rect.Left + 1 - 2) / 2);
			
			ACanvas.Pen.Color = TColor.clBlack;
			// Each point uses the cosine of one constant for both coordinates, adding it to X and
			// subtracting it from Y. The first constant has a negative cosine and the second a
			// positive one of nearly equal size, so A lies below-left of the centre and B
			// above-right. With radius 9 and centre (10, 10), A is (4, 16) and B is (16, 4).
			A.X = (int)(Pos.X + System.Math.Round(Rad * Borland.Delphi.Units.System.Cos(3.9324075)));
			A.Y = (int)(Pos.Y - System.Math.Round(Rad * Borland.Delphi.Units.System.Cos(3.9324075)));
			B.X = (int)(Pos.X + System.Math.Round(Rad * Borland.Delphi.Units.System.Cos(.7864815)));
			B.Y = (int)(Pos.Y - System.Math.Round(Rad * Borland.Delphi.Units.System.Cos(.7864815)));
			// The two Arc calls share one ellipse but swap their endpoints, so together they trace
			// the whole inner ring split at A and B, one half in black and the other in clBtnFace.
			ACanvas.Arc(Rect.Left + 1, Rect.Top + 1, Rect.Right - 1, Rect.Bottom - 1, B.X, B.Y, A.X, A.Y);
			ACanvas.Pen.Color = TColor.clBtnFace;
			ACanvas.Arc(Rect.Left + 1, Rect.Top + 1, Rect.Right - 1, Rect.Bottom - 1, A.X, A.Y, B.X, B.Y);
			// The outer ring uses the full half-width, 21 / 2 = 10 for the same 0-to-20 Rect, and
			// the un-inset Rect, repeating the split with the shadow and highlight colours.
			Rad = (uint)((Rect.Right - Rect.Left + 1) / 2);
			A.X = (int)(Pos.X + System.Math.Round(Rad * Borland.Delphi.Units.System.Cos(3.9324075)));
			A.Y = (int)(Pos.Y - System.Math.Round(Rad * Borland.Delphi.Units.System.Cos(3.9324075)));
			B.X = (int)(Pos.X + System.Math.Round(Rad * Borland.Delphi.Units.System.Cos(.7864815)));
			B.Y = (int)(Pos.Y - System.Math.Round(Rad * Borland.Delphi.Units.System.Cos(.7864815)));
			ACanvas.Pen.Color = TColor.clBtnShadow;
			ACanvas.Arc(Rect.Left, Rect.Top, Rect.Right, Rect.Bottom, B.X, B.Y, A.X, A.Y);
			ACanvas.Pen.Color = TColor.clBtnHighlight;
			ACanvas.Arc(Rect.Left, Rect.Top, Rect.Right, Rect.Bottom, A.X, A.Y, B.X, B.Y);
		}

		/// <summary>
		/// Draw a 3D spin button box in the rectangle given by InRect.
		/// </summary>
		/// <param name="State">
		/// State = 1 => Up arrow drawn with "pressed in" look;
		/// State = 2 => Down arrow drawn with "pressed in" look;
		/// otherwise both arrows are drawn unpressed.</param>
		public static void DrawSpinBtnBox(TCanvas Canvas, [In] TRect InRect, int State)
		{
			int Pos, Center;


			// Fills the face silver inside the border lines that are drawn next.
			Canvas.Brush.Style = TBrushStyle.bsSolid;
			Canvas.Brush.Color = TColor.clSilver;
			Canvas.Pen.Color = TColor.clSilver;
			Canvas.Rectangle(InRect.Left + 2, InRect.Top + 2, InRect.Right - 1, InRect.Bottom - 1);
			Canvas.Pen.Color = TColor.clBlack;
			Canvas.Pen.Mode = TPenMode.pmCopy;
			Canvas.Pen.Style = TPenStyle.psSolid;
			Canvas.Pen.Width = 1;
			Canvas.MoveTo(InRect.Left, InRect.Top);
			Canvas.LineTo(InRect.Right, InRect.Top);
			Canvas.LineTo(InRect.Right, InRect.Bottom);
			Canvas.LineTo(InRect.Left, InRect.Bottom);
			Canvas.LineTo(InRect.Left, InRect.Top);
			Canvas.Pen.Color = TColor.clGray;
			Canvas.MoveTo(InRect.Left + 1, InRect.Bottom - 1);
			Canvas.LineTo(InRect.Right - 1, InRect.Bottom - 1);
			Canvas.LineTo(InRect.Right - 1, InRect.Top);
			// Pos is the vertical middle of the rectangle and is used directly as the y coordinate
			// of the divider between the two halves.
			Pos = (InRect.Bottom - InRect.Top) / 2 + InRect.Top;
			
			// The first switch draws the pressed look. State 1 adds gray down the left side and
			// along the top of the upper half. State 2 repaints the box's lower shadow silver and
			// draws gray along the left and top of the lower half, starting at Pos + 2.
			switch (State) {
				case 1:
					 
					Canvas.Pen.Color = TColor.clGray;
					Canvas.MoveTo(InRect.Left + 1, Pos);
					Canvas.LineTo(InRect.Left + 1, InRect.Top + 1);
					Canvas.LineTo(InRect.Right - 1, InRect.Top + 1);
					break;
				case 2:
					Canvas.Pen.Color = TColor.clSilver;
					Canvas.MoveTo(InRect.Left + 1, InRect.Bottom - 1);
					Canvas.LineTo(InRect.Right - 1, InRect.Bottom - 1);
					Canvas.LineTo(InRect.Right - 1, Pos + 1);
					Canvas.Pen.Color = TColor.clGray;
					Canvas.MoveTo(InRect.Left + 1, InRect.Bottom - 1);
					Canvas.LineTo(InRect.Left + 1, Pos + 2);
					Canvas.LineTo(InRect.Right - 1, Pos + 2);
					break;
			}

			// The divider is three rows: gray at Pos, black at Pos + 1 and white at Pos + 2. State
			// 1 leaves out the gray row under the pressed upper half, and State 2 leaves out the
			// white row because its gray line at Pos + 2 takes that place. For a box from Top 0 to
			// Bottom 20, the rows are 10, 11 and 12.
			if (State != 1) {
				Canvas.Pen.Color = TColor.clGray;
				Canvas.MoveTo(InRect.Left + 1, Pos);
				Canvas.LineTo(InRect.Right - 1, Pos);
			}
			Canvas.Pen.Color = TColor.clBlack;
			Canvas.MoveTo(InRect.Left, Pos + 1);
			Canvas.LineTo(InRect.Right, Pos + 1);
			if (State != 2) {
				Canvas.Pen.Color = TColor.clWhite;
				Canvas.MoveTo(InRect.Left + 1, Pos + 2);
				Canvas.LineTo(InRect.Right - 1, Pos + 2);
			}
			// Each arrow is three horizontal runs of 5, 3 and 1 pixels, since LineTo stops one
			// pixel short of its end point. The up arrow uses rows Pos - 2 to Pos - 4 with its tip
			// at the top, and the down arrow rows Pos + 4 to Pos + 6 with its tip at the bottom.
			// With Pos at 10, these are rows 8 to 6 and rows 14 to 16.
			Center = (InRect.Right - InRect.Left) / 2 + InRect.Left;
		        Canvas.Pen.Color = TColor.clBlack;
			switch (State) {
				case 1:
					Canvas.MoveTo(Center - 2, Pos + 4);
					Canvas.LineTo(Center + 3, Pos + 4);
					Canvas.MoveTo(Center - 1, Pos + 5);
					Canvas.LineTo(Center + 2, Pos + 5);
					Canvas.MoveTo(Center, Pos + 6);
					Canvas.LineTo(Center + 1, Pos + 6);
					// The pressed arrow is drawn after Center and Pos both move by one, which
					// shifts it one pixel right and one pixel down; the unpressed arrow is drawn
					// first so it keeps its normal position.
					Center++;
					Pos++;
					Canvas.MoveTo(Center - 2, Pos - 2);
					Canvas.LineTo(Center + 3, Pos - 2);
					Canvas.MoveTo(Center - 1, Pos - 3);
					Canvas.LineTo(Center + 2, Pos - 3);
					Canvas.MoveTo(Center, Pos - 4);
					Canvas.LineTo(Center + 1, Pos - 4);
					break;
				case 2:
					Canvas.MoveTo(Center - 2, Pos - 2);
					Canvas.LineTo(Center + 3, Pos - 2);
					Canvas.MoveTo(Center - 1, Pos - 3);
					Canvas.LineTo(Center + 2, Pos - 3);
					Canvas.MoveTo(Center, Pos - 4);
					Canvas.LineTo(Center + 1, Pos - 4);
					// Same one-pixel shift as in State 1, applied here to the down arrow.
					Center++;
					Pos++;
					Canvas.MoveTo(Center - 2, Pos + 4);
					Canvas.LineTo(Center + 3, Pos + 4);
					Canvas.MoveTo(Center - 1, Pos + 5);
					Canvas.LineTo(Center + 2, Pos + 5);
					Canvas.MoveTo(Center, Pos + 6);
					Canvas.LineTo(Center + 1, Pos + 6);
					break;
				// Any State other than 1 or 2, including 0 and negative values, draws both arrows
				// at their normal positions.
				default:
					Canvas.MoveTo(Center - 2, Pos - 2);
					Canvas.LineTo(Center + 3, Pos - 2);
					Canvas.MoveTo(Center - 1, Pos - 3);
					Canvas.LineTo(Center + 2, Pos - 3);
					Canvas.MoveTo(Center, Pos - 4);
					Canvas.LineTo(Center + 1, Pos - 4);
					Canvas.MoveTo(Center - 2, Pos + 4);
					Canvas.LineTo(Center + 3, Pos + 4);
					Canvas.MoveTo(Center - 1, Pos + 5);
					Canvas.LineTo(Center + 2, Pos + 5);
					Canvas.MoveTo(Center, Pos + 6);
					Canvas.LineTo(Center + 1, Pos + 6);
					break;
			}
		}

		/// <summary>
		/// Plots every second pixel of one edge from Start to Stop in black (colour value 0)
		/// through SetPixel on the canvas handle. When Vertical is true the pixels advance along x
		/// at row Level; otherwise they advance along y at column Level. On entry,
		/// DotState.PaintDot says whether the first position is plotted. On return, it tells the
		/// next call whether to plot the corner the two edges share, so consecutive edges keep one
		/// unbroken pattern.
		/// </summary>
		internal static void PaintDottedLine([In] ref PaintDotInfo DotState, int Start, int Stop, int Level, bool Vertical)
		{
			bool DrawVertical = true;

			// A false PaintDot means the previous edge stopped one short of this shared corner, so
			// the corner stays a gap and the first dot lands one pixel along the new edge.
			if (!DotState.PaintDot) {
				Start++;
			}
			if (Start <= Stop) {
				do {
					if (Vertical) {
						if (Vertical == DrawVertical)
							Windows.SetPixel(DotState.Canvas.Handle, Start, Level, 0);
					} else
						Windows.SetPixel(DotState.Canvas.Handle, Level, Start, 0);
					Start += 2;
				} while (Start <= Stop);
			}
			// Start now exceeds Stop by 1 or 2. For example, Start 0 and Stop 5 plot 0, 2 and 4
			// and end at 6, which is Stop + 1, so PaintDot becomes false. Start 0 and Stop 4 also
			// end at 6, which is Stop + 2, so PaintDot stays true and the next edge plots the
			// corner again.
			DotState.PaintDot = (Start != (Stop + 1));
			return;
		}

		/// <summary>
		/// Draw a thin black dotted rectangle.
		/// </summary>
		public static void DrawBlackDottedRect(TCanvas Canvas, [In] TRect Rect)
		{
			
			PaintDotInfo DotState;

			// PaintDot starts true so the top-left corner is plotted; the top edge then hands its
			// end state to the right edge through the same DotState.
			DotState.Canvas = Canvas;
			DotState.PaintDot = true;
			// Top
			PaintDottedLine(ref DotState, Rect.Left, Rect.Right, Rect.Top, true);
			// Right
			PaintDottedLine(ref DotState, Rect.Top, Rect.Bottom, Rect.Right, false);
			// Reset to true because the left edge starts again at the top-left corner, which the
			// top edge plotted, and not where the right edge stopped. The bottom edge then
			// continues from the left edge's end at the bottom-left corner.
			DotState.PaintDot = true;
			// Left
			PaintDottedLine(ref DotState, Rect.Top, Rect.Bottom, Rect.Left, false);
			// Bottom
			PaintDottedLine(ref DotState, Rect.Left, Rect.Right, Rect.Bottom, true);
		}

		/// <summary>
		/// Draw a red triangle in the upper right corner around the rectangle given
		/// by Rect.
		/// </summary>
		public static void DrawFieldNoteTriangle(TCanvas Canvas, [In] TRect Rect)
		{
			

			// Only the brush colour is set, so the outline uses whatever pen the canvas already
			// has. For a Rect with Right 100 and Top 0, the corners are (93, 1), (99, 1) and (99,
			// 7): a right-angled triangle with 6-pixel legs along the top and right edges.
			Canvas.Brush.Color = TColor.clRed;
			Canvas.Polygon(new TPoint[3] {Borland.Vcl.Units.Types.Point(Rect.Right - 7, Rect.Top + 1), 
					Borland.Vcl.Units.Types.Point(Rect.Right - 1, Rect.Top + 1),
					Borland.Vcl.Units.Types.Point(Rect.Right - 1, Rect.Top + 7)});
		}

		/// <summary>
		/// Min specifies the minimum amount of digits after the decimal sign.
		/// Max specifies the maximum amount of digits after the decimal sign.
		/// </summary>
		public static TMaskValue FieldStyleToMask(TFieldStyles FieldStyle, uint Min, uint Max) {
			uint i, Index, Yindex;
			TMaskValue MaskValue;
			// The mask is a length byte followed by up to 12 ASCII characters, the layout that
			// GetMaskString reads and SetMaskString writes.
			MaskValue.Data = new byte[13];

			// The fraction is built directly in the buffer: the length byte is Max, positions 1 to
			// Min hold '0' (digits always shown) and positions Min + 1 to Max hold '#' (optional
			// digits). Max above 12 indexes past the 13-byte buffer and throws
			// IndexOutOfRangeException. For Min 1 and Max 3, the text is "0##", which becomes
			// ".0##" once the point is prepended.
			if (Max > 0) {
				MaskValue.Data[0] = (byte)Max;
				
				Index = Min;
				
				for (i = 1; i <= Index; i++)
					MaskValue.Data[i] = (byte)('0');

				Yindex = Min + 1;
				
				for (i = Yindex; i <= Max; i++)
					MaskValue.Data[i] = (byte)('#');

				// Each rewrite goes through SetMaskString, which keeps only the first 12
				// characters, so later prefixes can cut digits off the end. With Min 1 and Max 9,
				// the finished mask keeps 6 fraction digits instead of 9.
				SetMaskString(MaskValue.Data, "." + GetMaskString(MaskValue.Data));
			}
			else {
				// With Max 0 the mask starts empty, so the result has no decimal point and no
				// fraction digits.
				MaskValue.Data[0] = 0;
			}

			// Prefixes are prepended innermost first, so the integer part is built from right to
			// left. Without either flag, the example becomes "##0.0##" and then "#,##0.0##". With
			// fsNoZero, a value below 1 shows no leading zero; with fsNoThousand, the mask gets no
			// thousands separator.
			if ((FieldStyle & TFieldStyles.fsNoZero) != 0) {
				SetMaskString(MaskValue.Data, "###" + GetMaskString(MaskValue.Data));
			}
			else {
				SetMaskString(MaskValue.Data, "##0" + GetMaskString(MaskValue.Data));
			}

			if ((FieldStyle & TFieldStyles.fsNoThousand) != 0) {
				SetMaskString(MaskValue.Data, "#" + GetMaskString(MaskValue.Data));
			}
			else {
				SetMaskString(MaskValue.Data, "#," + GetMaskString(MaskValue.Data));
			}

			return MaskValue;
		}

		/// <summary>
		/// Read the text of a length-prefixed mask buffer.
		/// </summary>
		private static string GetMaskString(byte[] Data) {
			// Reads Data[0] characters starting at index 1; bytes past that length are ignored, so
			// leftovers from a longer earlier value are never seen.
			return Encoding.ASCII.GetString(Data, 1, Data[0]);
		}

		/// <summary>
		/// Store Value as length-prefixed text in the mask buffer, truncated to its capacity.
		/// </summary>
		private static void SetMaskString(byte[] Data, string Value) {
			// Encoding.ASCII turns non-ASCII characters into '?'. Only the first Data.Length - 1
			// bytes are kept, which is 12 for the mask buffer, and the length byte is set to
			// match.
			byte[] bytes = Encoding.ASCII.GetBytes(Value);
			int length = System.Math.Min(bytes.Length, Data.Length - 1);

			Data[0] = (byte)length;
			System.Buffer.BlockCopy(bytes, 0, Data, 1, length);
		}

		/// <summary>
		/// Sets the global SysUtils separators to a space and a comma before formatting, so
		/// "#,##0.00" with 1234.5 gives "1 234,50". The change is not undone, so later SysUtils
		/// formatting that reads these separators uses them too.
		/// </summary>
		public static string FormatFloatToString([In] string Format, [Extended] double Value)
		{
			SysUtils.ThousandSeparator = " ";
			SysUtils.DecimalSeparator = ",";
			return SysUtils.FormatFloat(Format, Value);
		}

		/// <summary>
		/// FieldName is assumed to be a String containing 'IO000' or 'OI000' where 000
		/// represents some number.
		/// 
		/// Return that number or if there is a parsing error DefaultValue.
		/// </summary>
		public static int GetFieldNoFromFieldName([In] string FieldName, int DefaultValue)
		{
			// The first two characters are dropped without being checked, so "IO042" gives 42 and
			// "XY7" gives 7. Null, a string of two characters or fewer, and a non-numeric
			// remainder all yield DefaultValue through StrToIntDef.
			string Digits = (FieldName == null || FieldName.Length <= 2) ? "" : FieldName.Substring(2);
			return SysUtils.StrToIntDef(Digits, DefaultValue);
		}

		/// <summary>
		/// Sets name, colour, height and style for each preset. Each HT variant keeps its plain
		/// counterpart's name and height but takes the ColorMap.HyperText colour and adds
		/// underline. Values not listed fall to the default branch, which matches tsNormal.
		/// Negative heights follow the VCL Font.Height convention of character height in pixels
		/// without internal leading.
		/// </summary>
		public static void SetStyleFormat(TFont Font, TTextStyle ATextStyle) {
			string SaveFontName;
			
			// This holds only the fixed name used by the Arial presets; the font's previous name
			// is never saved or restored.
			SaveFontName = "Arial";

			switch (ATextStyle) {
				case TTextStyle.tsItalic:
					Font.Name = SaveFontName;
					Font.Color = TColor.clBlack;
					Font.Height = -12;
					Font.Style = TFontStyles.fsItalic;
					break;
				case TTextStyle.tsBigHeader:

					Font.Name = SaveFontName;
					Font.Color = TColor.clBlack;
					Font.Height = -24;
					Font.Style = TFontStyles.fsBold;
					break;
				case TTextStyle.tsHeader1:
					Font.Name = SaveFontName;
					Font.Color = TColor.clBlack;
					Font.Height = -17;
					Font.Style = TFontStyles.fsBold;
					break;
				case TTextStyle.tsHeader2:
					Font.Name = SaveFontName;
					Font.Color = TColor.clBlack;
					Font.Height = -14;
					Font.Style = TFontStyles.fsBold;
					break;
				case TTextStyle.tsHeader3:
					Font.Name = SaveFontName;
					Font.Color = TColor.clBlack;
					Font.Height = -12;
					Font.Style = TFontStyles.fsBold;
					break;
				case TTextStyle.tsFieldNormal:
					Font.Name = "Courier New";
					Font.Color = TColor.clBlack;
					Font.Height = -13;
					Font.Style = default(TFontStyles);
					break;
				case TTextStyle.tsFieldBold:
					Font.Name = "Courier New";
					Font.Color = TColor.clBlack;
					Font.Height = -13;
					Font.Style = TFontStyles.fsBold;
					break;
				case TTextStyle.tsNormal:
					Font.Name = SaveFontName;
					Font.Color = TColor.clBlack;
					Font.Height = -12;
					Font.Style = default(TFontStyles);
					break;
				case TTextStyle.tsButtonNarrow:
					Font.Name = "Small Fonts";
					Font.Color = TColor.clBlack;
					Font.Height = -9;
					Font.Style = default(TFontStyles);
					break;
				case TTextStyle.tsSingleChar:
					Font.Name = "Courier New";
					Font.Color = TColor.clBlack;
					Font.Height = -15;
					Font.Style = TFontStyles.fsBold;
					break;
				case TTextStyle.tsHTItalic:
					Font.Name = SaveFontName;
					Font.Color = VifStyleManager.ColorMap.HyperText;
					Font.Height = -12;
					Font.Style = TFontStyles.fsItalic | TFontStyles.fsUnderline;
					break;
				case TTextStyle.tsHTHeader1:
					Font.Name = SaveFontName;
					Font.Color = VifStyleManager.ColorMap.HyperText;
					Font.Height = -17;
					Font.Style = TFontStyles.fsBold | TFontStyles.fsUnderline;
					break;
				case TTextStyle.tsHTHeader2:
					Font.Name = SaveFontName;
					Font.Color = VifStyleManager.ColorMap.HyperText;
					Font.Height = -14;
					Font.Style = TFontStyles.fsBold | TFontStyles.fsUnderline;
					break;
				case TTextStyle.tsHTHeader3:
					Font.Name = SaveFontName;
					Font.Color = VifStyleManager.ColorMap.HyperText;
					Font.Height = -12;
					Font.Style = TFontStyles.fsBold | TFontStyles.fsUnderline;
					break;
				case TTextStyle.tsHTFieldNormal:
					Font.Name = "Courier New";
					Font.Color = VifStyleManager.ColorMap.HyperText;
					Font.Height = -13;
					Font.Style = TFontStyles.fsUnderline;
					break;
				case TTextStyle.tsHTFieldBold:
					Font.Name = "Courier New";
					Font.Color = VifStyleManager.ColorMap.HyperText;
					Font.Height = -13;
					Font.Style = TFontStyles.fsBold | TFontStyles.fsUnderline;
					break;
				case TTextStyle.tsHTNormal:
					Font.Name = SaveFontName;
					Font.Color = VifStyleManager.ColorMap.HyperText;
					Font.Height = -12;
					Font.Style = TFontStyles.fsUnderline;
					break;
				default:
					Font.Name = SaveFontName;
					Font.Color = TColor.clBlack;
					Font.Height = -12;
					Font.Style = default(TFontStyles);
					break;
			}
		}

		/// <summary>
		/// Casts the virtual-key code straight to a char, which works for letters and digits
		/// because their key codes equal the uppercase ASCII codes. It then compares that char
		/// case-insensitively with the accelerator character Menus.GetHotkey takes from Str. For VK
		/// 83 ('S') and "&amp;Save", the result is true.
		/// </summary>
		public static bool IsAnsiAccel(ushort VK, [In] string Str) {
			return (SysUtils.AnsiCompareText(((char)VK).ToString(), Menus.GetHotkey(Str)) == 0);
		}
	}
}
