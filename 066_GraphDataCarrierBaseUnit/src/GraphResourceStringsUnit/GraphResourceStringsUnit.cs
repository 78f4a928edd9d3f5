/*
 * Declares resource key constants for graph messages, a dialog filter and a font name. The unit
 * class's static constructor only forces the runtime System unit before an empty Init.
 */
namespace GraphResourceStringsUnit
{
  using Borland.Delphi;
  using Borland.Vcl;
  using Borland.Vcl.Units;

  namespace Units
  {
    public sealed class GraphResourceStringsUnit
    {
      static GraphResourceStringsUnit()
      {
        System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(GraphResourceStringsUnit).TypeHandle);
        System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
        Init();
      }

      public static void Init()
      {
      }

      /// <summary>
      /// Each value is a lookup key, not display text: the unit name, a colon and the constant's
      /// identifier, for example "GraphResourceStringsUnit:rsDlgFilter". TResourceKeyString marks
      /// it as a key.
      /// </summary>
      [TResourceKeyString()]
      public const string rsGraphNowInClipboard = "GraphResourceStringsUnit:rsGraphNowInClipboard";

      [TResourceKeyString()]
      public const string rsAskRemovePreset = "GraphResourceStringsUnit:rsAskRemovePreset";

      [TResourceKeyString()]
      public const string rsDlgFilter = "GraphResourceStringsUnit:rsDlgFilter";

      [TResourceKeyString()]
      public const string rsFontName = "GraphResourceStringsUnit:rsFontName";
    }
  }
}
