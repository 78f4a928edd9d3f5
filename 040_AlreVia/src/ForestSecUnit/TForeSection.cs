/*
 * Makes the general report section type usable in the designer by republishing its base settings
 * as browsable properties. It also adds CodeHook to the properties it reports as visible. Every
 * property here only forwards to TForeCustomSection, so the loop address, sort and filter
 * expressions, flags and frame behave as the base defines them.
 */
using System;
using Borland.Delphi;
using Borland.Vcl;
using ReportTypesUnit;
using ForestRptUnit;
using MideRex;
using PersistantNorteRen;
using DataProviderTypesUnit;
using VelriVo;
namespace ForestSecUnit
{
  [Borland.Delphi.TUnitName("ForestSecUnit")]
  public partial class TForeSection : TForeCustomSection
  {
    /// <summary>
    /// The base's answer is checked first and CodeHook is added on top. This section therefore
    /// reports everything the base reports, plus CodeHook.
    /// </summary>
    public override bool IsPropertyVisible(string PropertyStr)
    {
      bool Result = default(bool);
      Result = base.IsPropertyVisible(PropertyStr) || (global::Borland.Delphi.Units.System.__n5c13c701d68c16d38d30a747(PropertyStr, "CodeHook") == 0);
      return Result;
    }
    
    /// <summary>
    /// CodeHook is the only name this class adds to IsPropertyVisible. The other properties below
    /// count as visible only if the base lists them.
    /// </summary>
    [global::System.ComponentModel.Browsable(true)]
    public new string CodeHook
    {
      get
      {
        return base.CodeHook;
      }
      set
      {
        base.CodeHook = value;
      }
    }
    
    [global::System.ComponentModel.Browsable(true)]
    public new bool NoPageBreak
    {
      get
      {
        return base.NoPageBreak;
      }
      set
      {
        base.NoPageBreak = value;
      }
    }
    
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
    public new bool AnythingInFields
    {
      get
      {
        return base.AnythingInFields;
      }
      set
      {
        base.AnythingInFields = value;
      }
    }
    
    [global::System.ComponentModel.Browsable(true)]
    public new TPersistantCyveviaAddress LoopAddress
    {
      get
      {
        return base.LoopAddress;
      }
      [param: System.Runtime.InteropServices.In]
      set
      {
        base.LoopAddress = value;
      }
    }
    
    [global::System.ComponentModel.Browsable(true)]
    public new global::MideRex.TCyveviaReportExprEval SortExprEval
    {
      get
      {
        return base.SortExprEval;
      }
      [param: System.Runtime.InteropServices.In]
      set
      {
        base.SortExprEval = value;
      }
    }
    
    [global::System.ComponentModel.Browsable(true)]
    public new TDataProviderSortOrder SortOrder
    {
      get
      {
        return base.SortOrder;
      }
      [param: System.Runtime.InteropServices.In]
      set
      {
        base.SortOrder = value;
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
    
    [global::System.ComponentModel.Browsable(true)]
    public new TCyveviaFrame Frame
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
    /// <summary>
    /// Runs the ForestSecUnit type initializer before the section class is first used.
    /// </summary>
    static TForeSection()
    {
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor((typeof(global::ForestSecUnit.Units.ForestSecUnit).TypeHandle));
    }
    
    /// <summary>
    /// Adds nothing to the base constructor.
    /// </summary>
    public TForeSection(System.ComponentModel.Component AOwner) : 
        base(AOwner)
    {
    }
  }
}
