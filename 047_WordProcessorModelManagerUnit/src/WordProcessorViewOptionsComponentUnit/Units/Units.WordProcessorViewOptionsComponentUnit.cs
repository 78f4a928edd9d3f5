/*
 * Static setup for the view options component unit: the static constructor runs the class
 * constructors of System, SysUtils, Classes, Forms, the view options unit and Variants in that
 * order, then calls the empty Initialize.
 */
using System.Runtime.CompilerServices;
using WordProcessorViewOptionsUnit;
using Borland.Vcl;
using Borland.Vcl.Units;
using Borland.Delphi;
using Borland.Delphi.Units;

namespace WordProcessorViewOptionsComponentUnit.Units {    
    public sealed class WordProcessorViewOptionsComponentUnit
    {
        #region Assembly constructor/destructor
        static WordProcessorViewOptionsComponentUnit()
        {
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Forms).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(WordProcessorViewOptionsUnit.Units.WordProcessorViewOptionsUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Variants).TypeHandle);
            Initialize();
        }
        #endregion Assembly constructor/destructor

        /// <summary>
        /// Calling this from outside triggers the static constructor above if it has not run yet.
        /// </summary>
        public static void Initialize()
        {
        }
    }
}
