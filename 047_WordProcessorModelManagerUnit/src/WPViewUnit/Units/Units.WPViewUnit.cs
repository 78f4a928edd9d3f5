/*
 * Forces the static constructors of the units this one depends on to run, in a fixed order, before
 * its own Initialize is called.
 */
using WordProcessorModelUnit;
using WPProVar;
using WordProcessorTypes;
using Borland.Vcl;
using Borland.Vcl.Units;
using Borland.Delphi;
using System.Runtime.CompilerServices;
using Borland.Delphi.Units;

namespace WPViewUnit.Units {    
    public sealed class WPViewUnit
    {
        #region Assembly constructor/destructor
        static WPViewUnit()
        {
            // RunClassConstructor runs a type's static constructor only if it has not already run,
            // so a unit listed in several such chains is initialized once.
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(WordProcessorModelUnit.Units.WordProcessorModelUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(WPProVar.Units.WPProVar).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(WordProcessorTypes.Units.WordProcessorTypes).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Graphics).TypeHandle);
            Initialize();
        }
        #endregion Assembly constructor/destructor

        public static void Initialize()
        {
        }
    }
}
