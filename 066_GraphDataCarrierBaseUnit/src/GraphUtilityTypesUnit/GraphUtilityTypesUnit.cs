/*
 * Defines the shared enumerations used across the graph units: chart style, alignment, color sets,
 * legend position, gradients, height type, cross-hair options, markers, bar shapes, auto-ranging,
 * border and hatch styles. All of them are byte-backed. Except for the flags set, values start at
 * 0 and follow list order, so a value's number is its position in the list. TCrossHairYValuePos is
 * the set counterpart of TCrossHairYValuePosType. The unit class's static constructor only forces
 * the runtime System unit before an empty Init.
 */
using System;
using System.Drawing;

namespace GraphUtilityTypesUnit
{
  using Borland.Delphi;
  using Borland.Vcl;
  using Borland.Vcl.Units;

  namespace Units
  {
    public sealed class GraphUtilityTypesUnit
    {
      static GraphUtilityTypesUnit()
      {
        System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(GraphUtilityTypesUnit).TypeHandle);
        System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
        Init();
      }

      public static void Init()
      {
      }

        /// <summary>
        /// A private class with one field per type name of the unit, including the array aliases
        /// TXAxisValues (string[]) and TArrayOfDouble (double[]). Nothing here reads the fields.
        /// </summary>
        private sealed class DefinitionClass
        {
          TGraphStyle TGraphStyle;

          string[] TXAxisValues;

          Color TGraphColor;

          Font TGraphFont;

          TGraphAlignment TGraphAlignment;

          TColorSet TColorSet;

          double[] TArrayOfDouble;

          TLegendPos TLegendPos;

          TGradientDirection TGradientDirection;

          THeightType THeightType;

          TYAxisPos TYAxisPos;

          TGradientType TGradientType;

          TCrossHairType TCrossHairType;

          TTitlePos TTitlePos;

          TCrossHairYValuePosType TCrossHairYValuePosType;

          TCrossHairYValuePos TCrossHairYValuePos;

          TMarkerType TMarkerType;

          TValueType TValueType;

          TBarShape TBarShape;

          TSerieAutoRange TSerieAutoRange;

          TTextPos TTextPos;

          TBorderStyle TBorderStyle;

          THatchStyle THatchStyle;
        }
    }
  }

  /// <summary>
  /// Values 0 to 46 are contiguous, giving 47 styles. A zero-initialized field of this type holds
  /// gsLine.
  /// </summary>
  [Borland.Delphi.TUnitName("GraphUtilityTypesUnit")]
  public enum TGraphStyle : byte
  {
    gsLine = 0,
    gsBarSideBySide = 1,
    gsBarBehind = 2,
    gsBarStacked = 3,
    gsBarStacked100 = 4,
    gsAreaBehind = 5,
    gsAreaStacked = 6,
    gsAreaStacked100 = 7,
    gsPie = 8,
    gsHalfPie = 9,
    gsPoint = 10,
    gsDonut = 11,
    gsHalfDonut = 12,
    gsSpider = 13,
    gsHalfSpider = 14,
    gsHistogram = 15,
    gsLineHistogram = 16,
    gsCandleStick = 17,
    gsLineCandleStick = 18,
    gsLineBar = 19,
    gsBubble = 20,
    gsAreaSmoothed = 21,
    gsColumn = 22,
    gsColumnStacked = 23,
    gsColumnStacked100 = 24,
    gsGantt = 25,
    gsHighLowOpenClose = 26,
    gsLineSmoothed = 27,
    gsLineStacked = 28,
    gsLineStacked100 = 29,
    gsLineSymbols = 30,
    gsLineSymbolsSmoothed = 31,
    gsLineSymbolsStacked = 32,
    gsLineSymbolsStacked100 = 33,
    gsPieExploded = 34,
    gsDoughnutExploded = 35,
    gsPolarLines = 36,
    gsPolarLinesSymbols = 37,
    gsPolarSymbols = 38,
    gsPolygon = 39,
    gsPolygonFilled = 40,
    gsRadar = 41,
    gsRadarFilled = 42,
    gsRadarSymbols = 43,
    gsStep = 44,
    gsStepArea = 45,
    gsStepSymbols = 46
  }

  [Borland.Delphi.TUnitName("GraphUtilityTypesUnit")]
  public enum TGraphAlignment : byte
  {
    gaLeft = 0,
    gaRight = 1,
    gaCenter = 2,
    gaJustify = 3
  }

  [Borland.Delphi.TUnitName("GraphUtilityTypesUnit")]
  public enum TColorSet : byte
  {
    /// <summary>
    /// csDefault is 0, which is what an unassigned field of this type holds.
    /// </summary>
    csDefault = 0,
    csStandard = 1,
    csOffice = 2,
    csGrayScale = 3,
    csApex = 4,
    csAspect = 5,
    csCivic = 6,
    csConcourse = 7,
    csEquity = 8,
    csFlow = 9,
    csFoundry = 10,
    csMedian = 11,
    csMetro = 12,
    csModule = 13,
    csOpulent = 14,
    csOriel = 15,
    csOrigin = 16,
    csPaper = 17,
    csSolstice = 18,
    csTechnic = 19,
    csTrek = 20,
    csUrban = 21,
    csVerve = 22
  }

  [Borland.Delphi.TUnitName("GraphUtilityTypesUnit")]
  public enum TLegendPos : byte
  {
    lpLeft = 0,
    lpRight = 1,
    lpBottom = 2,
    lpTop = 3
  }

  [Borland.Delphi.TUnitName("GraphUtilityTypesUnit")]
  public enum TGradientDirection : byte
  {
    gdHorizontal = 0,
    gdVertical = 1
  }

  [Borland.Delphi.TUnitName("GraphUtilityTypesUnit")]
  public enum THeightType : byte
  {
    /// <summary>
    /// htPixels is 0, so an unassigned THeightType field reads as pixels.
    /// </summary>
    htPixels = 0,
    htPercentage = 1,
    htAuto = 2
  }

  [Borland.Delphi.TUnitName("GraphUtilityTypesUnit")]
  public enum TGradientType : byte
  {
    /// <summary>
    /// gtNone is the last value, 9, not 0. A zero-initialized TGradientType field therefore holds
    /// gtSolid, not gtNone.
    /// </summary>
    gtSolid = 0,
    gtVertical = 1,
    gtHorizontal = 2,
    gtForwardDiagonal = 3,
    gtBackwardDiagonal = 4,
    gtAngle = 5,
    gtHatch = 6,
    gtPath = 7,
    gtTexture = 8,
    gtNone = 9
  }

  [Borland.Delphi.TUnitName("GraphUtilityTypesUnit")]
  public enum TCrossHairType : byte
  {
    /// <summary>
    /// chtNone is 0, so an unassigned field means no cross-hair.
    /// </summary>
    chtNone = 0,
    chtSmallCrossHair = 1,
    chtFullSizeCrossHairAtCursor = 2,
    chtFullSizeCrossHairAtSeries = 3
  }

  [Borland.Delphi.TUnitName("GraphUtilityTypesUnit")]
  public enum TCrossHairYValuePosType : byte
  {
    chYAxis = 0,
    chAtCursor = 1,
    chValueTracker = 2
  }

  /// <summary>
  /// A set type whose bit for each member is 1 shifted left by the matching TCrossHairYValuePosType
  /// ordinal, which TSetElementType names as its element type. chYAxis (0) gives 1, chAtCursor (1)
  /// gives 2, chValueTracker (2) gives 4. A set holding chYAxis and chValueTracker is 1 | 4 = 5.
  /// The empty set is 0, which has no named member.
  /// </summary>
  [System.Serializable]
  [Borland.Delphi.TUnitName("GraphUtilityTypesUnit")]
  [Flags]
  [TSetElementType(typeof(TCrossHairYValuePosType))]
  public enum TCrossHairYValuePos : byte
  {
    chYAxis = 1,
    chAtCursor = 2,
    chValueTracker = 4
  }

  [Borland.Delphi.TUnitName("GraphUtilityTypesUnit")]
  public enum TMarkerType : byte
  {
    /// <summary>
    /// mtNone is 0, so an unassigned field shows no marker.
    /// </summary>
    mtNone = 0,
    mtCircle = 1,
    mtSquare = 2,
    mtDiamond = 3,
    mtTriangle = 4,
    mtPicture = 5,
    mtCustom = 6
  }

  [Borland.Delphi.TUnitName("GraphUtilityTypesUnit")]
  public enum TBarShape : byte
  {
    bsRectangle = 0,
    bsCylinder = 1,
    bsPyramid = 2
  }

  [Borland.Delphi.TUnitName("GraphUtilityTypesUnit")]
  public enum TSerieAutoRange : byte
  {
    /// <summary>
    /// arDisabled is 0, so auto-ranging is off for an unassigned field.
    /// </summary>
    arDisabled = 0,
    arEnabled = 1,
    arCommon = 2,
    arEnabledZeroBased = 3,
    arCommonZeroBased = 4
  }

  [Borland.Delphi.TUnitName("GraphUtilityTypesUnit")]
  public enum TBorderStyle : byte
  {
    bsNone = 0,
    bsSingle = 1
  }

  [Borland.Delphi.TUnitName("GraphUtilityTypesUnit")]
  public enum THatchStyle : byte
  {
    HatchStyleHorizontal = 0,
    HatchStyleVertical = 1,
    HatchStyleForwardDiagonal = 2,
    HatchStyleBackwardDiagonal = 3,
    HatchStyleCross = 4,
    HatchStyleDiagonalCross = 5,
    HatchStyle05Percent = 6,
    HatchStyle10Percent = 7,
    HatchStyle20Percent = 8,
    HatchStyle25Percent = 9,
    HatchStyle30Percent = 10,
    HatchStyle40Percent = 11,
    HatchStyle50Percent = 12,
    HatchStyle60Percent = 13,
    HatchStyle70Percent = 14,
    HatchStyle75Percent = 15,
    HatchStyle80Percent = 16,
    HatchStyle90Percent = 17,
    HatchStyleLightDownwardDiagonal = 18,
    HatchStyleLightUpwardDiagonal = 19,
    HatchStyleDarkDownwardDiagonal = 20,
    HatchStyleDarkUpwardDiagonal = 21,
    HatchStyleWideDownwardDiagonal = 22,
    HatchStyleWideUpwardDiagonal = 23,
    HatchStyleLightVertical = 24,
    HatchStyleLightHorizontal = 25,
    HatchStyleNarrowVertical = 26,
    HatchStyleNarrowHorizontal = 27,
    HatchStyleDarkVertical = 28,
    HatchStyleDarkHorizontal = 29,
    HatchStyleDashedDownwardDiagonal = 30,
    HatchStyleDashedUpwardDiagonal = 31,
    HatchStyleDashedHorizontal = 32,
    HatchStyleDashedVertical = 33,
    HatchStyleSmallConfetti = 34,
    HatchStyleLargeConfetti = 35,
    HatchStyleZigZag = 36,
    HatchStyleWave = 37,
    HatchStyleDiagonalBrick = 38,
    HatchStyleHorizontalBrick = 39,
    HatchStyleWeave = 40,
    HatchStylePlaid = 41,
    HatchStyleDivot = 42,
    HatchStyleDottedGrid = 43,
    HatchStyleDottedDiamond = 44,
    HatchStyleShingle = 45,
    HatchStyleTrellis = 46,
    HatchStyleSphere = 47,
    HatchStyleSmallGrid = 48,
    HatchStyleSmallCheckerBoard = 49,
    HatchStyleLargeCheckerBoard = 50,
    HatchStyleOutlinedDiamond = 51,
    HatchStyleSolidDiamond = 52,
    /// <summary>
    /// Its value, 53, equals the number of styles listed before it (0 through 52), not a further
    /// pattern after HatchStyleSolidDiamond.
    /// </summary>
    HatchStyleTotal = 53
  }
}
