/*
 * Ensures that, before this class is used, the runtime library and the VCL window, form, dialog
 * and control units run their static initializers. Next come BaseAppStorageUnit,
 * MvAuditStepModelsUnit, HelpSystemUnit, ColorStyleUnit, AuditBasicUnit and MvModelUnit, in the
 * written order, followed by an empty InitializeUnit hook. The runtime skips any unit whose class
 * constructor has already run, so when another unit's chain reaches this one later, only units
 * still untouched start here.
 */
using Borland.Delphi;
using Borland.Vcl;
using Borland.Vcl.Units;
using BaseAppStorageUnit;
using MvAuditStepModelsUnit;
using HelpSystemUnit;
using ColorStyleUnit;
using AuditBasicUnit;
using MvModelUnit;

namespace ToggleActiveWhenFormUnit.Units
{
    public sealed class ToggleActiveWhenFormUnit
    {
        /// <summary>
        /// Runs once, at the first static member access or instance creation of this class.
        /// </summary>
        static ToggleActiveWhenFormUnit()
        {
            // Does nothing: the runtime sees this initializer already in progress on the current
            // thread.
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(ToggleActiveWhenFormUnit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Windows).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Messages).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Variants).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Graphics).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Controls).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Forms).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Dialogs).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.StdCtrls).TypeHandle);
            // ComCtrls is forced between StdCtrls and ExtCtrls, so it starts before ExtCtrls
            // whenever neither has run yet.
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.ComCtrls).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.ExtCtrls).TypeHandle);
            // The project units start only after all thirteen runtime and VCL units above have
            // been forced.
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(BaseAppStorageUnit.Units.BaseAppStorageUnit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(MvAuditStepModelsUnit.Units.MvAuditStepModelsUnit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(HelpSystemUnit.Units.HelpSystemUnit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(ColorStyleUnit.Units.ColorStyleUnit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(AuditBasicUnit.Units.AuditBasicUnit).TypeHandle);
            // MvModelUnit comes last, after AuditBasicUnit, unless an earlier initializer already
            // started it.
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(MvModelUnit.Units.MvModelUnit).TypeHandle);
            InitializeUnit();
        }

        public static void InitializeUnit()
        {
        }

        /// <summary>
        /// Declares one private static field each for TCheckWhenOption and TToggleActiveWhenForm.
        /// Both start as null and are reachable only inside this nested class.
        /// </summary>
        private static class UnitTypes
        {
            private static TCheckWhenOption TCheckWhenOption;
            private static TToggleActiveWhenForm TToggleActiveWhenForm;
        }
    }
}
