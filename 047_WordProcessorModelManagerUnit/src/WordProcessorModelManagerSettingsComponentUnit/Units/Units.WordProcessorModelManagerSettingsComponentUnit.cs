/*
 * Static setup for the model manager settings component unit: its static constructor runs the six
 * listed units' class constructors, System first, and then the empty Initialize.
 */
using System.Runtime.CompilerServices;
using WordProcessorModelManagerSettingsUnit;
using WordProcessorTypes;
using Borland.Vcl;
using Borland.Vcl.Units;
using Borland.Delphi;
using Borland.Delphi.Units;

namespace WordProcessorModelManagerSettingsComponentUnit.Units {    
    public sealed class WordProcessorModelManagerSettingsComponentUnit
    {
        #region Assembly constructor/destructor
        static WordProcessorModelManagerSettingsComponentUnit()
        {
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(WordProcessorModelManagerSettingsUnit.Units.WordProcessorModelManagerSettingsUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(WordProcessorTypes.Units.WordProcessorTypes).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Variants).TypeHandle);
            // Because this follows the dependency calls, code added to Initialize can use the
            // settings unit and WordProcessorTypes already initialized.
            Initialize();
        }
        #endregion Assembly constructor/destructor

        /// <summary>
        /// Invoking it from outside is one way to force the chain above to run.
        /// </summary>
        public static void Initialize()
        {
        }
    }
}
