/*
 * Holds the data and display settings for one graph: a list of series, X-axis labels, titles,
 * fonts, colours, and legend and layout options, which a renderer reads back through getters and
 * properties. Series values come out through GetValue, which looks up a series by index and
 * divides each raw value by the divisor; a series or value index out of range gives 0, false, an
 * empty string or null rather than an exception. The constructor gives each setting a default and
 * labels the X axis by year, and Dispose releases the series list and the four fonts once. Several
 * setters clamp or normalise their input: the visible value count and the start index are bounded
 * by the number of X values, a zero divisor becomes 1, and a title containing ';' is split into a
 * title and a foot title. Assign and GetCopy move counts, titles, labels, divisor and series from
 * one carrier to another, and virtual methods let subclasses supply colours, styles and series
 * storage.
 */
using System;
using System.Drawing;
using System.Runtime.InteropServices;
using System.ComponentModel;

using Borland.Delphi;
using Borland.Delphi.Units;
using Borland.Delphi.Classes;
using Borland.Vcl.Units;
using Borland.Vcl;
using Math = System.Math;

using GraphSeriesBaseUnit;
using TGraphStyle = GraphUtilityTypesUnit.TGraphStyle;
using TLegendPos = GraphUtilityTypesUnit.TLegendPos;
using TBorderStyle = GraphUtilityTypesUnit.TBorderStyle;
using TGradientType = GraphUtilityTypesUnit.TGradientType;
using TGradientDirection = GraphUtilityTypesUnit.TGradientDirection;
using TGraphAlignment = GraphUtilityTypesUnit.TGraphAlignment;
using TTitlePos = GraphUtilityTypesUnit.TTitlePos;
using TYAxisPos = GraphUtilityTypesUnit.TYAxisPos;

namespace GraphDataCarrierBaseUnit
{
  [TUnitNameAttribute("GraphDataCarrierBaseUnit")]
  public partial class TDataCarrierForGraph: IDisposable
  {
    /// <summary>
    /// Count of X positions per series; it bounds NoOfValuesInGraph and StartOnValue and sets the
    /// length of the labels built by SetXAxisToYears. Assign is the only member here that writes
    /// it, so a new carrier starts at 0.
    /// </summary>
    protected internal int                FNoOfXValues = 0;
    /// <summary>
    /// One label per X position; SetXAxisToYears puts the newest year at index 0 and older years
    /// after it.
    /// </summary>
    protected internal string[]           FXAxisValues = null;
    protected internal string             FGraphTitle;
    protected internal string             FGraphFootTitle;
    protected internal string             FYAxisTitle;
    protected internal string             FXAxisTitle;
    protected internal int                FNoOfValuesInGraph;
    protected internal int                FStartOnValue;
    /// <summary>
    /// GetValue divides every raw series value by this; when it is set through SetDevisor it is
    /// never 0.
    /// </summary>
    protected internal double             FDivisor;
    protected internal bool               FShowLegend;
    protected internal bool               FGraphIn3D;
    protected internal TGraphStyle        FGraphStyle;
    protected internal TLegendPos         FLegendPos;
    protected internal Font               FGraphTitleFont;
    protected internal Font               FGraphFootTitleFont;
    protected internal Font               FXAxisTitleFont;
    protected internal Font               FYAxisTitleFont;
    protected internal bool               FShowMarks;
    protected internal bool               FShowHGrid;
    protected internal bool               FShowVGrid;
    protected internal Color              FBackgrColor;
    protected internal Color              FBackgrColorTo;
    protected internal TBorderStyle       FBorderStyle;
    protected internal Color              FBorderColor;
    protected internal int                FLegendAngle;
    protected internal bool               FLegendShadow;
    protected internal int                FLegendOpacity;
    protected internal TGradientType      FLegendGradientType;
    protected internal int                FLegendOpacityTo;
    protected internal int                FLegendRectangleSpacing;
    protected internal TGradientDirection FLegendGradientDirection;
    protected internal Color              FLegendColor;
    protected internal int                FLegendRectangleSize;
    protected internal Color              FLegendColorTo;
    protected internal int                FLegendBorderRounding;
    protected internal int                FLegendTop;
    protected internal int                FLegendLeft;
    protected internal int                FLegendBorderWidth;
    protected internal Color              FLegendBorderColor;
    protected internal TGraphAlignment    FTitleAlignment;
    protected internal TTitlePos          FTitlePosition;
    protected internal int                FTitleBorderWidth;
    protected internal Color              FTitleBorderColor;
    protected internal TGradientDirection FTitleGradientDirection;
    protected internal Color              FTitleColor;
    protected internal Color              FTitleColorTo;
    protected internal int                FXAxisSize;
    protected internal int                FYAxisSize;
    protected internal int                FYGridSerieIndex;
    protected internal bool               FYGridVisible;
    protected internal int                FBarChartSpacing;
    protected internal TYAxisPos          FYAxisPosition;
    protected internal bool               FXAxisLine;
    protected internal bool               FYAxisLine;
    /// <summary>
    /// The accessors below read each item back as a TSerie; Dispose frees whichever list this field
    /// holds.
    /// </summary>
    protected internal TObjectList        FSeriesList = new TObjectList();
    protected internal TImage             FImage = null;
    protected internal TGradientType      FBackgrGrType;
    /// <summary>
    /// Default size is 600 wide and 500 high, kept until GraphWidth or GraphHeight is set.
    /// </summary>
    protected internal int                FGraphHeight = 500;
    protected internal int                FGraphWidth = 600;
    protected internal ReportTypesUnit.TViewportDpiAndScale FViewPortScale;

    /// <summary>
    /// Set by the first Dispose, so a second call frees nothing twice.
    /// </summary>
    protected internal bool               Disposed_ = false;

    protected internal void SetNoOfValuesInGraph([In] int Value)
    {
      // With FNoOfXValues 10, a value of 7 is kept and 15 becomes 10; values of 0 or below are
      // also at or under the count and are kept as given. The branch that gives 2 is reached only
      // when the value is above the count and under 2, for example a count of 0 and a value of 1.
      if (Value <= FNoOfXValues)
        FNoOfValuesInGraph = Value;
      else
        if (Value < 2)
          FNoOfValuesInGraph = 2;
        else
          FNoOfValuesInGraph = FNoOfXValues;
    }


    protected internal void SetStartOnValue([In] int Value)
    {
      // Clamps the first shown X index into 0..FNoOfXValues-1: with 10 values, 12 gives 9, -3
      // gives 0 and 4 stays 4. With no X values, any value of 0 or more gives -1.
      if (Value >= FNoOfXValues)
        FStartOnValue = FNoOfXValues - 1;
      else
        if (Value < 0)
        FStartOnValue = 0;
      else
        FStartOnValue = Value;
    }


    protected internal void SetGraphTitle(string Value)
    {
      // Möjlighet att ha två titlar med ";" mellan.
      if (Borland.Delphi.Units.System.Pos(";", Value) > 0)
      {
        // Pos returns a 1-based position, so used as a 0-based start it skips the ';' itself:
        // "Sales; Q1" gives the foot title "Q1" and the title "Sales". Only the first ';' splits
        // the text; any later ones stay in the foot title.
        FGraphFootTitle = SysUtils.Trim(Value.Substring(Borland.Delphi.Units.System.Pos(";", Value)));
        Value = Value.Substring(0, Borland.Delphi.Units.System.Pos(";", Value) - 1);
      }
      // Without a ';' only the title changes, and the foot title keeps its previous value.
      FGraphTitle = SysUtils.Trim(Value);
    }

    protected internal void SetDevisor([In] double Value)
    {
      // A zero divisor is stored as 1, so GetValue never divides by zero; any other value,
      // negative included, is kept.
      if (Value == 0)
        FDivisor = 1.0f;
      else
        FDivisor = Value;
    }

    /// <summary>Change to a new graph style.</summary>
    protected internal virtual void SetGraphStyle([In] TGraphStyle Value)
    {
      // Vissa typer av TDataCarrierForGraph klarar inte alla värden.
      // Virtuell för att jag ska kunna stoppa in tex. försäkr.gr.
      FGraphStyle = Value;
    }

    /// <summary>
    /// Fields not set below keep their .NET defaults, for example FBarChartSpacing 0 and
    /// FXAxisTitle and FYAxisTitle null.
    /// </summary>
    public TDataCarrierForGraph()
      : base()
    {
      // FNoOfXValues is still 0 at this point, so NoOfValuesInGraph becomes 0.
      SetNoOfValuesInGraph(FNoOfXValues);
      ushort year = 0, month = 0, day = 0;
      SysUtils.DecodeDate(SysUtils.Now(), ref year, ref month, ref day);
      // The current year passes the range check in SetXAxisToYears, but with 0 X values the label
      // array it builds is empty.
      SetXAxisToYears(year);
      FStartOnValue=0;
      FGraphTitle="";
      FDivisor=1.0;
      FShowLegend=true;
      FLegendPos=TLegendPos.lpRight;
      FGraphIn3D=false;
      FGraphStyle=TGraphStyle.gsLine;
      FShowMarks=false;
      FShowHGrid=true;
      FShowVGrid=true;
      FGraphTitle="";
      FGraphFootTitle="";
      // These four fonts are created here and freed in Dispose, so the carrier owns them.
      FGraphTitleFont=new Font(GraphResourceStringsUnit.Units.GraphResourceStringsUnit.rsFontName, 18.0f, FontStyle.Bold);
      FGraphFootTitleFont=new Font(GraphResourceStringsUnit.Units.GraphResourceStringsUnit.rsFontName, 12.0f, FontStyle.Regular);
      FXAxisTitleFont=new Font(GraphResourceStringsUnit.Units.GraphResourceStringsUnit.rsFontName, 10.0f, FontStyle.Regular);
      FYAxisTitleFont=new Font(GraphResourceStringsUnit.Units.GraphResourceStringsUnit.rsFontName, 10.0f, FontStyle.Regular);
      FYAxisSize=65;
      FXAxisSize=35;
      FXAxisLine=true;
      FYAxisLine=true;
      //=== Slut Set ========
      FYAxisPosition=TYAxisPos.ypLeft;
      FYGridVisible=true;
      FYGridSerieIndex=0;
      FBorderStyle=TBorderStyle.bsNone;
      FBorderColor=Color.Gray;
      FBackgrColor=Color.FromArgb(unchecked((int)0xFFFBFFFF));
      FBackgrColorTo=Color.FromArgb(unchecked((int)0xFFEFEFEF));
      FBackgrGrType=TGradientType.gtVertical;
      FLegendAngle=0;
      FLegendGradientType=TGradientType.gtVertical;
      FLegendOpacity=90;
      FLegendOpacityTo=90;
      FLegendShadow=false;
      FLegendBorderColor=Color.Black;
      FLegendBorderWidth=1;
      FLegendBorderRounding=0;
      FLegendColor=Color.White;
      FLegendColorTo=Color.Empty;
      FLegendGradientDirection=TGradientDirection.gdHorizontal;
      FLegendLeft=0;//= orginal=null
      FLegendTop=0;//= orginal=null
      FLegendRectangleSize=10;
      FLegendRectangleSpacing=5;
      // LegendVisible writes the same FShowLegend field that was set to true above.
      LegendVisible=true;
      //=== Titlar
      FTitleAlignment=TGraphAlignment.gaCenter;
      FTitleBorderColor=Color.Empty;
      FTitleBorderWidth=0;
      FTitleColor=Color.Empty;
      FTitleColorTo=Color.Empty;
      FTitleGradientDirection=TGradientDirection.gdHorizontal;
      FTitlePosition=TTitlePos.tpTop;
      //=== InitViewPortScale
      FViewPortScale.Init();
    }


    /// <summary>
    /// Frees the series list and the fonts that the font properties hold at the time of the call,
    /// so a font handed in through a setter is released here too and should not be shared with
    /// other objects. TitleTitleFont uses the same field as GraphTitleFont, so that font is freed
    /// once.
    /// </summary>
    public virtual void Dispose()//Destroy;
    {
     if (!Disposed_)
      {
        FXAxisValues=null;
        // Frees whichever list SeriesList currently holds, including one assigned through its
        // setter.
        FSeriesList.Free();
        TObjectHelper.Free(GraphTitleFont);
        TObjectHelper.Free(GraphFootTitleFont);
        TObjectHelper.Free(XAxisTitleFont);
        TObjectHelper.Free(YAxisTitleFont);
        Disposed_ = true;
      }
    }


    public bool GetSelected(int aSerie)
    {
      bool result;
      // An index outside 0..Count-1 returns false. An item that is not a TSerie makes the as-cast
      // null, and reading Selected then throws NullReferenceException.
      if ((FSeriesList.Count>aSerie) && (aSerie>-1))
        result = (FSeriesList[aSerie] as TSerie).Selected;
      else
        result = false;
      return result;
    }


    public string GetDescription(int aSerie)
    {
      string result;
      // Same bounds check as GetSelected; an index out of range gives an empty string.
      if ((FSeriesList.Count>aSerie) && (aSerie>-1))
        result = (FSeriesList[aSerie] as TSerie).Description;
      else
        result = "";
      return result;
    }


    /// <summary>Override this to change the color property of the graphs</summary>
    public virtual Color GetColor(int aSerie)
    {
      // Color.Empty is returned for every index, whether in range or not.
      return Color.Empty;
    }


    public string GetUnit(int aSerie)
    {
      string result;
      // An index out of range gives an empty string.
      if ((FSeriesList.Count>aSerie) && (aSerie>-1))
        result = (FSeriesList[aSerie] as TSerie).AxisUnit;
      else
        result = "";
      return result;
    }


    /// <summary>
    /// Used to return the correct value of an element.
    /// </summary>
    /// <param name="aSerie">The specific element</param>
    /// <param name="aNoFromFirst">the index of the element</param>
    /// <returns>
    /// Return value of the element at the given index. 
    /// Defaults to zero if there exist no values at the given index.
    /// </returns>
    public double GetValue(int aSerie, int aNoFromFirst)
    {
      // There are two checks, first the series index and then the value index, and a failure in
      // either returns 0.0, as does a null data array. Callers therefore cannot tell a missing
      // value from a stored zero.
      if ((FSeriesList.Count>aSerie) && (aSerie>-1))
      {
        double[] serieData = (FSeriesList[aSerie] as TSerie).GetData();
        if ((serieData != null) && (serieData.Length>aNoFromFirst) && (aNoFromFirst>-1))
        {
          // With a divisor of 1000, a raw 2500 gives 2.5. A NaN in the data, or a quotient that
          // comes out infinite, raises OverflowException instead of being returned.
          double value = serieData[aNoFromFirst]/FDivisor;
          if (double.IsInfinity(value) || double.IsNaN(value))
            throw new OverflowException();
          return value;
        }
        else
          return 0.0;
      }
      else
      {
        return 0.0;
      }
    }


    public double GetValueWithoutDivisor(int aSerie, int aNoFromFirst)
    {
      // Same lookups as GetValue, but returns the raw stored value without dividing and without
      // the NaN or infinity check.
      if ((FSeriesList.Count>aSerie) && (aSerie>-1))
      {
        double[] serieData = (FSeriesList[aSerie] as TSerie).GetData();
        if ((serieData != null) && (serieData.Length>aNoFromFirst) && (aNoFromFirst>-1))
          return serieData[aNoFromFirst];
        else
          return 0.0;
      }
      else
      {
        return 0.0;
      }
    }


    public virtual TGraphStyle GetStyle(int aSerie)
    {
      // The base carrier reports the single graph-wide style for every series index, whether in
      // range or not.
      return FGraphStyle;
    }


    public int NoOfSeries()
    {
      return FSeriesList.Count;
    }


    public void SetXAxisToYears(ushort aLastYear)
    {
      ushort year = 0, month = 0, day = 0;
      SysUtils.DecodeDate(SysUtils.Now(), ref year, ref month, ref day);
      // A year after the current one, or at or below 1900, leaves the labels as they were.
      if ((aLastYear <= year) && (aLastYear > 1900))
      {
        // The array is rebuilt to exactly FNoOfXValues entries; old labels are copied over, but
        // the loop below then overwrites every slot.
        string[] newValues = new string[Math.Max(FNoOfXValues, 0)];
        if (FXAxisValues != null)
          Array.Copy(FXAxisValues, newValues, Math.Min(FXAxisValues.Length, newValues.Length));
        FXAxisValues = newValues;
        // Index i gets aLastYear - i, so with 3 values and a last year Y the labels run Y, Y-1,
        // Y-2 from index 0.
        for (int i = FNoOfXValues - 1; i >= 0; --i)
          FXAxisValues[i] = SysUtils.IntToStr(aLastYear - i);
      }
    }


    /// <summary>Override to returna  freeze color.</summary>
    public virtual Color GetNextFreeColor()
    {
      // The three-argument SetDataSerieWithStrings passes this value on as the colour of the new
      // series.
      return Color.Empty;
    }


    public virtual TSerie GetSerie(int aSerie)
    {
      TSerie result;
      // Reads through the SeriesList property, so it sees a list assigned through its setter. An
      // index out of range gives null, and the direct cast throws InvalidCastException for an item
      // that is not a TSerie.
      if (aSerie < SeriesList.Count &&  // No. of series.
          aSerie > -1)
        result = (TSerie)SeriesList[aSerie];
      else
        result = null;
      return result;
    }


    /// <summary>
    /// Browsable(false) hides the property from design-time property grids; every property below
    /// carries it too.
    /// </summary>
    [Browsable(false)]
    public Borland.Vcl.TObjectList SeriesList
    {
      get
      {
        return FSeriesList;
      }
      set
      {
        // The setter only swaps the reference: the old list is not freed here, and Dispose later
        // frees the new one.
        FSeriesList = value;
      }
    }

    public virtual void SetDataSerie(string aDescription, string aUnitStr, double[] aSerie, TGraphStyle aStyle)
    {
      if (aSerie != null) {
        aSerie = (double[]) aSerie.Clone();
      }
    }


    public void SetDataSerieWithStrings(string aDescription, string aUnitStr, string[] aSerie, TGraphStyle aStyle)
    {
      if (aSerie != null) {
        aSerie = (string[]) aSerie.Clone();
      }
      // Forwards to the five-argument overload, taking the colour from GetNextFreeColor.
      SetDataSerieWithStrings(aDescription, aUnitStr, aSerie, aStyle, GetNextFreeColor());
    }


    public virtual void SetDataSerieWithStrings(string aDescription, string aUnitStr, string[] aSerie, TGraphStyle aStyle, Color aColor)
    {
      if (aSerie != null) {
        aSerie = (string[]) aSerie.Clone();
      }
    }


    public virtual void SetDataSeries(Borland.Vcl.TStringList aDescriptionList, Borland.Vcl.TStringList aUnitList, params double[][] aSeries)
    {
      if (aSeries != null) {
        aSeries = (double[][]) aSeries.Clone();
      }
    }


    public void SetSelected(int aSerie, bool aData)
    {
      // An index out of range is ignored, and no series changes.
      if ((FSeriesList.Count>aSerie) && (aSerie>-1))
        (FSeriesList[aSerie] as TSerie).Selected = aData;
    }


    public void SetSelectedFromDesc(string aDescription, bool aData)
    {
      // Descriptions are matched by an exact ordinal comparison, so case and accents must match.
      for(int i = 0; i < FSeriesList.Count;++i)
        if (string.CompareOrdinal((FSeriesList[i] as TSerie).Description, aDescription) == 0)
        {
          (FSeriesList[i] as TSerie).Selected = aData;
          // Setting i to Count ends the loop, so only the first series with that description is
          // changed.
          i = FSeriesList.Count;
        }
    }


    public virtual void SetColor(int aSerie, Color aColor)
    {
    }


    public virtual void Assign(TDataCarrierForGraph aSource)
    {
      // FNoOfXValues is copied first, and written directly because its property is read-only,
      // since the NoOfValuesInGraph and StartOnValue setters below clamp against it. Moving this
      // line later would clamp those values against this carrier's old count.
      FNoOfXValues = aSource.NoOfXValues;
      // Goes through SetGraphTitle, which trims and splits at ';'; the foot title is copied right
      // after, so it ends up as the source's.
      GraphTitle = aSource.GraphTitle;
      GraphFootTitle = aSource.GraphFootTitle;
      XAxisTitle = aSource.XAxisTitle;
      YAxisTitle = aSource.YAxisTitle;
      string[] sourceValues = aSource.XAxisValues;
      // A new array is built so the two carriers do not share labels; a null source array becomes
      // an empty one.
      FXAxisValues = new string[(sourceValues != null) ? sourceValues.Length : 0];
      for (int i = 0; i < FXAxisValues.Length; ++i)
        FXAxisValues[i] = sourceValues[i];
      // Divisor, NoOfValuesInGraph and StartOnValue go through their setters, so they are
      // normalised or clamped again.
      Divisor = aSource.Divisor;
      NoOfValuesInGraph = aSource.NoOfValuesInGraph;
      StartOnValue = aSource.StartOnValue;
      FSeriesList.Clear();
      // Replaces this carrier's series entries with those of the source's list. Fonts, colours,
      // legend, border and size settings are not copied, so a copy keeps its constructor defaults
      // for them.
      FSeriesList.Assign(aSource.FSeriesList, TListAssignOp.laCopy, null);
    }


    /// <summary>
    /// A new carrier of this one's class with what Assign copies (the caller owns it).
    /// </summary>
    public TDataCarrierForGraph GetCopy()
    {
      // CreateInstance needs a public parameterless constructor on the runtime type and throws
      // MissingMethodException without one. Because Assign is virtual, a subclass that overrides
      // it also copies its own state.
      TDataCarrierForGraph result = (TDataCarrierForGraph)Activator.CreateInstance(GetType());
      result.Assign(this);
      return result;
    }


    [Browsable(false)]
    public System.Drawing.Font GraphTitleFont
    {
      get
      {
        return FGraphTitleFont;
      }
      set
      {
        FGraphTitleFont = value;
      }
    }


    [Browsable(false)]/* 'graph footline' */
    public System.Drawing.Font GraphFootTitleFont
    {
      get
      {
        return FGraphFootTitleFont;
      }
      set
      {
        FGraphFootTitleFont = value;
      }
    }


    [Browsable(false)]
    public System.Drawing.Font XAxisTitleFont
    {
      get
      {
        return FXAxisTitleFont;
      }
      set
      {
        FXAxisTitleFont = value;
      }
    }


    [Browsable(false)]
    public System.Drawing.Font YAxisTitleFont
    {
      get
      {
        return FYAxisTitleFont;
      }
      set
      {
        FYAxisTitleFont = value;
      }
    }


    [Browsable(false)]/* 'Års- dagvärden' */
    public string[] XAxisValues
    {
      get
      {
        return FXAxisValues;
      }
      set
      {
        FXAxisValues = value;
      }
    }


    [Browsable(false)]
    public double Divisor
    {
      get
      {
        return FDivisor;
      }

      [param: In] set
      {
        // A value of 0 is stored as 1 by SetDevisor.
        SetDevisor(value);
      }
    }


    [Browsable(false)]
    public bool ShowLegend
    {
      get
      {
        return FShowLegend;
      }
      set
      {
        FShowLegend = value;
      }
    }


    [Browsable(false)]
    public TLegendPos LegendPos
    {
      get
      {
        return FLegendPos;
      }
      set
      {
        FLegendPos = value;
      }
    }


    [Browsable(false)]
    public TGraphStyle GraphStyle
    {
      get
      {
        return FGraphStyle;
      }
      [param: In] set
      {
        // Goes through the virtual SetGraphStyle, so a subclass sees every change made through
        // this property.
        SetGraphStyle(value);
      }
    }


    [Browsable(false)]
    public bool GraphIn3D
    {
      get
      {
        return FGraphIn3D;
      }
      set
      {
        FGraphIn3D = value;
      }
    }


    [Browsable(false)]
    public bool ShowMarks
    {
      get
      {
        return FShowMarks;
      }
      set
      {
        FShowMarks = value;
      }
    }


    [Browsable(false)]
    public bool ShowHGrid
    {
      get
      {
        return FShowHGrid;
      }
      set
      {
        FShowHGrid = value;
      }
    }


    [Browsable(false)]
    public bool ShowVGrid
    {
      get
      {
        return FShowVGrid;
      }
      set
      {
        FShowVGrid = value;
      }
    }


    [Browsable(false)]
    public int YAxisSize
    {
      get
      {
        return FYAxisSize;
      }
      set
      {
        FYAxisSize = value;
      }
    }


    [Browsable(false)]
    public int XAxisSize
    {
      get
      {
        return FXAxisSize;
      }
      set
      {
        FXAxisSize = value;
      }
    }


    [Browsable(false)]
    public bool XAxisLine
    {
      get
      {
        return FXAxisLine;
      }
      set
      {
        FXAxisLine = value;
      }
    }


    [Browsable(false)]
    public bool YAxisLine
    {
      get
      {
        return FYAxisLine;
      }
      set
      {
        FYAxisLine = value;
      }
    }


    [Browsable(false)]
    public TYAxisPos YAxisPosition
    {
      get
      {
        return FYAxisPosition;
      }
      set
      {
        FYAxisPosition = value;
      }
    }


    [Browsable(false)]
    public int NoOfValuesInGraph
    {
      get
      {
        return FNoOfValuesInGraph;
      }
      [param: In] set
      {
        // SetNoOfValuesInGraph clamps the value against NoOfXValues.
        SetNoOfValuesInGraph(value);
      }
    }


    [Browsable(false)]/* 'Starta graf från värde index' */
    public int StartOnValue
    {
      get
      {
        return FStartOnValue;
      }
      [param: In] set
      {
        // SetStartOnValue clamps the value into the range of X indexes.
        SetStartOnValue(value);
      }
    }


    [Browsable(false)]
    public TBorderStyle BorderStyle
    {
      get
      {
        return FBorderStyle;
      }
      set
      {
        FBorderStyle = value;
      }
    }


    [Browsable(false)]
    public System.Drawing.Color BorderColor
    {
      get
      {
        return FBorderColor;
      }
      set
      {
        FBorderColor = value;
      }
    }


    [Browsable(false)]
    public System.Drawing.Color BackgrColor
    {
      get
      {
        return FBackgrColor;
      }
      set
      {
        FBackgrColor = value;
      }
    }


    [Browsable(false)]
    public System.Drawing.Color BackgrColorTo
    {
      get
      {
        return FBackgrColorTo;
      }
      set
      {
        FBackgrColorTo = value;
      }
    }


    [Browsable(false)]
    public TGradientType BackgrGrType
    {
      get
      {
        return FBackgrGrType;
      }
      set
      {
        FBackgrGrType = value;
      }
    }


    [Browsable(false)]
    public int BarChartSpacing
    {
      get
      {
        return FBarChartSpacing;
      }
      set
      {
        FBarChartSpacing = value;
      }
    }


    /// <summary>
    /// Alias of ShowLegend: both properties read and write FShowLegend.
    /// </summary>
    [Browsable(false)]
    public bool LegendVisible
    {
      get
      {
        return FShowLegend;
      }
      set
      {
        FShowLegend = value;
      }
    }


    [Browsable(false)]
    public TGraphAlignment TitleAlignment
    {
      get
      {
        return FTitleAlignment;
      }
      set
      {
        FTitleAlignment = value;
      }
    }


    [Browsable(false)]
    public System.Drawing.Color TitleColor
    {
      get
      {
        return FTitleColor;
      }
      set
      {
        FTitleColor = value;
      }
    }


    [Browsable(false)]
    public System.Drawing.Color TitleColorTo
    {
      get
      {
        return FTitleColorTo;
      }
      set
      {
        FTitleColorTo = value;
      }
    }


    [Browsable(false)]
    public TGradientDirection TitleGradientDirection
    {
      get
      {
        return FTitleGradientDirection;
      }
      set
      {
        FTitleGradientDirection = value;
      }
    }


    /// <summary>
    /// Same field as GraphTitleFont, so a font set here is the one GraphTitleFont returns and the
    /// one Dispose frees.
    /// </summary>
    [Browsable(false)]
    public System.Drawing.Font TitleTitleFont
    {
      get
      {
        return FGraphTitleFont;
      }
      set
      {
        FGraphTitleFont = value;
      }
    }


    [Browsable(false)]
    public TTitlePos TitlePosition
    {
      get
      {
        return FTitlePosition;
      }
      set
      {
        FTitlePosition = value;
      }
    }


    [Browsable(false)]
    public TImage Image
    {
      get
      {
        return FImage;
      }
      set
      {
        FImage = value;
      }
    }


    [Browsable(false)]/* 'Grafens bredd' */
    public int GraphWidth
    {
      get
      {
        return FGraphWidth;
      }
      set
      {
        FGraphWidth = value;
      }
    }


    [Browsable(false)]/* 'Grafens höjd' */
    public int GraphHeight
    {
      get
      {
        return FGraphHeight;
      }
      set
      {
        FGraphHeight = value;
      }
    }


    /// <summary>
    /// Read-only; Assign is the only member here that writes FNoOfXValues.
    /// </summary>
    [Browsable(false)]/* 'Antal värden i serie' */
    public int NoOfXValues
    {
      get
      {
        return FNoOfXValues;
      }
    }


    [Browsable(false)]
    public ReportTypesUnit.TViewportDpiAndScale ViewPortScale
    {
      get
      {
        return FViewPortScale;
      }
      set
      {
        FViewPortScale = value;
      }
    }


    [Browsable(false)]
    public string GraphTitle
    {
      get
      {
        return FGraphTitle;
      }
      set
      {
        // The setter trims the value and may split it into a title and a foot title.
        SetGraphTitle(value);
      }
    }


    [Browsable(false)]
    public string GraphFootTitle
    {
      get
      {
        return FGraphFootTitle;
      }
      set
      {
        // Unlike GraphTitle, the value is stored as given, without trimming or splitting.
        FGraphFootTitle = value;
      }
    }


    [Browsable(false)]
    public string XAxisTitle
    {
      get
      {
        return FXAxisTitle;
      }
      set
      {
        FXAxisTitle = value;
      }
    }


    [Browsable(false)]
    public string YAxisTitle
    {
      get
      {
        return FYAxisTitle;
      }
      set
      {
        FYAxisTitle = value;
      }
    }


    public void Free()
    {
      // Hands this object to TObjectHelper.Free.
      TObjectHelper.Free(this);
    }


    public TClass ClassType()
    {
      return TObjectHelper.ClassType(this);
    }


    /// <summary>
    /// These static class-reference methods take a MetaClass and forward it unchanged to
    /// TObjectHelper, giving the carrier TObject-style class queries.
    /// </summary>
    public static string ClassName(TDataCarrierForGraph.MetaClass Self)
    {
      return TObjectHelper.ClassName(Self);
    }


    public static bool ClassNameIs(TDataCarrierForGraph.MetaClass Self, [In] string Name)
    {
      return TObjectHelper.ClassNameIs(Self, Name);
    }


    public static TClass ClassParent(TDataCarrierForGraph.MetaClass Self)
    {
      return TObjectHelper.ClassParent(Self);
    }


    public static System.Type ClassInfo(TDataCarrierForGraph.MetaClass Self)
    {
      return TObjectHelper.ClassInfo(Self);
    }


    public static bool InheritsFrom(TDataCarrierForGraph.MetaClass Self, TClass AClass)
    {
      return TObjectHelper.InheritsFrom(Self, AClass);
    }


    public static System.Reflection.MemberInfo MethodAddress(TDataCarrierForGraph.MetaClass Self, [In] string AName)
    {
      return TObjectHelper.MethodAddress(Self, AName);
    }


    public static string MethodName(TDataCarrierForGraph.MetaClass Self, System.Reflection.MemberInfo ACode)
    {
      return TObjectHelper.MethodName(Self, ACode);
    }


    public object FieldAddress([In] string AName)
    {
      // Forwards the field lookup by name to TObjectHelper for this instance.
      return TObjectHelper.FieldAddress(this, AName);
    }


    public void Dispatch(ref object Message)
    {
      // Passes the message by reference to TObjectHelper.Dispatch for this instance, so any change
      // made there reaches the caller.
      TObjectHelper.Dispatch(this, ref Message);
    }
  }
}
