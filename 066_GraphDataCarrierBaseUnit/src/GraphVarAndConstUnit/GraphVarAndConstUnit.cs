/*
 * Collects the numeric tags, version strings and name strings shared by the graph units. The unit
 * class's static constructor only forces the runtime System unit before an empty Init.
 */
namespace GraphVarAndConstUnit
{
  using Borland.Delphi;
  using Borland.Vcl;
  using Borland.Vcl.Units;

  namespace Units
  {
    public sealed class GraphVarAndConstUnit
    {
      static GraphVarAndConstUnit()
      {
        System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(GraphVarAndConstUnit).TypeHandle);
        System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
        Init();
      }

      public static void Init()
      {
      }

      /// <summary>
      /// cXAxis and cYAxis are plain values, separate from the cTag bit flags below, even though
      /// cYAxis has the same value as cTagLine.
      /// </summary>
      public const byte cXAxis = 0;

      public const byte cYAxis = 2;

      /// <summary>
      /// The cTag constants are distinct powers of two from 1 to 512, so they combine with bitwise
      /// OR and are tested with AND. For example, cTagBar | cTagOnTop is 4 | 64 = 68, and 68 &amp;
      /// cTagPie is 0. The last two are ushort because 256 and 512 do not fit in a byte.
      /// </summary>
      public const byte cTag3D = 1;

      public const byte cTagLine = 2;

      public const byte cTagBar = 4;

      public const byte cTagArea = 8;

      public const byte cTagPie = 16;

      public const byte cTagPoint = 32;

      public const byte cTagOnTop = 64;

      public const byte cTagBeside = 128;

      public const ushort cTagPercent = 256;

      public const ushort cTagDifferentStyleLine = 512;

      /// <summary>
      /// cVersion_3_0 has the same text that TGraphModuleBase sets as its Version.
      /// </summary>
      public const string cVersion_1_0 = "1.0";

      public const string cVersion_2_0 = "2.0";

      public const string cVersion_3_0 = "3.0";

      /// <summary>
      /// Each cXml constant's text is its own name without the cXml prefix; for example,
      /// cXmlGraphIn3D is "GraphIn3D". The font entries at the end drop the Graph part as well, for
      /// example "FontName".
      /// </summary>
      public const string cXmlGraphModuleSettings = "GraphModuleSettings";

      public const string cXmlGraphDataCarrierSettings = "GraphDataCarrierSettings";

      public const string cXmlGraphWidth = "GraphWidth";

      public const string cXmlGraphHeight = "GraphHeight";

      public const string cXmlGraphTitle = "GraphTitle";

      public const string cXmlGraphFootTitle = "GraphFootTitle";

      public const string cXmlGraphXAxisTitle = "GraphXAxisTitle";

      public const string cXmlGraphYAxisTitle = "GraphYAxisTitle";

      public const string cXmlGraphTitleFont = "GraphTitleFont";

      public const string cXmlGraphFootTitleFont = "GraphFootTitleFont";

      public const string cXmlGraphXAxisTitleFont = "GraphXAxisTitleFont";

      public const string cXmlGraphYAxisTitleFont = "GraphYAxisTitleFont";

      public const string cXmlGraphDivisor = "GraphDivisor";

      public const string cXmlGraphShowLegend = "GraphShowLegend";

      public const string cXmlGraphIn3D = "GraphIn3D";

      public const string cXmlGraphShowMarks = "GraphShowMarks";

      public const string cXmlGraphShowHGrid = "GraphShowHGrid";

      public const string cXmlGraphShowVGrid = "GraphShowVGrid";

      public const string cXmlGraphOrthogonal3DView = "GraphOrthogonal3DView";

      public const string cXmlGraphShowWalls3D = "GraphShowWalls3D";

      public const string cXmlGraphRotationLeftRight = "GraphRotationLeftRight";

      public const string cXmlGraphRotationUpDown = "GraphRotationUpDown";

      public const string cXmlGraphNoOfValuesInGraph = "GraphNoOfValuesInGraph";

      public const string cXmlGraphStartOnValue = "GraphStartOnValue";

      public const string cXmlGraphLegendPos = "GraphLegendPos";

      public const string cXmlGraphStyle = "GraphStyle";

      public const string cXmlGraphXAxisValues = "GraphXAxisValues";

      public const string cXmlFontName = "FontName";

      public const string cXmlFontSize = "FontSize";

      public const string cXmlFontItalic = "FontItalic";

      public const string cXmlFontBold = "FontBold";
    }
  }
}
