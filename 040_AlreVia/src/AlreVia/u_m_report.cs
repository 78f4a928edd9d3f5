/*
 * Records report output steps as objects that can be replayed later. Each class stores the
 * arguments of one call (a row break, a literal text, or a field read by address), and its Play
 * passes them back to the matching method of the report it is given. Frames, addresses and format
 * data passed in are duplicated in the constructor, so each object owns its copies. Dispose frees
 * the duplicated frame and format data, guarded by Disposed_ so a second call does nothing.
 * TPrnTextObj can also draw itself directly on a canvas, placing a framed box and baseline-aligned
 * text from its parent row's saved position. Each nested Meta class is a class reference whose
 * Create builds an instance from the same arguments.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Vcl;
using Borland.Vcl.Units;

namespace AlreVia
{
	[TUnitName("AlreVia")]
	public partial class TPrnNewRowObj:TPrnObj, IDisposable
	{
		/// <summary>
		/// The frame is copied so the caller may free its own; a null frame stays null, and Play
		/// then hands null to NewRow.
		/// </summary>
		public TPrnNewRowObj(TCyveviaReport CyveviaReport, ReportTypesUnit.TRowSpacing RowSpacing, int Space, SelvoLia.TCyveviaRowFrame Frame) : base(CyveviaReport, true)
		{
			FRowSpacing = RowSpacing;
			FSpacePt = Space;
			if (Frame != null)
			{
				FFrame = Frame.Duplicate();
			}
			else
			{
				FFrame = null;
			}
		}
		
		/// <summary>
		/// Frees only the duplicated frame. Disposed_ makes repeated calls harmless, so the frame
		/// is never freed twice.
		/// </summary>
		public virtual void Dispose()
		{
			if (!Disposed_)
			{
				if (FFrame != null)
				{
					FFrame.Free();
				}
				Disposed_ = true;
			}
		}
		
		/// <summary>
		/// Replays the row break on whichever report is passed in, which need not be the report
		/// given to the constructor.
		/// </summary>
		public override void Play(TCyveviaReport Page)
		{
			Page.NewRow(FRowSpacing, FSpacePt, FFrame);
		}
		
		static TPrnNewRowObj()
		{
			// Runs the unit's class constructor so that its initialization has happened before
			// this class is used.
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(AlreVia.Units.AlreVia).TypeHandle);
		}
		
		[ComVisible(false)]
		[CLSCompliant(false)]
		public partial class TPrnNewRowObjMeta : TPrnObj.TPrnObjMeta
		{
			public TPrnNewRowObjMeta()
			{
				// Records which type this class reference creates, and links it to the parent
				// class reference to form the chain used for class-parent queries.
				FInstanceTypeHandle = typeof(TPrnNewRowObj).TypeHandle;
				FClassParent = TPrnObj.TPrnObjMeta.Instance;
			}
			
			static TPrnNewRowObjMeta()
			{
				// The shared Instance is assigned before the outer type's class constructor is
				// forced to run.
				Instance = new TPrnNewRowObj.TPrnNewRowObjMeta();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TPrnNewRowObj).TypeHandle);
			}
			
			public virtual object Create(TCyveviaReport CyveviaReport, ReportTypesUnit.TRowSpacing RowSpacing, int Space, SelvoLia.TCyveviaRowFrame Frame)
			{
				return new TPrnNewRowObj(CyveviaReport, RowSpacing, Space, Frame);
			}
		}
	}

	[TUnitName("AlreVia")]
	public partial class TPrnTextObj:TPrnObj, IDisposable
	{
		/// <summary>
		/// An aTextWidth of -1 means Draw measures the box width from the text itself; any other
		/// value is a metric width that Draw converts to pixels.
		/// </summary>
		public TPrnTextObj(TCyveviaReport aCyveviaReport, [In]string aText, [Extended]double aXPos, string aFont, ReportTypesUnit.TTabAlignment aTabAlignment, bool aFromFld, [Extended]double aTextWidth, VelriVo.TCyveviaFrame aFrame, bool aEmpty, TTextObjType TextObjType, string UnformatedValueStr) : base(aCyveviaReport, false)
		{
			FText = aText;
			FXPos = aXPos;
			FFont = aFont;
			FTabAlignment = aTabAlignment;
			FFromFld = aFromFld;
			FTextWidth = aTextWidth;
			if (aFrame != null)
			{
				FFrame = aFrame.Duplicate();
			}
			else
			{
				FFrame = null;
			}
			FEmpty = aEmpty;
			FTextObjType = TextObjType;
			FUnformatedValueStr = UnformatedValueStr;
		}
		
		public virtual void Dispose()
		{
			if (!Disposed_)
			{
				if (FFrame != null)
				{
					FFrame.Free();
				}
				Disposed_ = true;
			}
		}
		
		public override void Play(TCyveviaReport Page)
		{
			Page.AnsiTxtPrint(FText, FXPos, FFont, FTabAlignment, FFromFld, FTextWidth, FFrame, FEmpty, FTextObjType, FUnformatedValueStr);
		}
		
		public override void Draw(TCanvas aCanvas, ushort aPage, ushort aMaxPage, int ExtAndAscent, int Descent, int MaxTopFrameHeight, int MaxBottomFrameHeight)
		{
			TDrawContext Context = default(TDrawContext);
			Context.aCanvas = aCanvas;
			FCyveviaReport.SetFontInCanvas(Context.aCanvas, FFont);
			int X, Y;
			// Despite the names, Y is the horizontal anchor and X the vertical baseline. The left
			// margin is converted to metric units, FXPos is added, and the sum is converted back
			// to pixels.
			Y = FCyveviaReport.MetricsToPixels(FCyveviaReport.PixelsToMetrics(FCyveviaReport.AddToLeftMargin()) + FXPos);
			if (FFrame != null)
			{
				int aw;
				// The measured width includes both frame sides. For example, text 200 px wide with
				// a left width of 10 and a right width of 15 gives a box 225 px wide.
				if (FTextWidth == -1)
				{
					aw = Context.aCanvas.TextWidth(FText) + FFrame.LeftWidth() + FFrame.RightWidth();
				}
				else
				{
					aw = FCyveviaReport.MetricsToPixels(FTextWidth);
				}
				// With right alignment the anchor is the text's right edge, so the box ends
				// RightWidth past it (Right = Y + RightWidth).
				if (FTabAlignment == ReportTypesUnit.TTabAlignment.tabRight)
				{
					Context.R.Left = Y - aw + FFrame.RightWidth();
				}
				else if (FTabAlignment == ReportTypesUnit.TTabAlignment.tabCenter)
				{
					// With the 225 px example, the inner width is 200, so Left = Y - 100 - 10 and
					// Right = Y + 115. The text spans Y-100 to Y+100 between the frame sides.
					Context.R.Left = Y - (aw - FFrame.LeftWidth() - FFrame.RightWidth()) / 2 - FFrame.LeftWidth();
				}
				else
				{
					Context.R.Left = Y - FFrame.LeftWidth();
				}
				// The box top is the top margin plus the parent row's saved vertical position plus
				// that row's top frame height. ParentRow must already be set.
				Context.R.Top = FCyveviaReport.AddToTopMargin() + ParentRow.SavedYPos + ParentRow.TopFrameHeight;
				Context.R.Right = Context.R.Left + aw;
				// The height covers the row's full line (ascent and descent) plus the tallest top
				// and bottom frames in the row, so frames in one row line up.
				Context.R.Bottom = Context.R.Top + ExtAndAscent + Descent + MaxTopFrameHeight + MaxBottomFrameHeight;
			}
			X = FCyveviaReport.AddToTopMargin() + ParentRow.SavedYPos + ParentRow.TopFrameHeight;
			// This is the baseline, because the text is drawn with TA_BASELINE: the row top, plus
			// the ascent, plus the tallest top frame.
			X = X + ExtAndAscent + MaxTopFrameHeight;
			// The frame is drawn before the text so the text lands on top. Without a frame
			// DrawFrame does nothing, and the unset Context.R is never used.
			DrawFrame(ref Context, this);
			// When the report allows SetTextAlign, GDI aligns the text on the anchor itself, and
			// the previous alignment is restored afterwards.
			if ((FCyveviaReport.FRendableOptions & ReportTypesUnit.TRendableOptions.roAllowedToUse_SetTextAlign) != 0)
			{
				uint OldAlign;
				switch (FTabAlignment)
				{
					case ReportTypesUnit.TTabAlignment.tabLeft:
						OldAlign = Windows.SetTextAlign(Context.aCanvas.Handle, Windows.TA_LEFT | Windows.TA_BASELINE);
						break;
					case ReportTypesUnit.TTabAlignment.tabCenter:
						OldAlign = Windows.SetTextAlign(Context.aCanvas.Handle, Windows.TA_CENTER | Windows.TA_BASELINE);
						break;
					case ReportTypesUnit.TTabAlignment.tabRight:
						OldAlign = Windows.SetTextAlign(Context.aCanvas.Handle, Windows.TA_RIGHT | Windows.TA_BASELINE);
						break;
					default:
						OldAlign = Windows.SetTextAlign(Context.aCanvas.Handle, Windows.TA_LEFT | Windows.TA_BASELINE);
						break;
				}
				// A transparent background keeps the text from painting over the frame drawn
				// beneath it.
				Windows.SetBkMode(Context.aCanvas.Handle, Windows.TRANSPARENT);
				Context.aCanvas.TextOut(Y, X, FText);
				Windows.SetTextAlign(Context.aCanvas.Handle, OldAlign);
			}
			else
			{
				// Otherwise the text is always drawn left-aligned, and the x position is shifted
				// by hand. Centred text moves left by half its measured width and right-aligned
				// text by its whole width. This alignment is not restored.
				Windows.SetTextAlign(Context.aCanvas.Handle, Windows.TA_LEFT | Windows.TA_BASELINE);
				switch (FTabAlignment)
				{
					case ReportTypesUnit.TTabAlignment.tabCenter:
						Y = Y - Context.aCanvas.TextWidth(FText) / 2;
						break;
					case ReportTypesUnit.TTabAlignment.tabRight:
						Y = Y - Context.aCanvas.TextWidth(FText);
						break;
				}
				Windows.SetBkMode(Context.aCanvas.Handle, Windows.TRANSPARENT);
				Context.aCanvas.TextOut(Y, X, FText);
			}
		}
		
		/// <summary>
		/// Always reports that the object has a font.
		/// </summary>
		public override bool GetFont(ref string aFontId)
		{
			bool Result = true;
			aFontId = FFont;
			return Result;
		}
		
		public override VelriVo.TCyveviaFrame GetFrame()
		{
			return FFrame;
		}
		
		[return: Extended]
		public override double SortValue()
		{
			return FXPos;
		}
		
		[Browsable(false)]
		[Extended]
		public double XPos
		{
			[return: Extended]
			get
			{
				return FXPos;
			}
			[param: Extended]
			set
			{
				FXPos = value;
			}
		}
		
		[Browsable(false)]
		public string Font
		{
			get
			{
				return FFont;
			}
			set
			{
				FFont = value;
			}
		}
		
		[Browsable(false)]
		public string Text
		{
			get
			{
				return FText;
			}
			set
			{
				FText = value;
			}
		}
		
		[Browsable(false)]
		public ReportTypesUnit.TTabAlignment TabAlignment
		{
			get
			{
				return FTabAlignment;
			}
			set
			{
				FTabAlignment = value;
			}
		}
		
		static TPrnTextObj()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(AlreVia.Units.AlreVia).TypeHandle);
		}
		
		/// <summary>
		/// The frame's resolution is set to the report's DPI just before each draw, so it uses the
		/// report's current resolution rather than the one it was created with.
		/// </summary>
		private static void DrawFrame([In]ref TDrawContext Context, [In]TPrnTextObj Self)
		{
			if (Self.FFrame != null)
			{
				Self.FFrame.Res = Self.FCyveviaReport.GetReportDpi();
				Self.FFrame.DrawOnCanvas(Context.aCanvas, Context.R);
			}
		}
		
		[ComVisible(false)]
		[CLSCompliant(false)]
		public partial class TPrnTextObjMeta : TPrnObj.TPrnObjMeta
		{
			public TPrnTextObjMeta()
			{
				FInstanceTypeHandle = typeof(TPrnTextObj).TypeHandle;
				FClassParent = TPrnObj.TPrnObjMeta.Instance;
			}
			
			static TPrnTextObjMeta()
			{
				Instance = new TPrnTextObj.TPrnTextObjMeta();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TPrnTextObj).TypeHandle);
			}
			
			public virtual object Create(TCyveviaReport aCyveviaReport, [In]string aText, [Extended]double aXPos, string aFont, ReportTypesUnit.TTabAlignment aTabAlignment, bool aFromFld, [Extended]double aTextWidth, VelriVo.TCyveviaFrame aFrame, bool aEmpty, TTextObjType TextObjType, string UnformatedValueStr)
			{
				return new TPrnTextObj(aCyveviaReport, aText, aXPos, aFont, aTabAlignment, aFromFld, aTextWidth, aFrame, aEmpty, TextObjType, UnformatedValueStr);
			}
		}
	}

	[TUnitName("AlreVia")]
	public class TPrnTextField:TPrnFieldObj
	{
		/// <summary>
		/// Passes null format data to the base, so text fields carry no format data and Dispose
		/// frees only their frame.
		/// </summary>
		public TPrnTextField(TCyveviaReport aCyveviaReport, IxreVo.ICyveviaAddress aAddress, [Extended]double aXPos, string aFont, ReportTypesUnit.TTabAlignment aTabAlignment, bool aTreatAsLabel, [Extended]double aTextWidth, VelriVo.TCyveviaFrame aFrame) : base(aCyveviaReport, aAddress, aXPos, aFont, aTabAlignment, null, aTreatAsLabel, aTextWidth, aFrame)
		{
		}
		
		/// <summary>
		/// Prints through TextFieldPrint using the stored address, rather than through the
		/// formatted-field path.
		/// </summary>
		public override void Play(TCyveviaReport Page)
		{
			Page.TextFieldPrint(FAddress, FXPos, FFont, FTabAlignment, FTreatAsLabel, FTextWidth, FFrame);
		}
		
		static TPrnTextField()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(AlreVia.Units.AlreVia).TypeHandle);
		}
		
		[ComVisible(false)]
		[CLSCompliant(false)]
		public partial class TPrnTextFieldMeta : TPrnFieldObj.TPrnFieldObjMeta
		{
			public TPrnTextFieldMeta()
			{
				FInstanceTypeHandle = typeof(TPrnTextField).TypeHandle;
				FClassParent = TPrnFieldObj.TPrnFieldObjMeta.Instance;
			}
			
			static TPrnTextFieldMeta()
			{
				Instance = new TPrnTextField.TPrnTextFieldMeta();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TPrnTextField).TypeHandle);
			}
			
			public virtual object Create(TCyveviaReport aCyveviaReport, IxreVo.ICyveviaAddress aAddress, [Extended]double aXPos, string aFont, ReportTypesUnit.TTabAlignment aTabAlignment, bool aTreatAsLabel, [Extended]double aTextWidth, VelriVo.TCyveviaFrame aFrame)
			{
				return new TPrnTextField(aCyveviaReport, aAddress, aXPos, aFont, aTabAlignment, aTreatAsLabel, aTextWidth, aFrame);
			}
		}
	}

	[TUnitName("AlreVia")]
	public partial class TPrnFieldObj:TPrnObj, IDisposable
	{
		/// <summary>
		/// aAddress must not be null, because Duplicate is called on it unconditionally. A null
		/// format data or frame is kept as null.
		/// </summary>
		public TPrnFieldObj(TCyveviaReport aCyveviaReport, IxreVo.ICyveviaAddress aAddress, [Extended]double aXPos, string aFont, ReportTypesUnit.TTabAlignment aTabAlignment, FormatListUnit.TFormatFieldData aFormatData, bool aTreatAsLabel, [Extended]double aTextWidth, VelriVo.TCyveviaFrame aFrame) : base(aCyveviaReport, false)
		{
			FAddress = aAddress.Duplicate();
			FXPos = aXPos;
			FFont = aFont;
			FTabAlignment = aTabAlignment;
			if (aFormatData != null)
			{
				FFormatData = aFormatData.Duplicate();
			}
			else
			{
				FFormatData = null;
			}
			FTreatAsLabel = aTreatAsLabel;
			FTextWidth = aTextWidth;
			if (aFrame != null)
			{
				FFrame = aFrame.Duplicate();
			}
			else
			{
				FFrame = null;
			}
		}
		
		/// <summary>
		/// Frees the duplicated format data and frame once. Disposed_ blocks any second release.
		/// </summary>
		public virtual void Dispose()
		{
			if (!Disposed_)
			{
				if (FFormatData != null)
				{
					FFormatData.Free();
				}
				if (FFrame != null)
				{
					FFrame.Free();
				}
				Disposed_ = true;
			}
		}
		
		/// <summary>
		/// The field counts as empty when the report's data provider finds nothing at the stored
		/// address.
		/// </summary>
		public override bool Empty()
		{
			return !CyveviaReport.DataProvider.AnythingIn(FAddress, false);
		}
		
		public override bool GetFont(ref string aFontId)
		{
			bool Result = true;
			aFontId = FFont;
			return Result;
		}
		
		public override VelriVo.TCyveviaFrame GetFrame()
		{
			return FFrame;
		}
		
		static TPrnFieldObj()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(AlreVia.Units.AlreVia).TypeHandle);
		}
		
		[ComVisible(false)]
		[CLSCompliant(false)]
		public partial class TPrnFieldObjMeta : TPrnObj.TPrnObjMeta
		{
			public TPrnFieldObjMeta()
			{
				FInstanceTypeHandle = typeof(TPrnFieldObj).TypeHandle;
				FClassParent = TPrnObj.TPrnObjMeta.Instance;
			}
			
			static TPrnFieldObjMeta()
			{
				Instance = new TPrnFieldObj.TPrnFieldObjMeta();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TPrnFieldObj).TypeHandle);
			}
			
			public virtual object Create(TCyveviaReport aCyveviaReport, IxreVo.ICyveviaAddress aAddress, [Extended]double aXPos, string aFont, ReportTypesUnit.TTabAlignment aTabAlignment, FormatListUnit.TFormatFieldData aFormatData, bool aTreatAsLabel, [Extended]double aTextWidth, VelriVo.TCyveviaFrame aFrame)
			{
				return new TPrnFieldObj(aCyveviaReport, aAddress, aXPos, aFont, aTabAlignment, aFormatData, aTreatAsLabel, aTextWidth, aFrame);
			}
		}
	}
}
