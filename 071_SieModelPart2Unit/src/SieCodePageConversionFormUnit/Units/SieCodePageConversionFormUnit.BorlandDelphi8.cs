/*
 * Declares a public static slot for a TSieCodePageConversionForm and uses a static constructor to
 * initialize its dependent units in a fixed order before running an empty InitializeUnit hook.
 * Nothing else in the class runs code.
 */
using System;
using SieCodePageConversionFormUnit.Units;

namespace SieCodePageConversionFormUnit.Units {
    public sealed class SieCodePageConversionFormUnit {
        /// <summary>
        /// Null until some caller assigns a form. No code in this class sets it, so readers must
        /// check for null.
        /// </summary>
        public static TSieCodePageConversionForm SieCodePageConversionForm;

        static SieCodePageConversionFormUnit() {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(SieCodePageConversionFormUnit).TypeHandle);

            // Each RunClassConstructor call runs that type's static constructor at most once, so
            // this order decides which unit is ready first. A unit that is already initialized is
            // skipped.
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Windows).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Messages).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Graphics).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Controls).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Forms).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Dialogs).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.StdCtrls).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.ImgList).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.ExtCtrls).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Math).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(CyveviaSystemTypes.Units.CyveviaSystemTypes).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(HelpSystemUnit.Units.HelpSystemUnit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(SieReaderMiscellaneousRoutinesUnit.Units.SieReaderMiscellaneousRoutinesUnit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(SieReaderConstantsNotLocalizableUnit.Units.SieReaderConstantsNotLocalizableUnit).TypeHandle);

            // Called last, so it may rely on every unit listed above being initialized.
            InitializeUnit();
        }

        /// <summary>
        /// This hook is empty. If an outside caller invokes it before anything else touches the
        /// class, the static constructor runs first and calls it too, so the body executes twice.
        /// </summary>
        public static void InitializeUnit() {
        }
    }
}
