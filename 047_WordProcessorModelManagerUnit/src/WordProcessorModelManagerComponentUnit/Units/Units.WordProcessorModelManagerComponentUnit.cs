/*
 * Holds the initialization hook of the model manager component unit: its static constructor
 * triggers the static constructors of the units listed, then calls Initialize, which does nothing.
 */
using System.Runtime.CompilerServices;
using RalvoTo;
using WordProcessorModelManagerUnit;
using WordProcessorViewOptionsComponentUnit;
using WordProcessorViewOptionsUnit;
using WordProcessorModelManagerSettingsComponentUnit;
using WordProcessorModelManagerSettingsUnit;
using CYVEVIAMessagesUnit;
using ValsaRen;
using WordProcessorTypes;
using Borland.Vcl;
using Borland.Vcl.Units;
using Borland.Delphi;
using Borland.Delphi.Units;
using WordProcessorModelUnit;

namespace WordProcessorModelManagerComponentUnit.Units {    
    public sealed class WordProcessorModelManagerComponentUnit
    {
        #region Assembly constructor/destructor
        /// <summary>
        /// The runtime calls this once, before the first access to a static member such as
        /// Initialize, so the listed units finish their own setup first, with System and Classes
        /// set up before the application units that follow.
        /// </summary>
        static WordProcessorModelManagerComponentUnit()
        {
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(RalvoTo.Units.RalvoTo).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(WordProcessorModelManagerUnit.Units.WordProcessorModelManagerUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(WordProcessorModelUnit.Units.WordProcessorModelUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(WordProcessorViewOptionsComponentUnit.Units.WordProcessorViewOptionsComponentUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(WordProcessorModelManagerSettingsComponentUnit.Units.WordProcessorModelManagerSettingsComponentUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(WordProcessorModelManagerSettingsUnit.Units.WordProcessorModelManagerSettingsUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(WordProcessorViewOptionsUnit.Units.WordProcessorViewOptionsUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(CYVEVIAMessagesUnit.Units.CYVEVIAMessagesUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.StdCtrls).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(WordProcessorTypes.Units.WordProcessorTypes).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(ValsaRen.Units.ValsaRen).TypeHandle);
            // Runs only after all fourteen class constructors above; Initialize is empty here, so
            // startup code added to it would run after every dependency is ready.
            Initialize();
        }
        #endregion Assembly constructor/destructor

        /// <summary>
        /// Calling this empty method is enough to trigger the static constructor, which is what
        /// makes the dependency chain run.
        /// </summary>
        public static void Initialize()
        {
        }
    }
}
