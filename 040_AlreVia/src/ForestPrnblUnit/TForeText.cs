/*
 * Publishes a report text field whose caption is printed at a position with a font alias,
 * alignment, an optional maximum width and a frame. Most settings live in the base TForeData, and
 * this class redeclares them as browsable. It adds design-time edge marks in Paint and builds a
 * hint. When printing, it sends the caption to the owning report's TextPrint.
 */
using System;
using Borland.Delphi;
using Borland.Vcl;
using Borland.Vcl.Units;
using ForestReportUnit;
using ReportTypesUnit;
using ForestRptUnit;
using ForestPrnblUnit.Units;
using VelriVo;
namespace ForestPrnblUnit
{
  [Borland.Delphi.TUnitName("ForestPrnblUnit")]
  public partial class TForeText : TForeData
  {
    /// <summary>
    /// Lets the base paint first, then, at design time only, draws gray two-pixel brackets down the
    /// left and right edges so the field's bounds stay visible. The pen colour is saved first and
    /// restored in finally, so the base's colour is kept even if drawing throws.
    /// </summary>
    protected internal override void Paint()
    {
      global::Borland.Vcl.TColor Temp;
      base.Paint();
      if (((global::Borland.Vcl.TComponentState.csDesigning & Borland.Vcl.TComponentHelper.get_ComponentState(this))) != 0)
      {
        Temp = base.Canvas.Pen.Color;
        try
        {
          base.Canvas.Pen.Color = global::Borland.Vcl.TColors.clGray;
          base.Canvas.MoveTo(1, 0);
          base.Canvas.LineTo(0, 0);
          base.Canvas.LineTo(0, (Height - 1));
          base.Canvas.LineTo(1, (Height - 1));
          base.Canvas.MoveTo((Width - 2), 0);
          base.Canvas.LineTo((Width - 1), 0);
          base.Canvas.LineTo((Width - 1), (Height - 1));
          base.Canvas.LineTo((Width - 2), (Height - 1));
        }
        finally
        {
          base.Canvas.Pen.Color = Temp;
        }
      }
    }
    
    public TForeText(System.ComponentModel.Component AOwner) : 
        base(AOwner)
    {
    }
    
    /// <summary>
    /// Returns four lines: the class name, the position in mm, the text of AlignToString, and the
    /// font alias name as the report formats it. The owner is read as a TForeReport.
    /// </summary>
    public override string GetHintText()
    {
      ForestReportUnit.TForestReport FForestReportRef;
      string Result = default(string);
      FForestReportRef = (global::Borland.Vcl.TComponentHelper.get_Owner(this) as global::ForestRptUnit.TForeReport).ForeReport;
      Result = global::Borland.Vcl.TControl.ClassName((global::Borland.Delphi.Units.System.__nef0726f7190bd53527b35cfc(this) as TForeText.MetaTForeText)) + "\n"
        + "Position   = " + global::Borland.Vcl.Units.SysUtils.FloatToStr(FPosition) + "mm" + "\n"
        + "TabAlign   = " + AlignToString() + "\n"
        + "Font alias = " + FForestReportRef.FontAliasToString(FFontAlias);
      return Result;
    }
    
    /// <summary>
    /// Does nothing unless the owner is a TForeReport, so a field with any other owner prints
    /// nothing. The caption is logged before it is printed.
    /// </summary>
    public override void Print()
    {
      ForestReportUnit.TForestReport FForestReportRef;
      if ((global::Borland.Vcl.TComponentHelper.get_Owner(this)) is global::ForestRptUnit.TForeReport)
      {
        FForestReportRef = (global::Borland.Vcl.TComponentHelper.get_Owner(this) as global::ForestRptUnit.TForeReport).ForeReport;
        ForestReportUnit.TForestReport.DoLog(ForestReportUnit.TForestReport.fd.so, ("Caption: " + Caption));
        // With AutoSize on, -1.0 is passed in place of a width and MaxWidth is ignored; otherwise
        // MaxWidth is passed as a double. Position is converted to a double in both branches.
        if (AutoSize)
        {
          (global::Borland.Vcl.TComponentHelper.get_Owner(this) as global::ForestRptUnit.TForeReport).ForeReport.TextPrint(Caption, System.Convert.ToDouble(Position), FForestReportRef.MapFont(FontAlias), TabAlign, -1.0, FFrame);
        }
        else
        {
          (global::Borland.Vcl.TComponentHelper.get_Owner(this) as global::ForestRptUnit.TForeReport).ForeReport.TextPrint(Caption, System.Convert.ToDouble(Position), FForestReportRef.MapFont(FontAlias), TabAlign, System.Convert.ToDouble(MaxWidth), FFrame);
        }
      }
    }
    
    /// <summary>
    /// Returns true when the comparison with any of the seven listed names gives 0. The base is not
    /// consulted, so only these seven names decide the result.
    /// </summary>
    public override bool IsPropertyVisible(string PropertyStr)
    {
      return (global::Borland.Delphi.Units.System.__n5c13c701d68c16d38d30a747(PropertyStr, "Position") == 0)
                || (global::Borland.Delphi.Units.System.__n5c13c701d68c16d38d30a747(PropertyStr, "Frame") == 0)
                || (global::Borland.Delphi.Units.System.__n5c13c701d68c16d38d30a747(PropertyStr, "FontAlias") == 0)
                || (global::Borland.Delphi.Units.System.__n5c13c701d68c16d38d30a747(PropertyStr, "TabAlign") == 0)
                || (global::Borland.Delphi.Units.System.__n5c13c701d68c16d38d30a747(PropertyStr, "AutoSize") == 0)
                || (global::Borland.Delphi.Units.System.__n5c13c701d68c16d38d30a747(PropertyStr, "MaxWidth") == 0)
                || (global::Borland.Delphi.Units.System.__n5c13c701d68c16d38d30a747(PropertyStr, "Caption") == 0);
    }
    
    /// <summary>
    /// The properties below are redeclared only to mark them browsable. Each getter and setter
    /// forwards to the base, so any checks and side effects are the base's.
    /// </summary>
    [global::System.ComponentModel.Browsable(true)]
    public new global::VelriVo.TCyveviaFrame Frame
    {
      get
      {
        return base.Frame;
      }
      set
      {
        base.Frame = value;
      }
    }
    
    [global::System.ComponentModel.DefaultValue((short)(10))]
    [global::System.ComponentModel.Browsable(true)]
    public new global::ReportTypesUnit.TFontAlias FontAlias
    {
      get
      {
        return base.FontAlias;
      }
      set
      {
        base.FontAlias = value;
      }
    }
    
    [global::System.ComponentModel.Browsable(true)]
    public new int Position
    {
      get
      {
        return base.Position;
      }
      set
      {
        base.Position = value;
      }
    }
    
    [global::System.ComponentModel.Browsable(true)]
    [global::System.ComponentModel.DefaultValue((short)(0))]
    public new global::ReportTypesUnit.TTabAlignment TabAlign
    {
      get
      {
        return base.TabAlign;
      }
      set
      {
        base.TabAlign = value;
      }
    }
    
    [global::System.ComponentModel.DefaultValue((short)(-1))]
    [global::System.ComponentModel.Browsable(true)]
    public new bool AutoSize
    {
      get
      {
        return base.AutoSize;
      }
      set
      {
        base.AutoSize = value;
      }
    }
    
    [global::System.ComponentModel.Browsable(true)]
    public new int MaxWidth
    {
      get
      {
        return base.MaxWidth;
      }
      set
      {
        base.MaxWidth = value;
      }
    }
    
    [global::System.ComponentModel.Browsable(true)]
    public new string Caption
    {
      get
      {
        return base.Caption;
      }
      set
      {
        base.Caption = value;
      }
    }
    /// <summary>
    /// Runs the unit's type initializer before TForeText is first used.
    /// </summary>
    static TForeText()
    {
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor((typeof(global::ForestPrnblUnit.Units.ForestPrnblUnit).TypeHandle));
    }
  }
}
