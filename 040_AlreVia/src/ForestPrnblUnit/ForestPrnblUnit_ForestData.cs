/*
 * Defines the abstract designer item that shows one caption inside a report row, and the exception
 * type for rejected parameter changes. Each property setter stores its value and, only in design
 * mode, calls AdjustBounds and Invalidate. AdjustBounds measures the font and derives the width in
 * millimetres or pixels. It then sets Left from position and alignment and asks the parent row to
 * recompute its height. The row reads this item's ascent, descent and frame heights in that pass,
 * and DoDrawText reads the row's maxima back so captions share a baseline.
 */
using System;
using System.ComponentModel;
using Borland.Delphi;
using Borland.Vcl;
using ReportTypesUnit;
using ForestReportUnit;
using ForestRptUnit;
using VelriVo;

namespace ForestPrnblUnit {
	/// <summary>
	/// 
    /// Delphi declaration:
	/// 
	/// type TForeData = class(TForePrintable)
	/// protected
	///     FFontAlias: TFontAlias
	///     FTabAlign: TTabAlignment
	///     FAutoSize: boolean
	///     FMaxWidth: double
	///     FIntMaxWidth: integer
	///     FPosition: extended
	///     FIntPosition: integer
	///     FCaption: string
	///     FFontAscExt: integer
	///     FFontDesc: integer
	///     procedure SetParentRow(Row: TForeRow)
	///     procedure SetFrame(AFrame: TCyveviaFrame)
	///     procedure SetFontAlias(AFontAlias: TFontAlias)
	///     procedure SetTabAlign(AForeAlign: TTabAlignment)
	///     procedure SetAutoSize(AAutoSize: boolean)
	///     procedure SetCaption(ACaption: string)
	///     procedure SetMaxWidth(AMaxWidth: integer)
	///     procedure SetPosition(APosition: integer)
	///     function GetStatusStr(Status: TForeStatus): string; virtual
	///     function AlignToString(): string
	///     procedure FrameChanged(Sender: Object)
	///     procedure AdjustBounds; virtual
	///     procedure DoDrawText(R: TRect); virtual
	///     procedure Loaded; override
	///     procedure Paint; override
	///     function GetPaintString: string; virtual
	///     property Frame
	///     property FontAlias: TFontAlias read FFontAlias write SetFontAlias
	///     property AutoSize: boolean read FAutoSize write SetAutoSize
	///     property MaxWidth: integer read FIntMaxWidth write SetMaxWidth
	/// public
	///     property Caption: string read FCaption write SetCaption
	///     property Position: integer read FIntPosition write SetPosition
	///     property TabAlign: TTabAlignment read FTabAlign write SetTabAlign
	///     property FontAscExt: integer read FFontAscExt
	///     property FontDesc: integer read FFontDesc
	///     property ParentRow: TForeRow read FParentRow write SetParentRow
	///     constructor Create(AOwner: TComponent)
	///     destructor Destroy
	///     function IsPropertyVisible(const PropertyStr: string): boolean;
	///     function GetPositionFromLeftValue(Left, SnapToGridMM:integer): Extended
	/// end;
	/// 
	/// 
	/// </summary>
	public abstract partial class TForeData : TForePrintable 
	{

		/// <summary>
		/// Index into the shared report font table; SetFontInScreenCanvas uses it to pick typeface,
		/// size and style for both measuring and drawing.
		/// </summary>
		internal TFontAlias FFontAlias;

		internal TTabAlignment FTabAlign;

		internal bool FAutoSize;

		/// <summary>
		/// Width in millimetres; with AutoSize on, AdjustBounds derives it in whole millimetres,
		/// and FIntMaxWidth holds the rounded copy behind the MaxWidth property.
		/// </summary>
		internal double FMaxWidth;

		internal int FIntMaxWidth;

		/// <summary>
		/// Anchor position in millimetres, passed to GetLeftValue together with the alignment;
		/// FIntPosition mirrors it for the Position property.
		/// </summary>
		internal double FPosition;

		internal int FIntPosition;

		internal string FCaption;

		/// <summary>
		/// Ascent plus external leading, and descent below, in screen pixels; AdjustBounds fills
		/// both and the parent row's AdjustHeight reads them.
		/// </summary>
		internal int FFontAscExt;

		internal int FFontDesc;

		internal TForeRow FParentRow;

		/// <summary>
		/// Caption starts as the runtime class name so a fresh item shows its kind, and the frame's
		/// change event is hooked so frame edits re-layout the item in the designer.
		/// </summary>
		public TForeData(Component AOwner) : base(AOwner)
		{
			ShowHint = true;
			FFrame = new TCyveviaFrame();
			FFrame.set_OnChange(FrameChanged);
			FTabAlign = TTabAlignment.tabLeft;
			FAutoSize = true;
			FPosition = 0;
			FParentRow = null;
			FIntPosition = 0;
			FCaption = GetType().Name;
			FFontAlias = TFontAlias.faMedium;
		}

		public override void Destroy()
		{
			// Disposed_ turns a second Destroy call into a no-op; leaving the parent row's list
			// stops the row from measuring or painting this item afterwards.
			if (!Disposed_)
			{
				FFrame.Free();
				if (FParentRow != null)
				{
					FParentRow.RemoveRowObject(this);
				}
				base.Destroy();
				Disposed_ = true;
			}
		}

		internal void SetParentRow(TForeRow Row)
		{
			// Only detaching from the old row happens here. AddRowObject appends the item first
			// and then assigns ParentRow, so the AdjustHeight below already counts this item.
			if (!(Row== FParentRow))
			{
				if (FParentRow != null)
				{
					FParentRow.RemoveRowObject(this);
				}
				FParentRow = Row;
				if (((TComponentHelper.get_ComponentState(this) & TComponentState.csDesigning) != 0) && FParentRow != null)
				{
					FParentRow.AdjustHeight();
				}
			}
		}

		internal void  SetFrame(TCyveviaFrame AFrame)
		{
			// The item keeps what AFrame.Duplicate returns, not AFrame itself, and hooks
			// FrameChanged on that object so later edits to it re-layout the item.
			if ((FFrame == null) || !(FFrame.Equal(AFrame)))
			{
				FFrame.Free();
				FFrame = AFrame.Duplicate();
				FFrame.set_OnChange(FrameChanged);
				if ((TComponentHelper.get_ComponentState(this) & TComponentState.csDesigning) != 0)
				{
					AdjustBounds();
					Invalidate();
				}
			}
		}

		internal void  SetFontAlias(TFontAlias AFontAlias)
		{
			// As in the other setters, an unchanged value does nothing, and outside the designer
			// only the field changes.
			if (FFontAlias != AFontAlias)
			{
				FFontAlias = AFontAlias;
				if ((TComponentHelper.get_ComponentState(this) & TComponentState.csDesigning) != 0)
				{
					AdjustBounds();
					Invalidate();
				}
			}
		}

		internal void  SetTabAlign(TTabAlignment AForeAlign)
		{
			if (FTabAlign != AForeAlign)
			{
				FTabAlign = AForeAlign;
				if ((TComponentHelper.get_ComponentState(this) & TComponentState.csDesigning) != 0)
				{
					AdjustBounds();
					Invalidate();
				}
			}
		}

		internal void  SetAutoSize(bool AAutoSize)
		{
			if (FAutoSize != AAutoSize)
			{
				FAutoSize = AAutoSize;
				if ((TComponentHelper.get_ComponentState(this) & TComponentState.csDesigning) != 0)
				{
					AdjustBounds();
					Invalidate();
				}
			}
		}

		internal void  SetCaption(string ACaption)
		{
			if ((FCaption.CompareTo(ACaption)) != 0)
			{
				FCaption = ACaption;
				if ((TComponentHelper.get_ComponentState(this) & TComponentState.csDesigning) != 0)
				{
					AdjustBounds();
					Invalidate();
				}
			}
		}

		internal void  SetMaxWidth(int AMaxWidth)
		{
			if (FIntMaxWidth != AMaxWidth)
			{
				// A width is stored only while the component is being streamed in or when AutoSize
				// is off; with AutoSize on, AdjustBounds computes the width and the given value is
				// not stored.
				if (((TComponentHelper.get_ComponentState(this) & TComponentState.csReading) != 0) || (!FAutoSize))
				{
					FMaxWidth = AMaxWidth;
					FIntMaxWidth = AMaxWidth;
				}
				else
				{
					 new EForeSetParamException("Can not change MaxWidth when AutoSize is True");
				}
				if ((TComponentHelper.get_ComponentState(this) & TComponentState.csDesigning) != 0)
				{
					AdjustBounds();
					Invalidate();
				}
			}
		}

		internal void  SetPosition(int APosition)
		{
			if (FIntPosition != APosition)
			{
				// Through this setter the millimetre position is always a whole number.
				FPosition = APosition;
				FIntPosition = APosition;
				if ((TComponentHelper.get_ComponentState(this) & TComponentState.csDesigning) != 0)
				{
					AdjustBounds();
					Invalidate();
				}
			}
		}

		internal virtual string GetStatusStr(TForeStatus Status)
		{
			string result;
			result = "";
			// The category comes from the owning report's PaintStatus, so the owner must be a
			// TForeReport or the cast throws; any other status value leaves an empty string.
			switch (((TForeReport) (TComponentHelper.get_Owner(this))).PaintStatus)
			{
				case TForeStatus.fsFieldType: 
					result = GetType().Name;
					break;
				case TForeStatus.fsPosition: 
					// For example, FPosition 25 gives "25 mm".
					result = FPosition + " mm";
					break;
				case TForeStatus.fsAlign: 
					switch (FTabAlign)
					{
						case TTabAlignment.tabLeft: 
							result = "Left";
							break;
						case TTabAlignment.tabRight: 
							result = "Right";
							break;
						case TTabAlignment.tabCenter: 
							result = "Center";
							break;
					}
					break;
				case TForeStatus.fsPosAndAlign: 
					result = FPosition + " mm";
					switch (FTabAlign)
					{
						case TTabAlignment.tabLeft: 
							result = result + "Left";
							break;
						case TTabAlignment.tabRight: 
							result = result + "Right";
							break;
						case TTabAlignment.tabCenter: 
							result = result + "Center";
							break;
					}
					break;
			}
			return result;
		}

		/// <summary>
		/// Any alignment other than the three named ones yields an empty string.
		/// </summary>
		internal string AlignToString()
		{
			string result;
			switch (TabAlign)
			{
				case TTabAlignment.tabLeft: 
					result = "Left";
					break;
				case TTabAlignment.tabRight: 
					result = "Right";
					break;
				case TTabAlignment.tabCenter: 
					result = "Center";
					break;
				default: 
					result = "";
					break;
			}
			return result;
		}

		/// <summary>
		/// Raised by the frame's OnChange; frame widths feed into the item's width and left edge,
		/// so bounds are recalculated in the designer.
		/// </summary>
		internal void FrameChanged(System.Object Sender)
		{
			if ((TComponentHelper.get_ComponentState(this) & TComponentState.csDesigning) != 0)
			{
				AdjustBounds();
				Invalidate();
			}
		}

		protected internal virtual void AdjustBounds()
		{
			double ResultWidthDouble = 0;
			tagTEXTMETRIC TextMetric;
			// Runs only in the designer and not while streaming, so properties read one at a time
			// do not trigger partial layouts; Loaded runs it once reading ends.
			if (((TComponentHelper.get_ComponentState(this) & TComponentState.csReading) == 0) && ((TComponentHelper.get_ComponentState(this) & TComponentState.csDesigning) != 0))
			{
				SetFontInScreenCanvas(Canvas, FontAlias);
				// Metrics are taken from the canvas after the alias font is selected, so they
				// match what DoDrawText later draws.
				Borland.Vcl.Units.Windows.GetTextMetrics(Canvas.Handle, out TextMetric);
				FFontAscExt = TextMetric.tmAscent + TextMetric.tmExternalLeading;
				FFontDesc = TextMetric.tmDescent;
				if (FAutoSize)
				{
					// The auto-sized pixel width is the frame's left width plus the text width
					// plus the frame's right width.
					Width = FFrame.LeftWidth() + Canvas.TextWidth(Caption) + FFrame.RightWidth();
					// Pixels become tenths of a millimetre plus 0.5, are rounded, and the integer
					// division by 10 then drops the tenth. Example: 100 px at 96 ppi gives 264.58
					// + 0.5, rounded to 265, then 26 mm.
					ResultWidthDouble = (Convert.ToInt64(System.Math.Round((Width / (double)Borland.Vcl.Units.Forms.Screen.PixelsPerInch * 254.0 + 0.5)))) / 10;
					FMaxWidth = ((System.Double.IsInfinity(ResultWidthDouble)||System.Double.IsNaN(ResultWidthDouble)) ? (0) : ResultWidthDouble);
					FIntMaxWidth = (Convert.ToInt32(System.Math.Round(FMaxWidth)));
				}
				else
				{
					// Without AutoSize, MaxWidth millimetres become pixels: 26 mm at 96 ppi gives
					// 26 / 2.54 * 96 + 0.5 = 983.18, rounded to 983, divided by 10 and truncated
					// to 98 px.
					Width = (int) (System.Math.Round(MaxWidth / 2.54 * Borland.Vcl.Units.Forms.Screen.PixelsPerInch + 0.5) / 10);
				}
				// Left uses the millimetre width, so it is computed after either width branch has
				// run.
				Left = ForestPrnblUnit.Units.ForestPrnblUnit.GetLeftValue(FPosition, FTabAlign, FFrame, FMaxWidth);
				// The row recomputes its shared height only after this item's font metrics were
				// refreshed above.
				if (FParentRow != null)
				{
					FParentRow.AdjustHeight();
				}
			}
		}
		/// <summary>
		/// Reads the parent row's maxima, so it needs FParentRow set; Paint checks that before
		/// calling.
		/// </summary>
		protected internal virtual void DoDrawText(TRect R)
		{
			int XText;
			if (FFrame != null)
			{
				FFrame.DrawOnCanvas(Canvas, R);
			}
			SetFontInScreenCanvas(Canvas, FontAlias);
			// The horizontal text offset inside R follows the alignment, the frame and the width
			// of the painted string.
			XText = ForestPrnblUnit.Units.ForestPrnblUnit.GetTextLeftValue(R.Right - R.Left, FTabAlign, Frame, GetPaintString(), Canvas);
			Color = Canvas.Brush.Color;
			Canvas.Brush.Style = TBrushStyle.bsClear;
			// The vertical offset aligns baselines across the row: the row's largest top frame
			// plus its largest ascent minus this font's ascent. Example: row values 2 and 14 with
			// an own ascent of 10 put the text at y = 6.
			Canvas.TextOut(XText, FParentRow.FMaxTopFrameHeight + FParentRow.FMaxAscExt - FFontAscExt, GetPaintString());
			// A yellow status tag in a small Arial font is then drawn at the top-left corner,
			// showing whichever detail the report's PaintStatus selects.
			Canvas.Brush.Color = TColor.clYellow;
			Canvas.Brush.Style = TBrushStyle.bsSolid;
			Canvas.Font.Name = "Arial";
			Canvas.Font.Size = -9;
			Canvas.Font.Style = new TFontStyles();
			Canvas.TextOut(R.Left, R.Top, GetStatusStr(((TForeReport) (TComponentHelper.get_Owner(this))).PaintStatus));
		}

		/// <summary>
		/// Once streaming completes, bounds are recomputed from the properties that were read.
		/// </summary>
		protected internal override void Loaded()
		{
			base.Loaded();
			AdjustBounds();
		}

		/// <summary>
		/// Both the offset calculation and TextOut in DoDrawText use this string, so an override
		/// changes the measured and the drawn text together.
		/// </summary>
		protected internal virtual string GetPaintString()
		{
			return FCaption;
		}

		protected internal override void Paint()
		{
			// Nothing is painted at runtime or before the item joins a row.
			if (((TComponentHelper.get_ComponentState(this) & TComponentState.csDesigning) != 0) && FParentRow != null)
			{
				DoDrawText(Borland.Vcl.Units.Types.Rect(0, 0, Width - 1, Height - 1));
			}
		}

		public override bool IsPropertyVisible(string PropertyStr)
		{
			bool result;
			// Only Position, Frame, FontAlias, TabAlign and Format are reported visible; names are
			// matched exactly with CompareTo, and a null name throws.
			if ( ( ( (( ((PropertyStr.CompareTo("Position")) != 0) && (PropertyStr.CompareTo("Frame")) != 0) && (PropertyStr.CompareTo("FontAlias")) != 0) && (PropertyStr.CompareTo("TabAlign")) != 0) && (PropertyStr.CompareTo("Format")) != 0))
			{
				result = false;
			}
			else
			{
				result = true;
			}
			return result;
		}

		/// <summary>
		/// Turns a pixel Left into the millimetre anchor for the current alignment: the text's left
		/// edge, its centre, or its right edge inside the frame.
		/// </summary>
		public double GetPositionFromLeftValue(int Left, int SnapToGridMM)
		{
			double result;
			double MMPos = default;
			int iPos = default;
			switch (FTabAlign)
			{
				case TTabAlignment.tabLeft: 
					MMPos = (Left + Frame.LeftWidth()) / (double)Borland.Vcl.Units.Forms.Screen.PixelsPerInch * 25.4;
					break;
				case TTabAlignment.tabCenter: 
					MMPos = (Left + Frame.LeftWidth() + (Width - Frame.LeftWidth() - Frame.RightWidth()) / 2.0) / Borland.Vcl.Units.Forms.Screen.PixelsPerInch * 25.4;
					break;
				case TTabAlignment.tabRight: 
					MMPos = (Left + Width - Frame.RightWidth()) / (double)Borland.Vcl.Units.Forms.Screen.PixelsPerInch * 25.4;
					break;
                // Any alignment outside the three cases throws.
                default:
                    throw new Exception("Invalid parameter");
			}
			// Snaps to the nearest multiple of SnapToGridMM, with an exact half rounding down.
			// Example: left alignment, Left 37, frame left width 1 and 96 ppi give 10.05 mm; on a
			// 5 mm grid, 2.01 floors to 2 and the 0.01 gap yields 10.
			iPos = (int) (System.Math.Floor(MMPos / SnapToGridMM));
			if (Math.Abs(iPos - MMPos / SnapToGridMM) <= 0.5)
			{
				result = iPos * SnapToGridMM;
			}
			else
			{
				result = (iPos + 1) * SnapToGridMM;
			}
			return result;
		}

		[
			Browsable(false)
		]
		public string Caption
		{
			get { return FCaption; }
			set { SetCaption(value); }
		}
		
		[
			Browsable(false)
		]
		public int Position
		{
			get { return FIntPosition; }
			set { SetPosition(value); }
		}
		
		[
			Browsable(false)
		]
		public TTabAlignment TabAlign
		{
			get { return FTabAlign; }
			set { SetTabAlign(value); }
		}
		
		internal TCyveviaFrame Frame
		{
			get { return FFrame; }
			set { SetFrame(value); }
		}
		internal TFontAlias FontAlias
		{
			get { return FFontAlias; }
			set { SetFontAlias(value); }
		}
		
		internal bool AutoSize
		{
			get { return FAutoSize; }
			set { SetAutoSize(value); }
		}
		
		internal int MaxWidth
		{
			get { return FIntMaxWidth; }
			set { SetMaxWidth(value); }
		}
		
		[
			Browsable(false)
		]
		public int FontAscExt
		{
			get { return FFontAscExt; }
		}
		
		[
			Browsable(false)
		]
		public int FontDesc
		{
			get { return FFontDesc; }
		}
		
		[
			Browsable(false)
		]
		public TForeRow ParentRow
		{
			get { return FParentRow; }
			set { SetParentRow(value); }
		}

	}

	/// <summary>
	/// type EForeSetParamException = class(EForeException)
	/// </summary>
	public partial class EForeSetParamException : EForeException
	{
		public EForeSetParamException()
		{
		}

		public EForeSetParamException(string message):base(message)
		{
		}

		public EForeSetParamException(string message, Exception innerException):base(message, innerException)
		{
		}
	}
}
