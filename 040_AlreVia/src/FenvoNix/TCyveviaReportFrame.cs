/*
 * Describes the borders drawn around a whole report page, or around its header, body and footer
 * parts, together with the space those borders take up. Each setter stores a value and raises
 * OnChange only when the value differs. SetBorders also rejects combining the around-report or
 * between-parts flags with the per-part flags. DrawOnCanvas builds a temporary four-sided
 * TCyveviaFrame from these settings, draws the selected borders inside the given rectangle, and
 * then frees it. The width and height methods return the matching margins in the same units, which
 * are 300-dpi device units by default (Res 300), each including a fixed padding of 60.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Vcl;
using Borland.Vcl.Units;
using FrameTypesUnit;
using VelriVo;

namespace FenvoNix
{
	[TUnitName("FenvoNix")]
	public partial class TCyveviaReportFrame : MarshalByRefObject, __n55dcf512b8b3d981086a5e3e
	{
		/// <summary>
		/// Assigning an equal value is a no-op, so listeners get no redundant OnChange. The other
		/// setters follow the same pattern.
		/// </summary>
		internal void SetBorder3D(bool ABorder3D)
		{
			if (FBorder3D != ABorder3D)
			{
				FBorder3D = ABorder3D;
				Changed();
			}
		}
		
		internal void SetWidth3D(int AWidth3D)
		{
			if (FWidth3D != AWidth3D)
			{
				FWidth3D = AWidth3D;
				Changed();
			}
		}
		
		internal void SetRoundEdge(bool ARoundEdge)
		{
			if (FRoundEdge != ARoundEdge)
			{
				FRoundEdge = ARoundEdge;
				Changed();
			}
		}
		
		internal void SetBorderWidth(int ABorderWidth)
		{
			if (FBorderWidth != ABorderWidth)
			{
				FBorderWidth = ABorderWidth;
				Changed();
			}
		}
		
		/// <summary>
		/// For example, borAroundReport with borLinesBetweenParts is accepted, but borAroundReport
		/// with borOnHeader throws. The check runs before the store, so a rejected set keeps the
		/// old borders and raises no change.
		/// </summary>
		internal void SetBorders(TBorderOnReportSet ABorders)
		{
			if (FBorders != ABorders)
			{
				if ((ABorders & TBorderOnReportSet.borAroundReport) != 0 || (ABorders & TBorderOnReportSet.borLinesBetweenParts) != 0)
				{
					if ((ABorders & TBorderOnReportSet.borOnHeader) != 0 || (ABorders & TBorderOnReportSet.borOnBody) != 0 || (ABorders & TBorderOnReportSet.borOnFooter) != 0)
					{
						throw new Exception("Error in TCyveviaReportFrame.SetBorders: Can not mix items in that way");
					}
				}
				FBorders = ABorders;
				Changed();
			}
		}
		
		/// <summary>
		/// Width3D stays stored while Border3D is off but contributes 0 to every size calculation.
		/// </summary>
		internal int PixelsWidth3D()
		{
			int Result;
			if (FBorder3D)
			{
				Result = Width3D;
			}
			else
			{
				Result = 0;
			}
			return Result;
		}
		
		protected internal int GetRes()
		{
			return FRes;
		}
		
		/// <summary>
		/// Unlike the other setters, this one neither compares values nor calls Changed, so a
		/// resolution change does not notify listeners.
		/// </summary>
		protected internal void SetRes(int Value)
		{
			FRes = Value;
		}
		
		/// <summary>
		/// The defaults are a 1.5 pt 3D width and a 0.5 pt border, both converted to 300-dpi units,
		/// with no borders selected and Res set to 300.
		/// </summary>
		public TCyveviaReportFrame() : base()
		{
			TPersistentHelper.Create(this);
			FBorder3D = false;
			FWidth3D = VelriVo.Units.VelriVo.PtTo300Dpi(1.5);
			FRoundEdge = false;
			FBorderWidth = VelriVo.Units.VelriVo.PtTo300Dpi(0.5);
			FBorders = 0;
			FRes = 300;
		}
		
		/// <summary>
		/// Compares all six settings, including Res, but not the OnChange handler. AFrame must not
		/// be null.
		/// </summary>
		public bool Equal(TCyveviaReportFrame AFrame)
		{
			bool Result;
			if (FBorder3D != AFrame.FBorder3D || FWidth3D != AFrame.FWidth3D || FRoundEdge != AFrame.FRoundEdge || FBorderWidth != AFrame.FBorderWidth || FBorders != AFrame.FBorders || FRes != AFrame.FRes)
			{
				Result = false;
			}
			else
			{
				Result = true;
			}
			return Result;
		}
		
		/// <summary>
		/// Copies the six settings but not the OnChange handler, so changes made to the copy do not
		/// reach the original's listener.
		/// </summary>
		public TCyveviaReportFrame Duplicate()
		{
			TCyveviaReportFrame Result = new TCyveviaReportFrame();
			Result.FBorder3D = FBorder3D;
			Result.FWidth3D = FWidth3D;
			Result.FRoundEdge = FRoundEdge;
			Result.FBorderWidth = FBorderWidth;
			Result.FBorders = FBorders;
			Result.FRes = FRes;
			return Result;
		}
		
		/// <summary>
		/// A header or footer height of 0 suppresses the separator line for that part.
		/// </summary>
		public void DrawOnCanvas(TCanvas ACanvas, TRect ARect, int AHeightOfHeader, int AHeightOfFooter)
		{
			// The temporary frame has all four sides and no gray background, and carries this
			// object's width, edge, 3D and resolution settings.
			TCyveviaFrame Frame = new TCyveviaFrame();
			Frame.Borders = TBorderSet.bsLeft | TBorderSet.bsTop | TBorderSet.bsRight | TBorderSet.bsBottom;
			Frame.GrayBackground = 0;
			Frame.BorderWidth = FBorderWidth;
			Frame.RoundEdge = FRoundEdge;
			Frame.Width3D = FWidth3D;
			Frame.Border3D = FBorder3D;
			Frame.Res = FRes;
			if ((FBorders & TBorderOnReportSet.borAroundReport) != 0)
			{
				Frame.DrawOnCanvas(ACanvas, ARect);
			}
			if ((FBorders & TBorderOnReportSet.borLinesBetweenParts) != 0)
			{
				if (AHeightOfHeader != 0)
				{
					// The separator sits below the header. For example, with around-report and
					// between-parts borders, a BorderWidth of 6 gives TopHeight 66, so a 300-unit
					// header puts the line at Top + 426.
					Frame.DrawLineOnVerticalPosition(ACanvas, ARect, ARect.Top + TopHeight() + AHeightOfHeader + 60);
				}
				if (AHeightOfFooter != 0)
				{
					Frame.DrawLineOnVerticalPosition(ACanvas, ARect, ARect.Bottom - BottomHeight() - AHeightOfFooter - BodyBottomHeight() + 60);
				}
			}
			TRect R;
			if ((FBorders & TBorderOnReportSet.borOnHeader) != 0)
			{
				// The header box runs from the page top past the header and its padding, plus the
				// border and 3D widths, so its bottom edge clears the content.
				R = Types.Rect(ARect.Left, ARect.Top, ARect.Right, ARect.Top + TopHeight() + AHeightOfHeader + 60 + BorderWidth + PixelsWidth3D());
				Frame.DrawOnCanvas(ACanvas, R);
			}
			if ((FBorders & TBorderOnReportSet.borOnBody) != 0)
			{
				// The body box starts 60 plus one border width above where body content begins,
				// and ends the same way below it, so it encloses the body with padding.
				R = Types.Rect(ARect.Left, ARect.Top + TopHeight() + AHeightOfHeader + BodyTopHeight() - 60 - BorderWidth, ARect.Right, ARect.Bottom - BottomHeight() - AHeightOfFooter - BodyBottomHeight() + 60 + BorderWidth + PixelsWidth3D());
				Frame.DrawOnCanvas(ACanvas, R);
			}
			if ((FBorders & TBorderOnReportSet.borOnFooter) != 0)
			{
				R = Types.Rect(ARect.Left, ARect.Bottom - BottomHeight() - AHeightOfFooter - 60 - BorderWidth, ARect.Right, ARect.Bottom);
				Frame.DrawOnCanvas(ACanvas, R);
			}
			// Only the temporary frame is freed; what was drawn stays on ACanvas.
			Frame.Free();
		}
		
		/// <summary>
		/// Any box touching the left edge reserves the border width plus 60. The 3D width is
		/// counted only on the right and bottom sides (see RightWidth and BottomHeight).
		/// </summary>
		public int LeftWidth()
		{
			int Result;
			if ((FBorders & TBorderOnReportSet.borAroundReport) != 0 || (FBorders & TBorderOnReportSet.borOnHeader) != 0 || (FBorders & TBorderOnReportSet.borOnBody) != 0 || (FBorders & TBorderOnReportSet.borOnFooter) != 0)
			{
				Result = FBorderWidth + 60;
			}
			else
			{
				Result = 0;
			}
			return Result;
		}
		
		public int TopHeight()
		{
			int Result;
			if ((FBorders & TBorderOnReportSet.borAroundReport) != 0 || (FBorders & TBorderOnReportSet.borOnHeader) != 0)
			{
				Result = FBorderWidth + 60;
			}
			else
			{
				Result = 0;
			}
			return Result;
		}
		
		/// <summary>
		/// Gap above body content. With BorderWidth 6, no 3D, and header and body boxes: 24 +
		/// (60+6) + (6+12+60) = 168. With between-parts lines alone it is 60+6+60 = 126.
		/// </summary>
		public int BodyTopHeight()
		{
			int Result = 0;
			if ((FBorders & TBorderOnReportSet.borLinesBetweenParts) != 0)
			{
				Result += 60 + FBorderWidth + 60;
			}
			if ((FBorders & TBorderOnReportSet.borOnHeader) != 0 || (FBorders & TBorderOnReportSet.borOnBody) != 0)
			{
				if ((FBorders & TBorderOnReportSet.borOnHeader) != 0 && (FBorders & TBorderOnReportSet.borOnBody) != 0)
				{
					Result += 24;
				}
				else if ((FBorders & TBorderOnReportSet.borOnHeader) != 0)
				{
					Result += 60;
				}
				else if ((FBorders & TBorderOnReportSet.borOnBody) != 0)
				{
					Result += 60;
				}
				if ((FBorders & TBorderOnReportSet.borOnHeader) != 0)
				{
					Result += 60 + FBorderWidth + PixelsWidth3D();
				}
				if ((FBorders & TBorderOnReportSet.borOnBody) != 0)
				{
					Result += FBorderWidth + 12 + 60;
				}
			}
			return Result;
		}
		
		/// <summary>
		/// Mirror of BodyTopHeight for the gap below the body. With BorderWidth 6, no 3D, and body
		/// and footer boxes: 24 + (60+6) + (6+60) = 156.
		/// </summary>
		public int BodyBottomHeight()
		{
			int Result = 0;
			if ((FBorders & TBorderOnReportSet.borLinesBetweenParts) != 0)
			{
				Result += 60 + FBorderWidth + 60;
			}
			if ((FBorders & TBorderOnReportSet.borOnBody) != 0 || (FBorders & TBorderOnReportSet.borOnFooter) != 0)
			{
				if ((FBorders & TBorderOnReportSet.borOnBody) != 0 && (FBorders & TBorderOnReportSet.borOnFooter) != 0)
				{
					Result += 24;
				}
				else if ((FBorders & TBorderOnReportSet.borOnBody) != 0)
				{
					Result += 60;
				}
				else if ((FBorders & TBorderOnReportSet.borOnFooter) != 0)
				{
					Result += 60;
				}
				if ((FBorders & TBorderOnReportSet.borOnBody) != 0)
				{
					Result += 60 + FBorderWidth + PixelsWidth3D();
				}
				if ((FBorders & TBorderOnReportSet.borOnFooter) != 0)
				{
					Result += FBorderWidth + 60;
				}
			}
			return Result;
		}
		
		/// <summary>
		/// For example, a BorderWidth of 6 with Border3D on and Width3D 6 gives 6 + 6 + 60 = 72.
		/// </summary>
		public int RightWidth()
		{
			int Result;
			if ((FBorders & TBorderOnReportSet.borAroundReport) != 0 || (FBorders & TBorderOnReportSet.borOnHeader) != 0 || (FBorders & TBorderOnReportSet.borOnBody) != 0 || (FBorders & TBorderOnReportSet.borOnFooter) != 0)
			{
				Result = FBorderWidth + PixelsWidth3D() + 60;
			}
			else
			{
				Result = 0;
			}
			return Result;
		}
		
		public int BottomHeight()
		{
			int Result;
			if ((FBorders & TBorderOnReportSet.borAroundReport) != 0 || (FBorders & TBorderOnReportSet.borOnFooter) != 0)
			{
				Result = FBorderWidth + PixelsWidth3D() + 60;
			}
			else
			{
				Result = 0;
			}
			return Result;
		}
		
		public virtual void Changed()
		{
			if (FOnChange != null)
			{
				FOnChange(this);
			}
		}
		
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
		/// Only one handler is held: add replaces any existing handler, and remove clears it only
		/// if the same delegate is passed. The accessors lock on this instance.
		/// </summary>
		[Browsable(false)]
		public event TNotifyEvent OnChange
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				set_OnChange(value);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				if (FOnChange == value)
				{
					set_OnChange(null);
				}
			}
		}
		
		[Browsable(false)]
		public int Width3D
		{
			get
			{
				return FWidth3D;
			}
			set
			{
				SetWidth3D(value);
			}
		}
		
		[Browsable(false)]
		public int BorderWidth
		{
			get
			{
				return FBorderWidth;
			}
			set
			{
				SetBorderWidth(value);
			}
		}
		
		[Browsable(false)]
		public int Res
		{
			get
			{
				return GetRes();
			}
			set
			{
				SetRes(value);
			}
		}
		
		[Browsable(true)]
		[DefaultValue((short)0)]
		public bool Border3D
		{
			get
			{
				return FBorder3D;
			}
			set
			{
				SetBorder3D(value);
			}
		}
		
		[Browsable(true)]
		[DefaultValue((short)0)]
		public bool RoundEdge
		{
			get
			{
				return FRoundEdge;
			}
			set
			{
				SetRoundEdge(value);
			}
		}
		
		[Browsable(true)]
		[DefaultValue((short)0)]
		public TBorderOnReportSet Borders
		{
			get
			{
				return FBorders;
			}
			set
			{
				SetBorders(value);
			}
		}
		
		/// <summary>
		/// Persistence members forward to TPersistentHelper. The explicit interface versions route
		/// through the virtual methods, so overrides also apply to interface calls.
		/// </summary>
		protected internal virtual void AssignTo(MarshalByRefObject Dest)
		{
			TPersistentHelper.AssignTo(this, Dest);
		}
		void __n55dcf512b8b3d981086a5e3e.AssignTo(MarshalByRefObject Dest)
		{
			AssignTo(Dest);
		}
		
		protected internal virtual void DefineProperties(TFiler Filer)
		{
			TPersistentHelper.DefineProperties(this, Filer);
		}
		void __n55dcf512b8b3d981086a5e3e.DefineProperties(TFiler Filer)
		{
			DefineProperties(Filer);
		}
		
		protected internal virtual MarshalByRefObject GetOwner()
		{
			return TPersistentHelper.GetOwner(this);
		}
		MarshalByRefObject __n55dcf512b8b3d981086a5e3e.GetOwner()
		{
			return GetOwner();
		}
		
		public virtual void Assign(MarshalByRefObject Source)
		{
			TPersistentHelper.Assign(this, Source);
		}
		
		public virtual string GetNamePath()
		{
			return TPersistentHelper.GetNamePath(this);
		}
		
		public virtual IDesignerNotify GetRootDesigner()
		{
			return TPersistentHelper.GetRootDesigner(this);
		}
		
		/// <summary>
		/// Class-information members forward to TObjectHelper, passing the class reference as Self.
		/// </summary>
		[return: TAliasType(typeof(__na21253d601aa31a4612b438b))]
		public __na21253d601aa31a4612b438b ClassType()
		{
			return TObjectHelper.ClassType(this);
		}
		
		[TMethod(4u)]
		public static string ClassName(TCyveviaReportFrameMeta Self)
		{
			return TObjectHelper.ClassName(Self);
		}
		
		[TMethod(4u)]
		public static bool ClassNameIs(TCyveviaReportFrameMeta Self, [In]string Name)
		{
			return TObjectHelper.ClassNameIs(Self, Name);
		}
		
		[TMethod(4u)]
		[return: TAliasType(typeof(__na21253d601aa31a4612b438b))]
		public static __na21253d601aa31a4612b438b ClassParent(TCyveviaReportFrameMeta Self)
		{
			return TObjectHelper.ClassParent(Self);
		}
		
		[TMethod(4u)]
		public static Type ClassInfo(TCyveviaReportFrameMeta Self)
		{
			return TObjectHelper.ClassInfo(Self);
		}
		
		[TMethod(4u)]
		public static bool InheritsFrom(TCyveviaReportFrameMeta Self, __na21253d601aa31a4612b438b AClass)
		{
			return TObjectHelper.InheritsFrom(Self, AClass);
		}
		
		[TMethod(4u)]
		public static System.Reflection.MemberInfo MethodAddress(TCyveviaReportFrameMeta Self, [In]string AName)
		{
			return TObjectHelper.MethodAddress(Self, AName);
		}
		
		[TMethod(4u)]
		public static string MethodName(TCyveviaReportFrameMeta Self, System.Reflection.MemberInfo ACode)
		{
			return TObjectHelper.MethodName(Self, ACode);
		}
		
		public object FieldAddress([In]string AName)
		{
			return TObjectHelper.FieldAddress(this, AName);
		}
		
		public void Dispatch(ref object Message)
		{
			TObjectHelper.Dispatch(this, ref Message);
		}
		
		static TCyveviaReportFrame()
		{
			// Runs the unit's class constructor before this class is used.
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(FenvoNix.Units.FenvoNix).TypeHandle);
		}
		
		[ComVisible(false)]
		[CLSCompliant(false)]
		public partial class TCyveviaReportFrameMeta : __na21253d601aa31a4612b438b
		{
			public TCyveviaReportFrameMeta()
			{
				FInstanceTypeHandle = typeof(TCyveviaReportFrame).TypeHandle;
			}
			
			static TCyveviaReportFrameMeta()
			{
				Instance = new TCyveviaReportFrame.TCyveviaReportFrameMeta();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TCyveviaReportFrame).TypeHandle);
			}
			
			/// <summary>
			/// Builds a frame with the constructor's defaults.
			/// </summary>
			public virtual object Create()
			{
				return new TCyveviaReportFrame();
			}
		}
	}
}
