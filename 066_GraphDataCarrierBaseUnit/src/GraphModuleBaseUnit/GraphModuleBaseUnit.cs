/*
 * Defines the abstract base for graph modules. Every data-related property and most public methods
 * forward to one TDataCarrierForGraph held in DataCarrier, while derived classes supply frame,
 * image, file and dialog output. The module itself keeps only a version string, a help topic, an
 * ownership flag and a disposed flag. Ownership drives cleanup: when FOwnsDataCarrier is true,
 * Dispose and SetDataCarrier free the current carrier. The constructor assigns no carrier, so one
 * must be set before any forwarding member is used.
 */
using System;
using System.Drawing;

namespace GraphModuleBaseUnit
{
  using System.ComponentModel;
  using System.Runtime.InteropServices;
  using Borland.Delphi;
  using Borland.Vcl;
  using Borland.Vcl.Units;

  namespace Units
  {
    public sealed class GraphModuleBaseUnit
    {
      static GraphModuleBaseUnit()
      {
        // Forces the library units, then GraphDataCarrierBaseUnit and GraphUtilityTypesUnit, so
        // the carrier and style types are initialized before Init runs.
        System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(GraphModuleBaseUnit).TypeHandle);
        System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
        System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Classes).TypeHandle);
        System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(ExtCtrls).TypeHandle);
        System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Graphics).TypeHandle);
        System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(GraphDataCarrierBaseUnit.Units.GraphDataCarrierBaseUnit).TypeHandle);
        System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(GraphUtilityTypesUnit.Units.GraphUtilityTypesUnit).TypeHandle);
        System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Controls).TypeHandle);
        System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(SysUtils).TypeHandle);
        System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(GraphVarAndConstUnit.Units.GraphVarAndConstUnit).TypeHandle);
        Init();
      }

      public static void Init()
      {
      }

        /// <summary>
        /// A private holder whose only field names TGraphModuleBase. Nothing in this file reads it.
        /// </summary>
        private sealed class InitClass
        {
            TGraphModuleBase TGraphModuleBase;
        };
    }
  }

  [Borland.Delphi.TUnitName("GraphModuleBaseUnit")]
  public abstract partial class TGraphModuleBase : IDisposable
  {
    /// <summary>
    /// The constructor sets this to "3.0", the same text as cVersion_3_0 in GraphVarAndConstUnit.
    /// It is exposed read-only through Version.
    /// </summary>
    protected internal string FVersion;
    /// <summary>
    /// Holds all graph data and settings. Every Get/Set helper below dereferences it with no null
    /// check, so it must be assigned before any of them is called.
    /// </summary>
    protected internal GraphDataCarrierBaseUnit.TDataCarrierForGraph DataCarrier;
    /// <summary>
    /// When true, this module frees DataCarrier on Dispose or when the carrier is replaced. It
    /// starts true and only SetDataCarrier changes it.
    /// </summary>
    protected internal bool FOwnsDataCarrier;
    protected internal string FHelpTopicId;

    /// <summary>
    /// Guards Dispose so an owned carrier is freed at most once, even if Dispose is called
    /// repeatedly.
    /// </summary>
    protected internal bool Disposed_;
    public abstract object GetGraphFrame(object aOwner);
    /// <summary>
    /// aScale defaults to 1.0 when callers rely on the default parameter value.
    /// </summary>
    public abstract object GetGraphImage(Color aColorOfBackground, [DefaultParameterValue(1d)] double aScale);
    public abstract bool GetGraphAsFile(string aFileName);
    public abstract void ShowGraphAsDlg();

    protected internal int GetNoOfSeries()
    {
        // The count comes from a method call on the carrier, not from a stored property as with
        // the other getters.
        return DataCarrier.NoOfSeries();
    }

    protected internal int GetNoOfXValues()
    {
        return DataCarrier.NoOfXValues;
    }

    protected internal double GetDivisor()
    {
        return DataCarrier.Divisor;
    }

    protected internal string GetGraphFootTitle()
    {
        return DataCarrier.GraphFootTitle;
    }

    protected internal string GetGraphTitle()
    {
        return DataCarrier.GraphTitle;
    }

    protected internal string GetXAxisTitle()
    {
        return DataCarrier.XAxisTitle;
    }

    protected internal string[] GetXAxisValues()
    {
        // Returns whatever array the carrier's XAxisValues yields. Unlike AddDataSerie, no clone
        // is made here.
        return DataCarrier.XAxisValues;
    }

    protected internal string GetYAxisTitle()
    {
        return DataCarrier.YAxisTitle;
    }

    protected internal void SetDivisor([In] double Value)
    {
        DataCarrier.Divisor = Value;
    }

    protected internal void SetGraphFootTitle([In] string Value)
    {
        DataCarrier.GraphFootTitle = Value;
    }

    protected internal void SetGraphTitle([In] string Value)
    {
        DataCarrier.GraphTitle = Value;
    }

    protected internal void SetXAxisTitle([In] string Value)
    {
        DataCarrier.XAxisTitle = Value;
    }

    protected internal void SetXAxisValues([In] string[] Value)
    {
        // The caller's array is passed on without cloning, in contrast to AddDataSerie.
        DataCarrier.XAxisValues = Value;
    }

    protected internal void SetYAxisTitle([In] string Value)
    {
        DataCarrier.YAxisTitle = Value;
    }

    protected internal bool GetShowLegend()
    {
        return DataCarrier.ShowLegend;
    }

    protected internal void SetShowLegend([In] bool Value)
    {
        DataCarrier.ShowLegend = Value;
    }

    protected internal GraphUtilityTypesUnit.TGraphStyle GetGraphStyle()
    {
        return DataCarrier.GraphStyle;
    }

    protected internal void SetGraphStyle([In] GraphUtilityTypesUnit.TGraphStyle Value)
    {
        DataCarrier.GraphStyle = Value;
    }

    protected internal bool GetGraphIn3D()
    {
        return DataCarrier.GraphIn3D;
    }

    protected internal void SetGraphIn3D([In] bool Value)
    {
        DataCarrier.GraphIn3D = Value;
    }

    /// <summary>
    /// DataCarrier stays null here. A derived class or SetDataCarrier must assign it before any
    /// property or Add method is used.
    /// </summary>
    public TGraphModuleBase()
    {
        this.FVersion = "3.0";
        this.FOwnsDataCarrier = true;
    }

    /// <summary>
    /// Frees the carrier only when it is owned, and only on the first call. A carrier handed in
    /// with SetDataCarrier(x, false) stays alive for its owner.
    /// </summary>
    public virtual void Dispose()
    {
        if (!Disposed_)
        {
            if (FOwnsDataCarrier)
            {
                DataCarrier.Free();
            }
            Disposed_ = true;
        }
    }

    /// <summary>
    /// Clones the params array so the carrier receives a different array object from the caller's.
    /// The string elements are shared, but strings cannot change. The serie takes the module's
    /// current GraphStyle, read back from the carrier. Called with no values, aSerie is an empty
    /// array; only an explicit null skips the clone.
    /// </summary>
    public void AddDataSerie(string aDescription, string aUnitStr, params string[] aSerie)
    {
        if (aSerie != null)
        {
            aSerie = (string[])(aSerie.Clone());
        }
        DataCarrier.SetDataSerieWithStrings(aDescription, aUnitStr, aSerie, GraphStyle);
    }

    /// <summary>
    /// Same as the overload above, but with an explicit style instead of the module's current
    /// GraphStyle.
    /// </summary>
    public void AddDataSerie(string aDescription, string aUnitStr, string[] aSerie, GraphUtilityTypesUnit.TGraphStyle aStyle)
    {
        if (aSerie != null)
        {
            aSerie = (string[])(aSerie.Clone());
        }
        DataCarrier.SetDataSerieWithStrings(aDescription, aUnitStr, aSerie, aStyle);
    }

    /// <summary>
    /// The clone is shallow: the outer array is new, but each inner double[] row is still the
    /// caller's own array object.
    /// </summary>
    public void AddDataSeries(TStringList aDescriptionList, TStringList aUnitList, params double[][] aSeries)
    {
        if (aSeries != null)
        {
            aSeries = (double[][])(aSeries.Clone());
        }
        DataCarrier.SetDataSeries(aDescriptionList, aUnitList, aSeries);
    }

    public void SetXAxisToYears(ushort aLastYear)
    {
        // Delegates entirely to the carrier, which decides how the year labels are built from
        // aLastYear.
        DataCarrier.SetXAxisToYears(aLastYear);
    }

    /// <summary>
    /// With UnHookDataCarrier true, the caller gets the result of GetCopy and the module keeps its
    /// own carrier. With false, the caller gets the shared instance, which this module still frees
    /// on Dispose if it owns it.
    /// </summary>
    public GraphDataCarrierBaseUnit.TDataCarrierForGraph GetDataCarrier([DefaultParameterValue(false)] bool UnHookDataCarrier)
    {
        GraphDataCarrierBaseUnit.TDataCarrierForGraph tmpResult2;
        if (UnHookDataCarrier)
        {
            tmpResult2 = DataCarrier.GetCopy();
        }
        else
        {
            tmpResult2 = DataCarrier;
        }
        return tmpResult2;
    }

    /// <summary>
    /// Frees the current carrier first, but only if it is owned, then takes the new carrier and its
    /// ownership flag. Pass false when the caller keeps responsibility for freeing aDataCarrier.
    /// </summary>
    public void SetDataCarrier(GraphDataCarrierBaseUnit.TDataCarrierForGraph aDataCarrier, [DefaultParameterValue(true)] bool aOwnsDataCarrier)
    {
        if (FOwnsDataCarrier)
        {
            DataCarrier.Free();
        }
        DataCarrier = aDataCarrier;
        FOwnsDataCarrier = aOwnsDataCarrier;
    }

    public int GetGraphHeight()
    {
        return DataCarrier.GraphHeight;
    }

    public void SetGraphWidth([In] int Value)
    {
        DataCarrier.GraphWidth = Value;
    }

    public int GetGraphWidth()
    {
        return DataCarrier.GraphWidth;
    }

    public void SetGraphHeight([In] int Value)
    {
        DataCarrier.GraphHeight = Value;
    }

    /// <summary>
    /// Browsable(false) hides these properties from design-time property grids. Apart from Version
    /// and HelpTopicId, each one forwards through its Get/Set helper to DataCarrier, so the values
    /// live in the carrier, not the module.
    /// </summary>
    [Browsable(false)]
    public string Version
    {
        get
        {
            return FVersion;
        }
    }

    [Browsable(false)]
    public int NoOfSeries
    {
        get
        {
            return GetNoOfSeries();
        }
    }

    [Browsable(false)]
    public int NoOfXValues
    {
        get
        {
            return GetNoOfXValues();
        }
    }

    /// <summary>
    /// Reading or writing any of these carrier-backed properties before a carrier is assigned
    /// dereferences the null DataCarrier field.
    /// </summary>
    [Browsable(false)]
    public double Divisor
    {
        get
        {
            return GetDivisor();
        }
        [param: In]
        set
        {
            SetDivisor(value);
        }
    }

    [Browsable(false)]
    public string GraphTitle
    {
        get
        {
            return GetGraphTitle();
        }
        [param: In]
        set
        {
            SetGraphTitle(value);
        }
    }

    [Browsable(false)]
    public string GraphFootTitle
    {
        get
        {
            return GetGraphFootTitle();
        }
        [param: In]
        set
        {
            SetGraphFootTitle(value);
        }
    }

    [Browsable(false)]
    public string XAxisTitle
    {
        get
        {
            return GetXAxisTitle();
        }
        [param: In]
        set
        {
            SetXAxisTitle(value);
        }
    }

    [Browsable(false)]
    public string YAxisTitle
    {
        get
        {
            return GetYAxisTitle();
        }
        [param: In]
        set
        {
            SetYAxisTitle(value);
        }
    }

    [Browsable(false)]
    public string[] XAxisValues
    {
        get
        {
            return GetXAxisValues();
        }
        [param: In]
        set
        {
            SetXAxisValues(value);
        }
    }

    [Browsable(false)]
    public bool ShowLegend
    {
        get
        {
            return GetShowLegend();
        }
        [param: In]
        set
        {
            SetShowLegend(value);
        }
    }

    [Browsable(false)]
    public GraphUtilityTypesUnit.TGraphStyle GraphStyle
    {
        get
        {
            return GetGraphStyle();
        }
        [param: In]
        set
        {
            SetGraphStyle(value);
        }
    }

    [Browsable(false)]
    public bool GraphIn3D
    {
        get
        {
            return GetGraphIn3D();
        }
        [param: In]
        set
        {
            SetGraphIn3D(value);
        }
    }

    [Browsable(false)]
    public int GraphWidth
    {
        get
        {
            return GetGraphWidth();
        }
        [param: In]
        set
        {
            SetGraphWidth(value);
        }
    }

    [Browsable(false)]
    public int GraphHeight
    {
        get
        {
            return GetGraphHeight();
        }
        [param: In]
        set
        {
            SetGraphHeight(value);
        }
    }

    /// <summary>
    /// Unlike the forwarding properties, HelpTopicId is stored on the module itself, so it survives
    /// SetDataCarrier.
    /// </summary>
    [Browsable(false)]
    public string HelpTopicId
    {
        get
        {
            return FHelpTopicId;
        }
        set
        {
            FHelpTopicId = value;
        }
    }

    /// <summary>
    /// Free, ClassType and the static class-reference methods below all delegate to TObjectHelper
    /// from the Borland runtime.
    /// </summary>
    public void Free()
    {
        TObjectHelper.Free(this);
    }

    [return: TAliasType(typeof(__na21253d601aa31a4612b438b))]
    public __na21253d601aa31a4612b438b ClassType()
    {
        return TObjectHelper.ClassType(this);
    }

    /// <summary>
    /// The static variants take the class reference as Self instead of an instance.
    /// </summary>
    [TMethod(((uint)(0x00000004)))]
    public static string ClassName(MetaClass Self)
    {
        return TObjectHelper.ClassName(Self);
    }

    [TMethod(((uint)(0x00000004)))]
    public static bool ClassNameIs(MetaClass Self, [In] string Name)
    {
        return TObjectHelper.ClassNameIs(Self, Name);
    }

    [TMethod(((uint)(0x00000004)))]
    [return: TAliasType(typeof(__na21253d601aa31a4612b438b))]
    public static __na21253d601aa31a4612b438b ClassParent(MetaClass Self)
    {
        return TObjectHelper.ClassParent(Self);
    }

    [TMethod(((uint)(0x00000004)))]
    public static System.Type ClassInfo(MetaClass Self)
    {
        return TObjectHelper.ClassInfo(Self);
    }

    [TMethod(((uint)(0x00000004)))]
    public static bool InheritsFrom(MetaClass Self, __na21253d601aa31a4612b438b AClass)
    {
        return TObjectHelper.InheritsFrom(Self, AClass);
    }

    [TMethod(((uint)(0x00000004)))]
    public static System.Reflection.MemberInfo MethodAddress(MetaClass Self, [In] string AName)
    {
        return TObjectHelper.MethodAddress(Self, AName);
    }

    [TMethod(((uint)(0x00000004)))]
    public static string MethodName(MetaClass Self, System.Reflection.MemberInfo ACode)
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

    static TGraphModuleBase()
    {
        // Because of this call, the first use of TGraphModuleBase also initializes every unit
        // listed in GraphModuleBaseUnit's static constructor.
        System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(GraphModuleBaseUnit.Units.GraphModuleBaseUnit).TypeHandle);
    }
  }
}
