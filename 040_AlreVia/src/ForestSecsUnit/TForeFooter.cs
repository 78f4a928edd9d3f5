/*
 * A report footer section that paints only in the designer, has no outer bevel and shows the
 * header text FOOTER. It offers a reduced set of panel items. Printing and its published
 * properties defer to TForeCustomSection.
 */
using System;
using Borland.Delphi;
using Borland.Vcl;
using ReportTypesUnit;
using ForestRptUnit;
using ForestSecUnit;
using MideRex;
namespace ForestSecsUnit
{
  [Borland.Delphi.TUnitName("ForestSecsUnit")]
  public partial class TForeFooter : ForestSecUnit.TForeCustomSection
  {
    /// <summary>
    /// Outside the design state nothing is painted, so the footer draws nothing at run time.
    /// </summary>
    protected internal override void Paint()
    {
      if (((global::Borland.Vcl.TComponentState.csDesigning & Borland.Vcl.TComponentHelper.get_ComponentState(this))) != 0)
      {
        base.Paint();
      }
    }
    
    public TForeFooter(System.ComponentModel.Component AOwner) : 
        base(AOwner)
    {
      base.BevelOuter = Borland.Vcl.TBevelCut.bvNone;
    }
    
    public override void Print()
    {
      base.Print();
    }
    
    /// <summary>
    /// Only four panel items are enabled: piPanel, piNoEmptyLines, piFlags and piFilterExpr.
    /// </summary>
    public override global::ForestSecUnit.TSetOfPanelItems EnabelPanelItems()
    {
      return ((global::ForestSecUnit.TSetOfPanelItems.piPanel | global::ForestSecUnit.TSetOfPanelItems.piNoEmptyLines) 
                | global::ForestSecUnit.TSetOfPanelItems.piFlags) 
                | global::ForestSecUnit.TSetOfPanelItems.piFilterExpr;
    }
    
    public override string HeaderText()
    {
      return "FOOTER";
    }
    
    /// <summary>
    /// Redeclared only to mark them browsable; the values are stored in the base.
    /// </summary>
    [global::System.ComponentModel.Browsable(true)]
    public new bool NoEmptyLines
    {
      get
      {
        return base.NoEmptyLines;
      }
      set
      {
        base.NoEmptyLines = value;
      }
    }
    
    [global::System.ComponentModel.Browsable(true)]
    public new global::MideRex.TCyveviaReportExprEval FilterExprEval
    {
      get
      {
        return base.FilterExprEval;
      }
      [param: System.Runtime.InteropServices.In]
      set
      {
        base.FilterExprEval = value;
      }
    }
    
    [global::System.ComponentModel.Browsable(true)]
    public new global::ForestSecUnit.TForeSectionFlagsSet Flags
    {
      get
      {
        return base.Flags;
      }
      set
      {
        base.Flags = value;
      }
    }
    static TForeFooter()
    {
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor((typeof(global::ForestSecsUnit.Units.ForestSecsUnit).TypeHandle));
    }
  }
}
