using System.Runtime.CompilerServices;
using WordProcessorModelManagerComponentUnit;
using WordProcessorModelManagerSettingsComponentUnit;
using WordProcessorViewOptionsComponentUnit;
using Borland.Vcl;
using Borland.Vcl.Units;
using Borland.Delphi;
using Borland.Delphi.Units;

namespace WordProcessorRegisterComponents.Units {    
    public sealed class WordProcessorRegisterComponents
    {
        #region Assembly constructor/destructor
        /// <summary>
        /// Forces the three component units to initialize before Register can reference their class
        /// entries.
        /// </summary>
        static WordProcessorRegisterComponents()
        {
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(WordProcessorModelManagerComponentUnit.Units.WordProcessorModelManagerComponentUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(WordProcessorModelManagerSettingsComponentUnit.Units.WordProcessorModelManagerSettingsComponentUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(WordProcessorViewOptionsComponentUnit.Units.WordProcessorViewOptionsComponentUnit).TypeHandle);
            Initialize();
        }
        #endregion Assembly constructor/destructor
        #region Methods

        /// <summary>
        /// Adds the three component classes to the designer palette page "CYVEVIA". The array
        /// order sets the order in which they are registered; adding a component here needs its
        /// unit added to the static constructor as well.
        /// </summary>
        public static /*procedure*/ void Register()
        {
            Borland.Vcl.Units.Classes.RegisterComponents("CYVEVIA", new Borland.Delphi.__na21253d601aa31a4612b438b[]  /* ComponentClasses : */{ WordProcessorModelManagerComponentUnit.TWordProcessorModelManagerComponent.ah.cv, WordProcessorModelManagerSettingsComponentUnit.TWordProcessorModelManagerSettingsComponent.ag.cu, WordProcessorViewOptionsComponentUnit.TWordProcessorViewOptionsComponent.af.ct});
        }

        public static void Initialize()
        {
        }
        #endregion Methods
    }
}
