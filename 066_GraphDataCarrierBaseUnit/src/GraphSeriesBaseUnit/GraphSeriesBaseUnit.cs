/*
 * Holds the unit class for graph series. Its static constructor forces the runtime System unit,
 * GraphUtilityTypesUnit and Contnrs, in that order, and then calls an empty Init.
 */
namespace GraphSeriesBaseUnit
{
  using Borland.Delphi;
  using Borland.Vcl;
  using Borland.Vcl.Units;

  namespace Units
  {
    public sealed class GraphSeriesBaseUnit
    {
      static GraphSeriesBaseUnit()
      {
        System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(GraphSeriesBaseUnit).TypeHandle);
        System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
        System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(GraphUtilityTypesUnit.Units.GraphUtilityTypesUnit).TypeHandle);
        System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Contnrs).TypeHandle);
        Init();
      }

      public static void Init()
      {
      }

        /// <summary>
        /// A private holder whose only field names the TSerie type. Nothing here reads it.
        /// </summary>
        private sealed class InitClass
        {
            TSerie TSerie;
        };
    }
  }
}
