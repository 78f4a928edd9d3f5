/*
 * Holds an ordered list of data items that share one printed line and keeps their geometry
 * consistent in the designer. The list is created by the first AddRowObject and freed when
 * RemoveRowObject empties it, so the count and indexer treat a null list as empty. AdjustHeight
 * runs after items measure themselves and after spacing or frame changes. It takes the maxima of
 * item ascents, descents and frame heights, sets the row height and gives every item the same top
 * and height. Print sends each item to the report and then ends the line.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using Borland.Delphi;
using Borland.Vcl;
using VelriVo;
using SelvoLia;
using ReportTypesUnit;
using ForestReportUnit;
using ForestRptUnit;
using ForestBandUnit;

namespace ForestPrnblUnit {
	/// <summary>
	/// 
    /// Delphi declaration:
	/// type TForeRow = class(TForePrintable)
	/// private
	///     function GetRowObject(index: integer): TForePrintable
	///     function GetRowObjectCount: integer
	/// protected
	///     FRowSpacing: TRowSpacing
	///     FSpacePt: integer
	///     FObjects: TList
	///     FMaxAscExt: integer
	///     FMaxDesc: integer
	///     FMaxTopFrameHeight: integer
	///     FMaxBottomFrameHeight: integer
	///     procedure SetFrame(AFrame: TCyveviaRowFrame)
	///     procedure FrameChanged(Sender: Object)
	///     procedure SetRowSpacing(const Value: TRowSpacing)
	///     procedure SetSpacePt(const Value: integer)
	///     procedure Paint
	/// public
	///     property Objects[index: integer]: TForePrintable read GetRowObject
	///     property ObjectsCount: integer read GetRowObjectCount
	///     constructor Create(AOwner: TComponent)
	///     destructor Destroy
	///     procedure AddRowObject(Item: TForeData)
	///     procedure RemoveRowObject(Item: TForeData)
	///     procedure AdjustTop
	///     procedure AdjustHeight
	///     function GetHintText: string
	///     procedure Print
	///     function IsPropertyVisible(const PropertyStr: string): boolean
	///     property MaxAscExt: integer read FMaxAscExt
	///     property MaxDesc: integer read FMaxDesc
	///     property MaxTopFrameHeight: integer read FMaxTopFrameHeight
	///     property MaxBottomFrameHeight: integer read FMaxBottomFrameHeight
	/// published
	///     property Align
	///     property RowSpacing: TRowSpacing read FRowSpacing write SetRowSpacing
	///     property SpacePt: integer read FSpacePt write SetSpacePt
	///     property Frame: TCyveviaRowFrame read FFrame write SetFrame
	/// end;
	/// 
	/// 
	/// </summary>
	public partial class TForeRow : TForePrintable 
	{

		/// <summary>
		/// Spacing mode passed to GetRowHeightInScreenDpi and to the report's NewRow, together with
		/// the point value in FSpacePt.
		/// </summary>
		internal TRowSpacing FRowSpacing;

		internal int FSpacePt;

		/// <summary>
		/// Null whenever the row holds no items.
		/// </summary>
		internal TList FObjects;

		/// <summary>
		/// Largest item metrics from the last AdjustHeight, in screen pixels; TForeData.DoDrawText
		/// reads the top-frame and ascent maxima to place its text.
		/// </summary>
		internal int FMaxAscExt;

		internal int FMaxDesc;

		internal int FMaxTopFrameHeight;

		internal int FMaxBottomFrameHeight;

		public TForeRow(Component AOwner) : base(AOwner)
		{
			// Top alignment stacks rows vertically; the frame starts with one column and its
			// change event re-layouts the row.
			Align = TAlign.alTop;
			Height = 12;
			FRowSpacing = TRowSpacing.rs1;
			FSpacePt = 12;
			FObjects = null;
			FFrame = new TCyveviaRowFrame();
			FFrame.Columns = 1;
			FFrame.set_OnChange(FrameChanged);
		}

		internal TForePrintable GetRowObject(int index)
		{
			TForePrintable result;
			// An index at or past the count, or any index on an empty row, returns null.
			if (index < (((FObjects!= null) ? FObjects.Count : 0)))
			{
				result = FObjects[index] as TForePrintable;
				return result;
			}
			result = null;
			return result;
		}

		internal int GetRowObjectCount()
		{
			int result;
			result = 0;
			if (FObjects!= null)
			{
				result = result + (FObjects.Count);
			}
			return result;
		}

		internal void  SetFrame(TCyveviaRowFrame AFrame)
		{
			// The row keeps what AFrame.Duplicate returns and hooks FrameChanged on that object.
			if ((FFrame == null) || !(FFrame.Equal(AFrame)))
			{
				FFrame.Free();
				FFrame = AFrame.Duplicate();
				FFrame.set_OnChange(FrameChanged);
				if ((TComponentHelper.get_ComponentState(this) & TComponentState.csDesigning) != 0)
				{
					AdjustHeight();
					Invalidate();
				}
			}
		}

		internal void FrameChanged(System.Object Sender)
		{
			if ((TComponentHelper.get_ComponentState(this) & TComponentState.csDesigning) != 0)
			{
				AdjustHeight();
				Invalidate();
			}
		}

		internal void  SetRowSpacing(TRowSpacing Value)
		{
			if (FRowSpacing != Value)
			{
				FRowSpacing = Value;
				if ((TComponentHelper.get_ComponentState(this) & TComponentState.csDesigning) != 0)
				{
					AdjustHeight();
					// Spacing changes the row's height, so an enclosing TForeBand is asked to
					// resize as well.
					if ((base.Parent != null) && (base.Parent is TForeBand))
					{
						((TForeBand) (base.Parent)).ReSizeBand();
					}
					Invalidate();
				}
			}
		}

		internal void  SetSpacePt(int Value)
		{
			// Negative values are ignored along with unchanged ones.
			if ((FSpacePt != Value) && (Value >= 0))
			{
				FSpacePt = Value;
				if ((TComponentHelper.get_ComponentState(this) & TComponentState.csDesigning) != 0)
				{
					AdjustHeight();
					if ((base.Parent != null) && (base.Parent is TForeBand))
					{
						((TForeBand) (base.Parent)).ReSizeBand();
					}
					Invalidate();
				}
			}
		}

		protected internal override void Paint()
		{
			TRect R;
			if ((TComponentHelper.get_ComponentState(this) & TComponentState.csDesigning) != 0)
			{
				// Items' tops are reset on each paint so they follow the row if it has moved.
				AdjustTop();
				Width = base.Parent.Width;
				Canvas.Pen.Color = TColor.clGray;
				Canvas.Pen.Mode = TPenMode.pmCopy;
				Canvas.Pen.Width = 1;
				Canvas.Pen.Style = TPenStyle.psDot;
				Canvas.Brush.Style = TBrushStyle.bsClear;
				Canvas.MoveTo(0, Height - 1);
				Canvas.LineTo(Width - 1, Height - 1);
				R = GetClientRect();
				// The frame is drawn in the client area minus its bottom pixel row, where the
				// dotted separator sits.
				R.Bottom = R.Bottom - 1;
				Frame.DrawOnCanvas(Canvas, R, Borland.Vcl.Units.Forms.Screen.PixelsPerInch);
			}
		}

		public override void Destroy()
		{
			if (!Disposed_)
			{
				// Walks from last to first, taking each item off this control as its parent and
				// out of its owner's component list.
				for (int i = (ObjectsCount - 1); i >= 0; i--)
				{
					this[i].Parent = null;
					TComponentHelper.RemoveComponent(TComponentHelper.get_Owner(this[i]), this[i]);
				};
				FFrame.Free();
				base.Destroy();
				Disposed_ = true;
			}
		}

		public void AddRowObject(TForeData Item)
		{
			if(FObjects == null)
				FObjects = new TList();
			FObjects.Add(Item);
			// Items sit one pixel inside the row vertically.
			Item.Height = Height - 2;
			Item.Top = Top + 1;
			// ParentRow is assigned after the item is in the list, so the AdjustHeight that
			// SetParentRow triggers in the designer already counts it.
			Item.ParentRow = this;
		}

		public void RemoveRowObject(TForeData Item)
		{
			// Freeing the list when it empties returns the row to its null-list state.
			FObjects.Remove(Item);
			if (FObjects.Count == 0)
			{
				FObjects.Free();
				FObjects = null;
			}
		}

		public void AdjustTop()
		{
			int i;
			for (i = 0; i < ObjectsCount; i++)
			{
				((TForeData) (this[i])).Top = Top + 1;
			}
		}

		public void AdjustHeight()
		{
			TForeData TempForeData = null;
			int MaxAscExt = 0;
			int MaxDesc = 0;
			int MaxTopFrameHeight = 0;
			int MaxBottomFrameHeight = 0;
			int CommonForeDataHeight = 0;
			int i;
			if (((TComponentHelper.get_ComponentState(this) & TComponentState.csReading) == 0) && ((TComponentHelper.get_ComponentState(this) & TComponentState.csDesigning) != 0))
			{
				for (i = 0; i < ObjectsCount; i++)
				{
					MaxAscExt = ForestPrnblUnit.Units.ForestPrnblUnit.MaxInt(MaxAscExt, ((TForeData) (this[i])).FontAscExt);
					MaxDesc = ForestPrnblUnit.Units.ForestPrnblUnit.MaxInt(MaxDesc, ((TForeData) (this[i])).FontDesc);
					MaxTopFrameHeight = ForestPrnblUnit.Units.ForestPrnblUnit.MaxInt(MaxTopFrameHeight, ((TForeData) (this[i])).Frame.TopHeight());
					MaxBottomFrameHeight = ForestPrnblUnit.Units.ForestPrnblUnit.MaxInt(MaxBottomFrameHeight, ((TForeData) (this[i])).Frame.BottomHeight());
				}
				FMaxAscExt = MaxAscExt;
				FMaxDesc = MaxDesc;
				FMaxTopFrameHeight = MaxTopFrameHeight;
				FMaxBottomFrameHeight = MaxBottomFrameHeight;
				// Example: ascents 10 and 14, descents 3 and 4, top frames 0 and 2 and bottom
				// frames 1 and 0 give maxima 14, 4, 2 and 1, so each item becomes 21 px tall.
				CommonForeDataHeight = FMaxAscExt + FMaxDesc + FMaxTopFrameHeight + FMaxBottomFrameHeight;
				Height = ForestPrnblUnit.Units.ForestPrnblUnit.GetRowHeightInScreenDpi(FRowSpacing, FSpacePt, FMaxAscExt, FMaxDesc, FMaxTopFrameHeight, FMaxBottomFrameHeight);
				// The row frame's heights are in 300 dpi units and are scaled to the screen: 30
				// plus 30 at 96 ppi adds 60 * 96 / 300 = 19.2, rounded to 19 px.
				Height = (int) (Height + System.Math.Round(((Frame.TopHeight300dpi() + Frame.BottomHeight300dpi()) * Borland.Vcl.Units.Forms.Screen.PixelsPerInch) / 300.0));
				for (i = 0; i < ObjectsCount; i++)
				{
					TempForeData = ((TForeData) (this[i]));
					TempForeData.Top = Top + 1;
					TempForeData.Height = CommonForeDataHeight;
					TempForeData.Invalidate();
					TempForeData.BringToFront();
				}
			}
		}

		[
			IndexerName("Objects"),
			Browsable(false)
		]
		public TForePrintable this[int index]
		{
			get {return GetRowObject(index);}
		}

		[
			Browsable(false)
		]
		public int ObjectsCount
		{
			get { return GetRowObjectCount(); }
		}

		public override string GetHintText()
		{
			// The hint is the class name on one line and the spacing text on the next.
			return GetType().Name + "\n" + ForestPrnblUnit.Units.ForestPrnblUnit.RowSpacingToStr(FRowSpacing, FSpacePt);
		}

		public override void Print()
		{
			int i;
			// Printing happens only when the owner is a TForeReport; items go out first in list
			// order, and NewRow then closes the line with this row's spacing and frame.
			if (TComponentHelper.get_Owner(this) is TForeReport)
			{
				if (FObjects!= null)
				{
					for (i = 0; i < (FObjects.Count); i++)
					{
						if (FObjects[i] is TForePrintable)
						{
							((TForePrintable) FObjects[i]).Print();
						}
					}
				}
				((TForeReport) (TComponentHelper.get_Owner(this))).ForeReport.NewRow(FRowSpacing, FSpacePt, FFrame);
			}
		}

		public override bool IsPropertyVisible(string PropertyStr)
		{
			bool result;
			// Only RowSpacing and SpacePt are reported visible.
			if (((PropertyStr.CompareTo("RowSpacing")) != 0) && (PropertyStr.CompareTo("SpacePt")) != 0)
			{
				result = false;
			}
			else
			{
				result = true;
			}
			return result;
		}

		[
			Browsable(false)
		]
		public int MaxAscExt
		{
			get { return FMaxAscExt; }
		}
		
		[
			Browsable(false)
		]
		public int MaxDesc
		{
			get { return FMaxDesc; }
		}
		
		[
			Browsable(false)
		]
		public int MaxTopFrameHeight
		{
			get { return FMaxTopFrameHeight; }
		}
		
		[
			Browsable(false)
		]
		public int MaxBottomFrameHeight
		{
			get { return FMaxBottomFrameHeight; }
		}
		
		/// <summary>
		/// Align is redeclared so it is published with a default that matches the constructor's
		/// alTop.
		/// </summary>
		[
			DefaultValue(TAlign.alTop),
			Browsable(true)
		]
		public new TAlign Align
		{
			get { return base.Align; }
			set { base.Align = value; }
		}

		[
			Browsable(true)
		]
		public TRowSpacing RowSpacing
		{
			get { return FRowSpacing; }
			set { SetRowSpacing(value); }
		}
		
		[
			Browsable(true)
		]
		public int SpacePt
		{
			get { return FSpacePt; }
			set { SetSpacePt(value); }
		}
		
		[
			Browsable(true)
		]
		public TCyveviaRowFrame Frame
		{
			get { return FFrame; }
			set { SetFrame(value); }
		}

	}
}
