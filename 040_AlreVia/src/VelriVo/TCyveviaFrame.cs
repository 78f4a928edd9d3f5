/*
 * Stores the settings for a rectangular frame and paints that frame onto a canvas. The settings
 * are a right/bottom 3D shadow, rounded corners, border thickness, which edges are shown, a gray
 * fill percentage and a resolution. Each validating setter stores a new value and then calls
 * Changed, which passes the frame to the single OnChange handler. Turning on RoundEdge or Border3D
 * forces all four edges, and SetBorders refuses any partial edge set while either one is on.
 * DrawOnCanvas turns the stored widths into pixels through GetPrintPixels with FRes, paints white,
 * then the shadow, then the border and fill, and finally restores the brush color. LeftWidth,
 * TopHeight, RightWidth and BottomHeight report how much space each edge takes up.
 */
using FrameTypesUnit;
using System;
using System.ComponentModel;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Borland.Vcl;
using Borland.Delphi;
namespace VelriVo
{
  [TUnitName("VelriVo")]
  public partial class TCyveviaFrame : MarshalByRefObject, __n55dcf512b8b3d981086a5e3e
  {
    [MethodImpl(MethodImplOptions.Synchronized)]
    public TNotifyEvent get_OnChange()
    {
      return this.FOnChange;
    }

    [MethodImpl(MethodImplOptions.Synchronized)]
    public void set_OnChange(TNotifyEvent value)
    {
      this.FOnChange = value;
    }

    /// <summary>
    /// Only one handler is kept: add replaces whatever handler was there before. Remove clears it
    /// only when the same delegate is passed, so removing a different handler has no effect.
    /// </summary>
    [Browsable(false)]
    public event TNotifyEvent OnChange
    {
      [MethodImpl(MethodImplOptions.Synchronized)] add
      {
        this.set_OnChange(value);
      }
      [MethodImpl(MethodImplOptions.Synchronized)] remove
      {
        if (this.FOnChange == value)
          this.set_OnChange(null);
      }
    }

    /// <summary>
    /// When the value changes, Changed is called once. Turning the shadow on resets Borders to all
    /// four edges, but turning it off leaves Borders as it was.
    /// </summary>
    internal void SetBorder3D([In] bool ABorder3D)
    {
      if (this.FBorder3D != ABorder3D)
      {
        this.FBorder3D = ABorder3D;
        if (ABorder3D)
          this.FBorders = TBorderSet.bsLeft | TBorderSet.bsTop | TBorderSet.bsRight | TBorderSet.bsBottom;
        this.Changed();
      }
    }

    /// <summary>
    /// The equality test runs before the range test, so assigning the current value never throws.
    /// Zero or a negative value throws, and FWidth3D and the handler are left untouched.
    /// </summary>
    internal void SetWidth3D([In] int AWidth3D)
    {
      if (this.FWidth3D != AWidth3D)
      {
        if (AWidth3D <= 0)
          throw new System.Exception("Error in TCyveviaFrame.SetWidth3D: " + "Width3D must be bigger than 0");

        this.FWidth3D = AWidth3D;
        this.Changed();
      }
    }

    /// <summary>
    /// Works the same way as SetBorder3D: enabling it forces all four edges, and disabling it keeps
    /// the current edges.
    /// </summary>
    internal void SetRoundEdge([In] bool ARoundEdge)
    {
      if (this.FRoundEdge != ARoundEdge)
      {
        this.FRoundEdge = ARoundEdge;
        if (ARoundEdge)
          this.FBorders = TBorderSet.bsLeft | TBorderSet.bsTop | TBorderSet.bsRight | TBorderSet.bsBottom;
        this.Changed();
      }
    }

    /// <summary>
    /// Zero or a negative width throws before anything is stored. A valid new width is stored and
    /// Changed is called.
    /// </summary>
    internal void SetBorderWidth([In] int ABorderWidth)
    {
      if (this.FBorderWidth != ABorderWidth)
      {
        if (ABorderWidth <= 0)
          throw new System.Exception("Error in TCyveviaFrame.SetBorderWidth: " + "BorderWidth must be bigger than 0");

        this.FBorderWidth = ABorderWidth;
        this.Changed();
      }
    }

    /// <summary>
    /// Keeps the rule that a rounded or 3D frame shows every edge. A partial set is rejected after
    /// FBorders has been reset to all four edges, so the rule still holds once the exception
    /// propagates, and Changed is not called on that path.
    /// </summary>
    internal void SetBorders([In] TBorderSet ABorders)
    {
      if (this.FBorders != ABorders)
      {
        if ((this.FRoundEdge || this.FBorder3D) && ABorders != (TBorderSet.bsLeft | TBorderSet.bsTop | TBorderSet.bsRight | TBorderSet.bsBottom))
        {
          this.FBorders = TBorderSet.bsLeft | TBorderSet.bsTop | TBorderSet.bsRight | TBorderSet.bsBottom;
          throw new System.Exception("Error in TCyveviaFrame.SetBorders: " + "RoundEdge and Border3D must have all edges visible");
        }
        this.FBorders = ABorders;
        this.Changed();
      }
    }

    /// <summary>
    /// The value is a percentage from 0 to 100, both ends allowed. DrawOnCanvas maps 0 to white and
    /// 100 to black.
    /// </summary>
    internal void SetGrayBackground([In] int ABackground)
    {
      if (this.FGrayBackground != ABackground)
      {
        if (ABackground < 0 || ABackground > 100)
          throw new System.Exception("Error in TCyveviaFrame.SetGrayBackground: " + "Background must have a value between 0 and 100");
        this.FGrayBackground = ABackground;
        this.Changed();
      }
    }

    [BrowsableAttribute(true)]
    [DefaultValueAttribute((short) 0)]
    public bool Border3D
    {
      get
      {
        return this.FBorder3D;
      }
      set
      {
        this.SetBorder3D(value);
      }
    }

    [BrowsableAttribute(true)]
    [DefaultValueAttribute(1)]
    public int Width3D
    {
      get
      {
        return this.FWidth3D;
      }
      set
      {
        this.SetWidth3D(value);
      }
    }

    [BrowsableAttribute(true)]
    [DefaultValueAttribute((short) 0)]
    public bool RoundEdge
    {
      get
      {
        return this.FRoundEdge;
      }
      set
      {
        this.SetRoundEdge(value);
      }
    }

    [BrowsableAttribute(true)]
    [DefaultValueAttribute(1)]
    public int BorderWidth
    {
      get
      {
        return this.FBorderWidth;
      }
      set
      {
        this.SetBorderWidth(value);
      }
    }

    [BrowsableAttribute(true)]
    [DefaultValueAttribute((short) 0)]
    public TBorderSet Borders
    {
      get
      {
        return this.FBorders;
      }
      set
      {
        this.SetBorders(value);
      }
    }

    [BrowsableAttribute(true)]
    [DefaultValueAttribute(0)]
    public int GrayBackground
    {
      get
      {
        return this.FGrayBackground;
      }
      set
      {
        this.SetGrayBackground(value);
      }
    }

    /// <summary>
    /// Unlike the other properties, Res stores its value directly, with no range check and no
    /// Changed call. GetRes and SetRes read and write the same field.
    /// </summary>
    [BrowsableAttribute(true)]
    public int Res
    {
      get
      {
        return this.FRes;
      }
      set
      {
        this.FRes = value;
      }
    }
    
    protected internal int GetRes()
    {
      return this.FRes;
    }

    protected internal void SetRes([In] int Value)
    {
      this.FRes = Value;
    }

    /// <summary>
    /// The defaults match the DefaultValue attributes: no edges, widths of 1, no gray, no shadow,
    /// no rounding. Res starts at 300.
    /// </summary>
    public TCyveviaFrame()
    {
            TPersistentHelper.Create(this);
      this.FBorder3D = false;
      this.FWidth3D = 1;
      this.FRoundEdge = false;
      this.FBorderWidth = 1;
      this.FBorders = 0;
      this.FGrayBackground = 0;
      this.FRes = 300;
    }

    protected internal virtual void AssignTo([In] MarshalByRefObject Dest)
    {
      TPersistentHelper.AssignTo(this, Dest);
    }

    /// <summary>
    /// The explicit interface members pass to the protected virtual versions, so an override in a
    /// subclass is also reached through the interface.
    /// </summary>
    void __n55dcf512b8b3d981086a5e3e.AssignTo([In] MarshalByRefObject Dest)
    {
      this.AssignTo(Dest);
    }

    protected internal virtual void DefineProperties([In] TFiler Filer)
    {
      TPersistentHelper.DefineProperties(this, Filer);
    }

    void __n55dcf512b8b3d981086a5e3e.DefineProperties([In] TFiler Filer)
    {
      this.DefineProperties(Filer);
    }

    protected internal virtual MarshalByRefObject GetOwner()
    {
      return TPersistentHelper.GetOwner(this);
    }

    MarshalByRefObject __n55dcf512b8b3d981086a5e3e.GetOwner()
    {
      return this.GetOwner();
    }

    public virtual void Assign([In] MarshalByRefObject Source)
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
    /// Compares all seven settings but not the OnChange handler. AFrame is dereferenced, so it must
    /// not be null.
    /// </summary>
    public bool Equal([In] TCyveviaFrame AFrame)
    {
      return this.FBorder3D == AFrame.FBorder3D && (this.FWidth3D == AFrame.FWidth3D && (this.FRoundEdge == AFrame.RoundEdge && this.FBorderWidth == AFrame.FBorderWidth)) && ((this.FBorders == AFrame.FBorders && this.FGrayBackground == AFrame.FGrayBackground) && this.FRes == AFrame.FRes);
    }

    /// <summary>
    /// Copies the fields directly, so the setters' checks and Changed are skipped and the new frame
    /// has no OnChange handler.
    /// </summary>
    public TCyveviaFrame Duplicate()
    {
      TCyveviaFrame Result = new TCyveviaFrame();
      Result.FBorder3D = this.FBorder3D;
      Result.FWidth3D = this.FWidth3D;
      Result.FRoundEdge = this.FRoundEdge;
      Result.FBorderWidth = this.FBorderWidth;
      Result.FBorders = this.FBorders;
      Result.FGrayBackground = this.FGrayBackground;
      Result.FRes = this.FRes;
      return Result;
    }

    /// <summary>
    /// Adds one to Right and Bottom. FillRect then also covers the right and bottom coordinates,
    /// which the drawing calls in DrawOnCanvas include through their own +1.
    /// </summary>
    private static TRect GrowByOnePixel([In] TRect Rect)
    {
      Rect.Right = Rect.Right + 1;
      Rect.Bottom = Rect.Bottom + 1;
      return Rect;
    }

    /// <summary>
    /// Draws nothing when Borders is empty and GrayBackground is 0. The finally block puts back the
    /// caller's brush color even if a drawing call throws, but the pen is left black.
    /// </summary>
    public void DrawOnCanvas([In] TCanvas ACanvas, [In] TRect ARect)
    {
      TColor SaveColor = ACanvas.Brush.Color;
      try
      {
        if (this.FBorders != 0 || this.FGrayBackground != 0)
        {
          int shadowWidth = VelriVo.Units.VelriVo.GetPrintPixels(this.FRes, this.FWidth3D);
          int lineWidth = VelriVo.Units.VelriVo.GetPrintPixels(this.FRes, this.FBorderWidth);
          int edgeRadius = 30;
          // Example: GrayBackground 40 gives 40/100*255 = 102, so grayLevel = 255 - 102 = 153. The
          // same 153 goes into all three byte positions, which yields a neutral gray; 0 gives 255
          // and 100 gives 0.
          int grayLevel = 255 - (int) System.Math.Round(this.FGrayBackground / 100.0 * 255.0);
          TColor grayColor = (TColor) (grayLevel + (grayLevel << 8) + (grayLevel << 16));

          ACanvas.Brush.Color = TColor.clWhite;
          ACanvas.FillRect(GrowByOnePixel(ARect));
          ACanvas.Brush.Color = 0;

          // The shadow is drawn first, in black, offset by shadowWidth toward the right and
          // bottom. ARect is then shrunk by shadowWidth on those sides so the border is painted
          // over the remaining area.
          if (this.FBorder3D)
          {
            if (this.FRoundEdge)
            {
              ACanvas.RoundRect(ARect.Left + shadowWidth, ARect.Top + shadowWidth, ARect.Right + 1, ARect.Bottom + 1, edgeRadius, edgeRadius);
            }
            else
            {
              // Example: for ARect (0,0,100,50) with shadowWidth 5, the right strip is
              // (95,5,101,46) and the bottom strip is (5,45,101,51). ARect then becomes
              // (0,0,95,45).
              ACanvas.Rectangle(ARect.Right - shadowWidth, ARect.Top + shadowWidth, ARect.Right + 1, ARect.Bottom - shadowWidth + 1);
              ACanvas.Rectangle(ARect.Left + shadowWidth, ARect.Bottom - shadowWidth, ARect.Right + 1, ARect.Bottom + 1);
            }
            ARect.Right = ARect.Right - shadowWidth;
            ARect.Bottom = ARect.Bottom - shadowWidth;
          }

          // For a rounded frame, a black rounded rectangle is drawn and then a gray one, inset by
          // about lineWidth, is drawn on top, leaving a black ring. With GrayBackground 0 the
          // inner color is white, so the inner area is filled white on this path as well.
          if (this.FRoundEdge)
          {
            if (this.FBorders != 0)
            {
              ACanvas.RoundRect(ARect.Left, ARect.Top, ARect.Right + 1, ARect.Bottom + 1, edgeRadius, edgeRadius);
              ACanvas.Brush.Color = grayColor;
              ACanvas.RoundRect(ARect.Left + lineWidth - 1, ARect.Top + lineWidth - 1, ARect.Right - lineWidth + 2, ARect.Bottom - lineWidth + 2, edgeRadius, edgeRadius);
            }
          }
          else
          {
            // innerRect moves inward by lineWidth only on the edges that are present. Its borders
            // mark where each edge strip ends and where the gray fill begins.
            TRect innerRect = ARect;
            if ((this.FBorders & TBorderSet.bsLeft) != 0)
              innerRect.Left = innerRect.Left + lineWidth;
            if ((this.FBorders & TBorderSet.bsTop) != 0)
              innerRect.Top = innerRect.Top + lineWidth;
            if ((this.FBorders & TBorderSet.bsRight) != 0)
              innerRect.Right = innerRect.Right - lineWidth;
            if ((this.FBorders & TBorderSet.bsBottom) != 0)
              innerRect.Bottom = innerRect.Bottom - lineWidth;

            // Each edge is a filled black rectangle whose pen is also black, so its thickness is
            // set only by the rectangle's coordinates. Example: with lineWidth 4 and a left edge,
            // the left strip is (Left, Top, Left+4, Bottom+1).
            ACanvas.Pen.Color = 0;
            ACanvas.Brush.Color = 0;
            if ((this.FBorders & TBorderSet.bsLeft) != 0)
              ACanvas.Rectangle(ARect.Left, ARect.Top, innerRect.Left, ARect.Bottom + 1);
            if ((this.FBorders & TBorderSet.bsTop) != 0)
              ACanvas.Rectangle(ARect.Left, ARect.Top, ARect.Right + 1, innerRect.Top);
            // The right and bottom strips start one past innerRect's right and bottom, because
            // those coordinates belong to the inner area, as GrowByOnePixel on the fill shows.
            if ((this.FBorders & TBorderSet.bsRight) != 0)
              ACanvas.Rectangle(innerRect.Right + 1, ARect.Top, ARect.Right + 1, ARect.Bottom + 1);
            if ((this.FBorders & TBorderSet.bsBottom) != 0)
              ACanvas.Rectangle(ARect.Left, innerRect.Bottom + 1, ARect.Right + 1, ARect.Bottom + 1);

            // With GrayBackground 0 no fill is drawn, and the inner area keeps the white painted
            // at the start.
            if (this.FGrayBackground > 0)
            {
              ACanvas.Brush.Color = grayColor;
              ACanvas.FillRect(GrowByOnePixel(innerRect));
            }
          }

          ACanvas.Pen.Color = 0;
          ACanvas.Brush.Color = TColor.clWhite;
        }
      }
      finally
      {
        ACanvas.Brush.Color = SaveColor;
      }
    }

    /// <summary>
    /// Draws a black bar of the border's pixel thickness across ARect, starting at YposOfLine and
    /// going down. The brush color is restored afterwards, but not inside a finally block.
    /// </summary>
    public void DrawLineOnVerticalPosition([In] TCanvas ACanvas, [In] TRect ARect, int YposOfLine)
    {
      TColor col = ACanvas.Brush.Color;
      ACanvas.Brush.Color = 0;
      int com_width = VelriVo.Units.VelriVo.GetPrintPixels(this.FRes, this.FBorderWidth);
      ACanvas.Rectangle(ARect.Left, YposOfLine, ARect.Right, YposOfLine + com_width);
      ACanvas.Brush.Color = col;
    }

    /// <summary>
    /// Returns 0 when the left edge is off. Otherwise it returns the stored FBorderWidth plus
    /// PtTo300Dpi(0.5); the GetPrintPixels conversion used for drawing is not applied here.
    /// </summary>
    public int LeftWidth()
    {
      int left_w = 0;
      if ((this.Borders & TBorderSet.bsLeft) != 0)
        left_w = this.FBorderWidth + VelriVo.Units.VelriVo.PtTo300Dpi(0.5);
      return left_w;
    }

    public int TopHeight()
    {
      int top_h = 0;
      if ((this.Borders & TBorderSet.bsTop) != 0)
        top_h = this.FBorderWidth + VelriVo.Units.VelriVo.PtTo300Dpi(0.5);
      return top_h;
    }

    /// <summary>
    /// The right and bottom sizes also add FWidth3D when the shadow is on, because the shadow is
    /// drawn only on those two sides. The shadow width is added only when that edge is shown.
    /// </summary>
    public int RightWidth()
    {
      int right_w = 0;
      if ((this.Borders & TBorderSet.bsRight) != 0)
      {
        right_w = right_w + (this.FBorderWidth + VelriVo.Units.VelriVo.PtTo300Dpi(0.5));
        if (this.FBorder3D)
          right_w = right_w + this.FWidth3D;
      }
      return right_w;
    }

    public int BottomHeight()
    {
      int bottom_h = 0;
      if ((this.Borders & TBorderSet.bsBottom) != 0)
      {
        bottom_h = bottom_h + (this.FBorderWidth + VelriVo.Units.VelriVo.PtTo300Dpi(0.5));
        if (this.FBorder3D)
          bottom_h = bottom_h + this.FWidth3D;
      }
      return bottom_h;
    }

    /// <summary>
    /// Does nothing when no handler is set. It is virtual, so a subclass can extend the
    /// notification.
    /// </summary>
    public virtual void Changed()
    {
      if (this.FOnChange != null)
        this.FOnChange(this);
    }

    /// <summary>
    /// The metaclass members below pass to TObjectHelper; the static ones take a TCyveviaFrameClass
    /// instance as Self.
    /// </summary>
    public void Free()
    {
            TObjectHelper.Free(this);
    }

    [return: TAliasType(typeof (__na21253d601aa31a4612b438b))]
    public __na21253d601aa31a4612b438b ClassType()
    {
      return TObjectHelper.ClassType(this);
    }

    [TMethodAttribute(4u)]
    public static string ClassName([In] TCyveviaFrame.TCyveviaFrameClass Self)
    {
            return TObjectHelper.ClassName(Self);
    }

    [TMethodAttribute(4u)]
    public static bool ClassNameIs([In] TCyveviaFrame.TCyveviaFrameClass Self, [In] string Name)
    {
            return TObjectHelper.ClassNameIs(Self, Name);
    }

    [TMethodAttribute(4u)]
    [return: TAliasType(typeof (__na21253d601aa31a4612b438b))]
    public static __na21253d601aa31a4612b438b ClassParent([In] TCyveviaFrame.TCyveviaFrameClass Self)
    {
            return TObjectHelper.ClassParent(Self);
    }

    [TMethodAttribute(4u)]
    public static System.Type ClassInfo([In] TCyveviaFrame.TCyveviaFrameClass Self)
    {
      return TObjectHelper.ClassInfo(Self);
    }

    [TMethodAttribute(4u)]
    public static bool InheritsFrom([In] TCyveviaFrame.TCyveviaFrameClass Self, [In] __na21253d601aa31a4612b438b AClass)
    {
      return TObjectHelper.InheritsFrom(Self, AClass);
    }

    [TMethodAttribute(4u)]
    public static MemberInfo MethodAddress([In] TCyveviaFrame.TCyveviaFrameClass Self, [In] string AName)
    {
      return TObjectHelper.MethodAddress(Self, AName);
    }

    [TMethodAttribute(4u)]
    public static string MethodName([In] TCyveviaFrame.TCyveviaFrameClass Self, [In] MemberInfo ACode)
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

    [CLSCompliant(false)]
    [ComVisible(false)]
    public partial class TCyveviaFrameClass : __na21253d601aa31a4612b438b
      {
        /// <summary>
        /// Creates one metaclass instance and stores it in pe.
        /// </summary>
        static TCyveviaFrameClass()
        {
          TCyveviaFrame.TCyveviaFrameClass.pe = new TCyveviaFrame.TCyveviaFrameClass();
        }

        public TCyveviaFrameClass()
        {
          this.FInstanceTypeHandle = typeof (TCyveviaFrame).TypeHandle;
        }

        /// <summary>
        /// Returns a new frame built by the default constructor, so it starts with the default
        /// settings.
        /// </summary>
        public virtual object __n44d8890f883820620ec58307()
        {
          return new TCyveviaFrame();
        }
      }
  }
}
