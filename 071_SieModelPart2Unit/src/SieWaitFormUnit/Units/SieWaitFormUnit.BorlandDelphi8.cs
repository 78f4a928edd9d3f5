/*
 * Initializes a fixed list of runtime, VCL and SIE support units in a set order through its static
 * constructor, then calls an empty InitializeUnit hook. The class holds no fields or other
 * methods.
 */
using System;
using SieWaitFormUnit.Units;

namespace SieWaitFormUnit.Units {
    public sealed class SieWaitFormUnit {
        static SieWaitFormUnit() {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(SieWaitFormUnit).TypeHandle);

            // RunClassConstructor runs a type's static constructor at most once, so the order of
            // these calls is the order in which the units are initialized. Units that are already
            // initialized are skipped.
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
            // ComCtrls and ExtCtrls are set up here, before the SIE constant, Math, routines and
            // strings units that follow.
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.ComCtrls).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.ExtCtrls).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.ImgList).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(SieReaderConstantsNotLocalizableUnit.Units.SieReaderConstantsNotLocalizableUnit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Math).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(SieReaderMiscellaneousRoutinesUnit.Units.SieReaderMiscellaneousRoutinesUnit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(SieStringsUnit.Units.SieStringsUnit).TypeHandle);

            // Called only after all the listed units are initialized, so the hook can use any of
            // them.
            InitializeUnit();
        }

        /// <summary>
        /// The body is empty. An outside call to it first triggers the static constructor, which
        /// calls it too, so any code added here would run twice.
        /// </summary>
        public static void InitializeUnit() {
        }
    }
}
