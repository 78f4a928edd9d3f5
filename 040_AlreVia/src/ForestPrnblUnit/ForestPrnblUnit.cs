/*
 * Defines a report exception type and a memo field control that prints the text found at a data
 * address between a start and an end position given in millimetres. The memo field keeps its
 * settings in private fields. Each setter compares or validates the new value, always stores it,
 * and only in the design state also resizes the control through AdjustBounds and repaints it. At
 * design time Paint draws guide lines, arrows and a status text chosen by the owning report. At
 * print time Print hands the address, positions, mapped font and spacing to the owner's report
 * object, so GetHintText and Print both read the owner as a TForeReport.
 */
using System;
using Borland.Delphi;
using Borland.Vcl;
using Borland.Vcl.Units;
using ForestReportUnit;
using PersistantNorteRen;
using ReportTypesUnit;
using ForestRptUnit;
using ForestPrnblUnit.Units;
using ForestSecUnit;
using System.Drawing.Imaging;
using MideRex;
using DataProviderTypesUnit;
namespace ForestPrnblUnit
{
  [Borland.Delphi.TUnitName("ForestPrnblUnit")]
  public partial class EForeException : System.Exception
  {
    /// <summary>
    /// Each static Create helper takes the metaclass as Self and returns the exception that
    /// ExceptionHelper builds for that exact class. The helpers return the exception and do not
    /// throw it.
    /// </summary>
    [Borland.Delphi.TMethod(4)]
    public static System.Exception CreateFmt(EForeException.MetaClass Self, [System.Runtime.InteropServices.In] string Msg, [System.Runtime.InteropServices.In] params object[] Args)
    {
      return global::Borland.Vcl.ExceptionHelper.CreateFmt(Self, Msg, Args);
    }
    
    [Borland.Delphi.TMethod(4)]
    public static System.Exception CreateHelp(EForeException.MetaClass Self, [System.Runtime.InteropServices.In] string Msg, int AHelpContext)
    {
      return global::Borland.Vcl.ExceptionHelper.CreateHelp(Self, Msg, AHelpContext);
    }
    
    [Borland.Delphi.TMethod(4)]
    public static System.Exception CreateFmtHelp(EForeException.MetaClass Self, [System.Runtime.InteropServices.In] string Msg, [System.Runtime.InteropServices.In] object[] Args, int AHelpContext)
    {
      return global::Borland.Vcl.ExceptionHelper.CreateFmtHelp(Self, Msg, Args, AHelpContext);
    }
    
    [Borland.Delphi.TMethod(4)]
    public static System.Exception CreateRes(EForeException.MetaClass Self, [System.Runtime.InteropServices.In] string Msg)
    {
      return global::Borland.Vcl.ExceptionHelper.CreateRes(Self, Msg);
    }
    
    [Borland.Delphi.TMethod(4)]
    public static System.Exception CreateResFmt(EForeException.MetaClass Self, [System.Runtime.InteropServices.In] string Msg, [System.Runtime.InteropServices.In] params object[] Args)
    {
      return global::Borland.Vcl.ExceptionHelper.CreateResFmt(Self, Msg, Args);
    }
    
    /// <summary>
    /// Free forwards this instance to TObjectHelper.Free.
    /// </summary>
    public void Free()
    {
      global::Borland.Delphi.TObjectHelper.Free(this);
    }
    
    /// <summary>
    /// The class-information members below forward to TObjectHelper. The static ones pass the
    /// metaclass and the instance ones pass this.
    /// </summary>
    [return: Borland.Delphi.TAliasType(typeof(Borland.Delphi.__na21253d601aa31a4612b438b))]
    public Borland.Delphi.__na21253d601aa31a4612b438b ClassType()
    {
      return global::Borland.Delphi.TObjectHelper.ClassType(this);
    }
    
    [Borland.Delphi.TMethod(4)]
    public static string ClassName(EForeException.MetaClass Self)
    {
      return global::Borland.Delphi.TObjectHelper.ClassName(Self);
    }
    
    [Borland.Delphi.TMethod(4)]
    public static bool ClassNameIs(EForeException.MetaClass Self, [System.Runtime.InteropServices.In] string Name)
    {
      return global::Borland.Delphi.TObjectHelper.ClassNameIs(Self, Name);
    }
    
    [Borland.Delphi.TMethod(4)]
    [return: Borland.Delphi.TAliasType(typeof(Borland.Delphi.__na21253d601aa31a4612b438b))]
    public static Borland.Delphi.__na21253d601aa31a4612b438b ClassParent(EForeException.MetaClass Self)
    {
      return global::Borland.Delphi.TObjectHelper.ClassParent(Self);
    }
    
    [Borland.Delphi.TMethod(4)]
    public static System.Type ClassInfo(EForeException.MetaClass Self)
    {
      return global::Borland.Delphi.TObjectHelper.ClassInfo(Self);
    }
    
    [Borland.Delphi.TMethod(4)]
    public static bool InheritsFrom(EForeException.MetaClass Self, [Borland.Delphi.TAliasType(typeof(Borland.Delphi.__na21253d601aa31a4612b438b))] Borland.Delphi.__na21253d601aa31a4612b438b AClass)
    {
      return global::Borland.Delphi.TObjectHelper.InheritsFrom(Self, AClass);
    }
    
    [Borland.Delphi.TMethod(4)]
    public static System.Reflection.MemberInfo MethodAddress(EForeException.MetaClass Self, [System.Runtime.InteropServices.In] string AName)
    {
      return global::Borland.Delphi.TObjectHelper.MethodAddress(Self, AName);
    }
    
    [Borland.Delphi.TMethod(4)]
    public static string MethodName(EForeException.MetaClass Self, System.Reflection.MemberInfo ACode)
    {
      return global::Borland.Delphi.TObjectHelper.MethodName(Self, ACode);
    }
    
    public object FieldAddress([System.Runtime.InteropServices.In] string AName)
    {
      return global::Borland.Delphi.TObjectHelper.FieldAddress(this, AName);
    }
    
    public void Dispatch(ref object Message)
    {
      global::Borland.Delphi.TObjectHelper.Dispatch(this, ref Message);
    }
    /// <summary>
    /// Running the unit's type initializer first makes sure its unit-level setup has happened
    /// before any member of this class is used.
    /// </summary>
    static EForeException()
    {
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor((typeof(global::ForestPrnblUnit.Units.ForestPrnblUnit).TypeHandle));
    }
    /// <summary>
    /// All three constructors pass straight through to System.Exception.
    /// </summary>
    public EForeException() : 
        base()
    {
    }
    public EForeException(string message) : 
        base(message)
    {
    }
    public EForeException(string message, System.Exception innerException) : 
        base(message, innerException)
    {
    }
  }
  
  [Borland.Delphi.TUnitName("ForestPrnblUnit")]
  public partial class TForeMemoField : TForePrintable
  {
    /// <summary>
    /// Owned by this field. It is created in the constructor with AddressChanged as its change
    /// handler, changed only through Assign in SetAddress, and freed in Destroy.
    /// </summary>
    internal TPersistantCyveviaAddress FAddress;
    
    internal TFontAlias FFontAlias;
    
    /// <summary>
    /// Row spacing and SpacePt both feed the row height in AdjustBounds and are passed unchanged to
    /// the print call.
    /// </summary>
    internal TRowSpacing FRowSpacing;
    
    internal int FSpacePt;
    
    /// <summary>
    /// The setters write each position's double form and int form together with the same value. The
    /// int form is what the properties return and what the range checks compare. The double form is
    /// what Paint, the hint, the status text and Print use.
    /// </summary>
    internal double FStartPosition;
    
    internal int FIntStartPosition;
    
    internal double FEndPosition;
    
    internal int FIntEndPosition;
    
    /// <summary>
    /// The incoming address is assigned into the owned FAddress rather than replacing the
    /// reference, so the OnChange handler set in the constructor stays attached. A repaint follows
    /// only at design time.
    /// </summary>
    internal void SetAddress(TPersistantCyveviaAddress aAddress)
    {
      FAddress.Assign(aAddress);
      if (((global::Borland.Vcl.TComponentState.csDesigning & Borland.Vcl.TComponentHelper.get_ComponentState(this))) != 0)
      {
        this.Invalidate();
      }
    }
    
    /// <summary>
    /// An equal alias is ignored. Otherwise the alias is always stored, but the height is
    /// recomputed and the control repainted only at design time, because the font decides the row
    /// height in AdjustBounds.
    /// </summary>
    internal void SetFontAlias(TFontAlias AFontAlias)
    {
      if (FFontAlias != AFontAlias)
      {
        FFontAlias = AFontAlias;
        if (((global::Borland.Vcl.TComponentState.csDesigning & Borland.Vcl.TComponentHelper.get_ComponentState(this))) != 0)
        {
          AdjustBounds();
          this.Invalidate();
        }
      }
    }
    
    /// <summary>
    /// Setting the current value again returns at once without any check, so it never throws. A new
    /// value must be at least 0 and no larger than the current end, or EForeSetParamException is
    /// raised and nothing changes. To move the range 0 to 100 up to 200 to 300, EndPosition must be
    /// set first, because StartPosition 200 against an end of 100 throws.
    /// </summary>
    internal void SetStartPosition(int APosition)
    {
      if (APosition == FIntStartPosition)
      {
      }
      else
      {
        if (APosition >= 0)
        {
          if (APosition <= FIntEndPosition)
          {
            FStartPosition = APosition;
            FIntStartPosition = APosition;
            if (((global::Borland.Vcl.TComponentState.csDesigning & Borland.Vcl.TComponentHelper.get_ComponentState(this))) != 0)
            {
              this.Invalidate();
            }
          }
          else
          {
            throw new EForeSetParamException("StartPosition must be <= EndPosition");
          }
        }
        else
        {
          throw new EForeSetParamException("Position must be >= 0");
        }
      }
    }
    
    /// <summary>
    /// This mirrors SetStartPosition: the new end must be at least 0 and not below the current
    /// start. To move from 200 to 300 down to 0 to 100, StartPosition must be set to 0 before
    /// EndPosition is set to 100, because an end of 100 below a start of 200 throws.
    /// </summary>
    internal void SetEndPosition(int APosition)
    {
      if (APosition == FIntEndPosition)
      {
      }
      else
      {
        if (APosition >= 0)
        {
          if (FIntStartPosition <= APosition)
          {
            FEndPosition = APosition;
            FIntEndPosition = APosition;
            if (((global::Borland.Vcl.TComponentState.csDesigning & Borland.Vcl.TComponentHelper.get_ComponentState(this))) != 0)
            {
              this.Invalidate();
            }
          }
          else
          {
            throw new EForeSetParamException("StartPosition must be <= EndPosition");
          }
        }
        else
        {
          throw new EForeSetParamException("Position must be >= 0");
        }
      }
    }
    
    /// <summary>
    /// Sets Height to one printed row for the current font alias, row spacing and SpacePt, measured
    /// in screen pixels. It does nothing while the component is being read or when it is not in the
    /// design state, so at run time the height stays as loaded.
    /// </summary>
    internal virtual void AdjustBounds()
    {
      if (((global::Borland.Vcl.TComponentState.csReading & Borland.Vcl.TComponentHelper.get_ComponentState(this))) == 0)
      {
        if (((global::Borland.Vcl.TComponentState.csDesigning & Borland.Vcl.TComponentHelper.get_ComponentState(this))) != 0)
        {
          SetFontInScreenCanvas(base.Canvas, FontAlias);
          global::Borland.Vcl.tagTEXTMETRIC i;
          i = new global::Borland.Vcl.tagTEXTMETRIC();
          // The metrics are read from the canvas after SetFontInScreenCanvas has set the alias's
          // font on it, so that call must come first.
          global::Borland.Vcl.Units.Windows.GetTextMetrics(base.Canvas.Handle, out i);
          // The text height is passed in two parts, ascent plus external leading and descent, and
          // the row height is worked out from them together with the spacing settings.
          Height = global::ForestPrnblUnit.Units.ForestPrnblUnit.GetRowHeightInScreenDpi(FRowSpacing, FSpacePt, System.Convert.ToInt32(i.tmAscent + i.tmExternalLeading), System.Convert.ToInt32(i.tmDescent), 0, 0);
        }
      }
    }
    
    /// <summary>
    /// Builds the one-line status text that Paint shows, chosen by the owner's PaintStatus. It
    /// yields the class name, the positions (for example "0 - 100 mm" with the defaults), or the
    /// address's debug string. Any other status, or fsFieldNo with no address set, yields an empty
    /// string.
    /// </summary>
    internal string GetStatusStr(TForeStatus Status)
    {
      string i = "";
      switch(Status)
      {
        case global::ForestRptUnit.TForeStatus.fsFieldType:
        {
          i = global::Borland.Vcl.TControl.ClassName((global::Borland.Delphi.Units.System.__nef0726f7190bd53527b35cfc(this) as TForeMemoField.MetaTForeMemoField));
          break;
        }
        
        case global::ForestRptUnit.TForeStatus.fsPosition:
        case global::ForestRptUnit.TForeStatus.fsPosAndAlign:
        {
          i = (((global::Borland.Vcl.Units.SysUtils.FloatToStr(FStartPosition) + " - ") + global::Borland.Vcl.Units.SysUtils.FloatToStr(FEndPosition)) + " mm");
          break;
        }
        
        case global::ForestRptUnit.TForeStatus.fsFieldNo:
        {
          if (FAddress.Address != null)
          {
            i = FAddress.Address.GetAsDebugString();
          }
          break;
        }
        
      }
      return i;
    }
    
    /// <summary>
    /// This is the change handler of FAddress. It only repaints, and only at design time, so the
    /// status text shows edits to the address.
    /// </summary>
    internal void AddressChanged(System.Object Sender)
    {
      if (((global::Borland.Vcl.TComponentState.csDesigning & Borland.Vcl.TComponentHelper.get_ComponentState(this))) != 0)
      {
        this.Invalidate();
      }
    }
    
    internal void SetRowSpacing([System.Runtime.InteropServices.In] TRowSpacing Value)
    {
      // The value is always stored, also when a form is read at run time; it resizes and
      // repaints only at design time.
      if (FRowSpacing != Value)
      {
        FRowSpacing = Value;
        if (((global::Borland.Vcl.TComponentState.csDesigning & Borland.Vcl.TComponentHelper.get_ComponentState(this))) != 0)
        {
          AdjustBounds();
          this.Invalidate();
        }
      }
    }
    
    /// <summary>
    /// Like SetRowSpacing, it resizes and repaints only at design time. A negative value is
    /// ignored without an error.
    /// </summary>
    internal void SetSpacePt([System.Runtime.InteropServices.In] int Value)
    {
      if (FSpacePt != Value)
      {
        if (Value >= 0)
        {
          FSpacePt = Value;
          if (((global::Borland.Vcl.TComponentState.csDesigning & Borland.Vcl.TComponentHelper.get_ComponentState(this))) != 0)
          {
            AdjustBounds();
            this.Invalidate();
          }
        }
      }
    }
    
    /// <summary>
    /// Recomputes the height after the base has finished loading, so the loaded font alias, row
    /// spacing and SpacePt can take effect. AdjustBounds still applies its own state checks.
    /// </summary>
    protected internal override void Loaded()
    {
      base.Loaded();
      AdjustBounds();
    }
    
    /// <summary>
    /// Draws nothing outside the design state. At design time it draws a dotted gray line along the
    /// bottom. It draws a vertical line with a right-pointing arrow at the start and one with a
    /// left-pointing arrow at the end. It puts the status text on yellow in the top-left corner.
    /// </summary>
    protected internal override void Paint()
    {
      if (((global::Borland.Vcl.TComponentState.csDesigning & Borland.Vcl.TComponentHelper.get_ComponentState(this))) != 0)
      {
        global::Borland.Vcl.TCanvas Container;
        int PosInMM;
        int PosInPoints;
        int Dummy;
        int PosInPoints_;
        // Millimetres become screen pixels as mm / 25.4 * PixelsPerInch. At 96 pixels per inch a
        // start of 0 maps to 0 and an end of 100 maps to round(377.95) = 378.
        PosInMM = System.Convert.ToInt32(System.Math.Round((FStartPosition / 25.4) * global::Borland.Vcl.Units.Forms.Screen.PixelsPerInch));
        // When start and end are equal, the end marker is drawn at Width so it does not sit on top
        // of the start marker.
        if (FStartPosition != FEndPosition)
        {
          PosInPoints_ = System.Convert.ToInt32(System.Math.Round((FEndPosition / 25.4) * global::Borland.Vcl.Units.Forms.Screen.PixelsPerInch));
        }
        else
        {
          PosInPoints_ = Width;
        }
        // The arrows are drawn at half the control's height.
        PosInPoints = (Height / 2);
        // The arrow length is half of round(PixelsPerInch / 2.54), using integer division. At 96
        // pixels per inch that is 38 / 2 = 19, so the head lines end round(19 * 0.8) = 15 pixels
        // along the arrow and 4 pixels above and below it.
        Dummy = System.Convert.ToInt32(System.Math.Round((global::Borland.Vcl.Units.Forms.Screen.PixelsPerInch / 2.54))) / 2;
        Container = base.Canvas;
        Container.Pen.Color = global::Borland.Vcl.TColors.clGray;
        Container.Pen.Mode = global::Borland.Vcl.TPenMode.pmCopy;
        Container.Pen.Width = 1;
        Container.Pen.Style = global::Borland.Vcl.TPenStyle.psDot;
        Container.Brush.Style = global::Borland.Vcl.TBrushStyle.bsClear;
        Container.MoveTo(0, (Height - 1));
        Container.LineTo((Width - 1), (Height - 1));
        Container.MoveTo(PosInMM, 0);
        Container.LineTo(PosInMM, (Height - 1));
        Container.MoveTo(PosInMM, PosInPoints);
        Container.LineTo((PosInMM + Dummy), PosInPoints);
        Container.LineTo(System.Convert.ToInt32(System.Math.Round((PosInMM + (Dummy * 0.8)))), System.Convert.ToInt32(System.Math.Round((PosInPoints - (Dummy * 0.2)))));
        Container.MoveTo((PosInMM + Dummy), PosInPoints);
        Container.LineTo(System.Convert.ToInt32(System.Math.Round((PosInMM + (Dummy * 0.8)))), System.Convert.ToInt32(System.Math.Round((PosInPoints + (Dummy * 0.2)))));
        Container.MoveTo(PosInPoints_, 0);
        Container.LineTo(PosInPoints_, (Height - 1));
        Container.MoveTo(PosInPoints_, PosInPoints);
        Container.LineTo((PosInPoints_ - Dummy), PosInPoints);
        Container.LineTo(System.Convert.ToInt32(System.Math.Round((PosInPoints_ - (Dummy * 0.8)))), System.Convert.ToInt32(System.Math.Round((PosInPoints - (Dummy * 0.2)))));
        Container.MoveTo((PosInPoints_ - Dummy), PosInPoints);
        Container.LineTo(System.Convert.ToInt32(System.Math.Round((PosInPoints_ - (Dummy * 0.8)))), System.Convert.ToInt32(System.Math.Round((PosInPoints + (Dummy * 0.2)))));
        Container.Brush.Color = global::Borland.Vcl.TColors.clYellow;
        Container.Brush.Style = global::Borland.Vcl.TBrushStyle.bsSolid;
        Container.Font.Name = "Arial";
        Container.Font.Size = -9;
        Container.Font.Style = 0;
        // Which status is shown comes from the owning report's PaintStatus, so the owner must be a
        // TForeReport here.
        Container.TextOut(0, 0, GetStatusStr(((global::ForestRptUnit.TForeReport)(global::Borland.Vcl.TComponentHelper.get_Owner(this))).PaintStatus));
      }
    }
    
    /// <summary>
    /// The defaults are top alignment, the medium font alias, single row spacing, 12 for SpacePt,
    /// and a range of 0 to 100. The range is written to both the double and int fields so the two
    /// forms agree from the start.
    /// </summary>
    public TForeMemoField(System.ComponentModel.Component AOwner) : 
        base(AOwner)
    {
      Align = global::Borland.Vcl.TAlign.alTop;
      FFontAlias = global::ReportTypesUnit.TFontAlias.faMedium;
      FRowSpacing = global::ReportTypesUnit.TRowSpacing.rs1;
      FSpacePt = 12;
      FStartPosition = 0.0;
      FEndPosition = 100.0;
      FIntStartPosition = 0;
      FIntEndPosition = 100;
      FAddress = new TPersistantCyveviaAddress();
      FAddress.set_OnChange(new TNotifyEvent(AddressChanged));
    }
    
    /// <summary>
    /// The Disposed_ flag turns repeated calls into no-ops. The owned address is freed and the base
    /// destroyed only on the first call.
    /// </summary>
    public override void Destroy()
    {
      if (!(Disposed_))
      {
        FAddress.Free();
        base.Destroy();
        Disposed_ = true;
      }
    }
    
    /// <summary>
    /// Returns a multi-line hint with the class name, both positions in mm, and the font alias name
    /// as the report formats it. It adds the text from RowSpacingToStr and the address as a string.
    /// </summary>
    public override string GetHintText()
    {
      ForestReportUnit.TForestReport FForestReportRef;
      string Result = default(string);
      FForestReportRef = (global::Borland.Vcl.TComponentHelper.get_Owner(this) as global::ForestRptUnit.TForeReport).ForeReport;
      Result = global::Borland.Vcl.TControl.ClassName((global::Borland.Delphi.Units.System.__nef0726f7190bd53527b35cfc(this) as TForeMemoField.MetaTForeMemoField)) + "\n"
        + "StartPosition = " + global::Borland.Vcl.Units.SysUtils.FloatToStr(FStartPosition) + " mm" + "\n"
        + "EndPosition   = " + global::Borland.Vcl.Units.SysUtils.FloatToStr(FEndPosition) + " mm" + "\n"
        + "Font alias    = " + FForestReportRef.FontAliasToString(FFontAlias) + "\n"
        + global::ForestPrnblUnit.Units.ForestPrnblUnit.RowSpacingToStr(FRowSpacing, FSpacePt) + "\n"
        + "Address       = " + global::ForestPrnblUnit.Units.ForestPrnblUnit.ConvertAddressToString(FAddress);
      return Result;
    }
    
    /// <summary>
    /// Prints only when an address object and its Address are both set; otherwise the field
    /// produces no output. The positions go over as the double fields and the font alias is mapped
    /// to a font by the report. The spacing settings are passed unchanged.
    /// </summary>
    public override void Print()
    {
      ForestReportUnit.TForestReport FForestReportRef;
      FForestReportRef = (global::Borland.Vcl.TComponentHelper.get_Owner(this) as global::ForestRptUnit.TForeReport).ForeReport;
      if (FAddress != null)
      {
        if (FAddress.Address != null)
        {
          (global::Borland.Vcl.TComponentHelper.get_Owner(this) as global::ForestRptUnit.TForeReport).ForeReport.MemoAddrPrint(FAddress.Address, FStartPosition, FEndPosition, FForestReportRef.MapFont(FFontAlias), FRowSpacing, FSpacePt, true);
        }
      }
    }
    
    /// <summary>
    /// Returns true when the comparison with any of the five listed names gives 0. The base method
    /// is not consulted, so the result depends only on these five names.
    /// </summary>
    public override bool IsPropertyVisible(string PropertyStr)
    {
      return (global::Borland.Delphi.Units.System.__n5c13c701d68c16d38d30a747(PropertyStr, "FontAlias") == 0)
       || (global::Borland.Delphi.Units.System.__n5c13c701d68c16d38d30a747(PropertyStr, "RowSpacing") == 0)
       || (global::Borland.Delphi.Units.System.__n5c13c701d68c16d38d30a747(PropertyStr, "SpacePt") == 0)
       || (global::Borland.Delphi.Units.System.__n5c13c701d68c16d38d30a747(PropertyStr, "StartPosition") == 0)
       || (global::Borland.Delphi.Units.System.__n5c13c701d68c16d38d30a747(PropertyStr, "EndPosition") == 0);
    }
    
    /// <summary>
    /// Redeclared to mark Align browsable; the getter and setter only forward to the base property.
    /// </summary>
    [global::System.ComponentModel.Browsable(true)]
    [global::System.ComponentModel.DefaultValue((short)(1))]
    public new global::Borland.Vcl.TAlign Align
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
    
    /// <summary>
    /// The setter goes through SetAddress, which assigns into the owned object, so the getter keeps
    /// returning the same FAddress instance.
    /// </summary>
    [global::System.ComponentModel.Browsable(true)]
    public TPersistantCyveviaAddress Address
    {
      get
      {
        return FAddress;
      }
      set
      {
        SetAddress(value);
      }
    }
    
    [global::System.ComponentModel.DefaultValue((short)(10))]
    [global::System.ComponentModel.Browsable(true)]
    public TFontAlias FontAlias
    {
      get
      {
        return FFontAlias;
      }
      set
      {
        SetFontAlias(value);
      }
    }
    
    [global::System.ComponentModel.Browsable(true)]
    public TRowSpacing RowSpacing
    {
      get
      {
        return FRowSpacing;
      }
      [param: System.Runtime.InteropServices.In]
      set
      {
        SetRowSpacing(value);
      }
    }
    
    [global::System.ComponentModel.Browsable(true)]
    public int SpacePt
    {
      get
      {
        return FSpacePt;
      }
      [param: System.Runtime.InteropServices.In]
      set
      {
        SetSpacePt(value);
      }
    }
    
    /// <summary>
    /// StartPosition and EndPosition expose the int fields. Writing them runs the range checks of
    /// their setters, so the order matters when both change.
    /// </summary>
    [global::System.ComponentModel.Browsable(true)]
    public int StartPosition
    {
      get
      {
        return FIntStartPosition;
      }
      set
      {
        SetStartPosition(value);
      }
    }
    
    [global::System.ComponentModel.Browsable(true)]
    public int EndPosition
    {
      get
      {
        return FIntEndPosition;
      }
      set
      {
        SetEndPosition(value);
      }
    }
    /// <summary>
    /// Makes the unit's type initializer run before this class is first used.
    /// </summary>
    static TForeMemoField()
    {
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor((typeof(global::ForestPrnblUnit.Units.ForestPrnblUnit).TypeHandle));
    }
  }
}
