/*
 * Provides the unit-level class for the graph data carrier. Its static constructor forces the type
 * initializers of the runtime library units and the other graph units this one uses, in a fixed
 * order, and then calls Init.
 */
using System;
using System.Drawing;

namespace GraphDataCarrierBaseUnit
{
  using Borland.Delphi;
  using Borland.Vcl;
  using Borland.Vcl.Units;

  namespace Units
  {
    public sealed class GraphDataCarrierBaseUnit
    {
      static GraphDataCarrierBaseUnit()
      {
        // A type's static constructor runs at most once, so asking again for one that has already
        // run costs nothing. Listing GraphUtilityTypesUnit before GraphSeriesBaseUnit initializes
        // the style types first, and GraphSeriesBaseUnit needs them as well.
        System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(GraphDataCarrierBaseUnit).TypeHandle);
        System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
        System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(SysUtils).TypeHandle);
        System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Classes).TypeHandle);
        System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Contnrs).TypeHandle);
        System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Graphics).TypeHandle);
        System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(ExtCtrls).TypeHandle);
        System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(GraphUtilityTypesUnit.Units.GraphUtilityTypesUnit).TypeHandle);
        System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(GraphSeriesBaseUnit.Units.GraphSeriesBaseUnit).TypeHandle);
        System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(ReportTypesUnit.Units.ReportTypesUnit).TypeHandle);
        System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Math).TypeHandle);
        System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(GraphResourceStringsUnit.Units.GraphResourceStringsUnit).TypeHandle);
        System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(GraphVarAndConstUnit.Units.GraphVarAndConstUnit).TypeHandle);
        // Init has an empty body. It runs last, after every listed dependency has been
        // initialized.
        Init();
      }

      public static void Init()
      {
      }

        /// <summary>
        /// InitClass is private, and its single field is never read in this file. It only names the
        /// TDataCarrierForGraph type.
        /// </summary>
        private sealed class InitClass
        {
            TDataCarrierForGraph TDataCarrierForGraph;
        };
    }
  }
}
