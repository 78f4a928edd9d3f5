/*
 * Makes sure, the first time the class is used, that the static constructors have run for the
 * Delphi System unit, twelve VCL units and fifteen application units, in the listed order, before
 * it calls its initialization hook. Among those units is MvAssesmTopUnit, whose own list names
 * this class back, so the two form an initialization cycle. The runtime resolves the cycle per
 * thread: whichever class is touched first starts, the other runs to completion inside it, and the
 * first one finishes last. The class has no constants, and its only state is one private static
 * field inside a nested class.
 */
using Borland.Delphi;
using Borland.Delphi.Classes;
using Borland.Delphi.System;
using Borland.Vcl;

namespace MvAssesmTopFrameUnit
{
    namespace Units
    {

        /// <summary>
        /// 
        /// <code>
        /// MvAssesmTopFrameUnit = class
        ///   private class var
        ///     TMvAssesmTopFrame: MvAssesmTopFrameUnit.TMvAssesmTopFrame;
        /// end;
        /// </code>
        /// </summary>
        public sealed class MvAssesmTopFrameUnit
        {
            /// <summary>
            /// Every call below runs on the thread that first touched this class, while other
            /// threads wait. A TypeInitializationException from any listed unit aborts the rest of
            /// the list and makes this class unusable from then on.
            /// </summary>
            static MvAssesmTopFrameUnit() // Embedded static constructor run when needed
            {
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(MvAssesmTopFrameUnit).TypeHandle);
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
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.CheckLst).TypeHandle);
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.ExtCtrls).TypeHandle);
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(MvModelViewControlsUnit.Units.MvModelViewControlsUnit).TypeHandle);
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(MvViewUnit.Units.MvViewUnit).TypeHandle);
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(MvModelUnit.Units.MvModelUnit).TypeHandle);
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TopPanelFrameUnit.Units.TopPanelFrameUnit).TypeHandle);
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(BaseAppStorageUnit.Units.BaseAppStorageUnit).TypeHandle);
                // MvAssesmTopUnit also lists this frame unit. If MvAssesmTopUnit was touched
                // first, its static constructor is still running on this thread, so this call
                // returns at once. This unit then carries on without MvAssesmTopUnit having
                // finished its own setup.
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(MvAssesmTopUnit.Units.MvAssesmTopUnit).TypeHandle);
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(FormCheckListFrameUnit.Units.FormCheckListFrameUnit).TypeHandle);
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(AuditFormMdUnit.Units.AuditFormMdUnit).TypeHandle);
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(MvNavigationTreeUnit.Units.MvNavigationTreeUnit).TypeHandle);
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(AuditMvViewUnit.Units.AuditMvViewUnit).TypeHandle);
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(ColorStyleUnit.Units.ColorStyleUnit).TypeHandle);
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(AuditStorageUnit.Units.AuditStorageUnit).TypeHandle);
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(AuditStrings.Units.AuditStrings).TypeHandle);
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(CompDataUnit.Units.CompDataUnit).TypeHandle);
                // Last unit set up before initialization(). Everything listed above is ready by
                // then, except a unit that is still part-way through initialization because of the
                // cycle with MvAssesmTopUnit.
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(CountrySpecificBaseUnit.Units.CountrySpecificBaseUnit).TypeHandle);

                // Initialize unit
                initialization();
            }

            /// <summary>
            /// Public and static, so an outside first call triggers the static constructor, which
            /// calls this method, and then the outside call runs it again. Any later call runs it
            /// once.
            /// </summary>
            public static void initialization()
            {
            }

            // Real class, static class or enum declarations
            private static class MvAssesmTopFrameUnit_Private
            {
                /// <summary>
                /// Only code inside the private nested class can reach this field. Until it is
                /// assigned, it holds the default value of its type.
                /// </summary>
                private static TMvAssesmTopFrame TMvAssesmTopFrame;
            }
        }
    }
}
