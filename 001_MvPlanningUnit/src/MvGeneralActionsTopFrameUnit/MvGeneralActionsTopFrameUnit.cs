/*
 * Makes sure, on the first use of the class, that the Delphi System unit, twelve VCL units and
 * fifteen application units have had their static constructors run, in the listed order, and then
 * calls its initialization hook. One of those units is MvGeneralActionsTopUnit, which lists this
 * class in turn. On a single thread, the class touched first therefore finishes last, and the
 * other sees it as still in progress. The class has no constants, and its only state is one
 * private static field inside a nested class.
 */
using Borland.Delphi;
using Borland.Delphi.Classes;
using Borland.Delphi.System;
using Borland.Vcl;

namespace MvGeneralActionsTopFrameUnit
{
    namespace Units
    {

        /// <summary>
        /// 
        /// <code>
        /// MvGeneralActionsTopFrameUnit = class
        ///   private class var
        ///     TMvGeneralActionsTopFrame: MvGeneralActionsTopFrameUnit.TMvGeneralActionsTopFrame;
        /// end;
        /// </code>
        /// </summary>
        public sealed class MvGeneralActionsTopFrameUnit
        {
            /// <summary>
            /// Runs at most once per process. Other threads that touch the class while it runs are
            /// blocked until it ends. An exception from any listed unit stops the list there and
            /// leaves this class throwing TypeInitializationException on every later access.
            /// </summary>
            static MvGeneralActionsTopFrameUnit() // Embedded static constructor run when needed
            {
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(MvGeneralActionsTopFrameUnit).TypeHandle);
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
                // MvGeneralActionsTopUnit names this frame unit in its own list. If that class
                // started first, its static constructor is still in progress on this thread, so
                // this call returns immediately and this unit keeps going before
                // MvGeneralActionsTopUnit has completed.
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(MvGeneralActionsTopUnit.Units.MvGeneralActionsTopUnit).TypeHandle);
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(FormCheckListFrameUnit.Units.FormCheckListFrameUnit).TypeHandle);
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(AuditFormMdUnit.Units.AuditFormMdUnit).TypeHandle);
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(MvNavigationTreeUnit.Units.MvNavigationTreeUnit).TypeHandle);
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(AuditMvViewUnit.Units.AuditMvViewUnit).TypeHandle);
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(ColorStyleUnit.Units.ColorStyleUnit).TypeHandle);
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(AuditStorageUnit.Units.AuditStorageUnit).TypeHandle);
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(AuditStrings.Units.AuditStrings).TypeHandle);
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(CompDataUnit.Units.CompDataUnit).TypeHandle);
                // Final dependency before initialization(). Units above it have completed by then,
                // except one held part-way through by the cycle with MvGeneralActionsTopUnit.
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(CountrySpecificBaseUnit.Units.CountrySpecificBaseUnit).TypeHandle);

                // Initialize unit
                initialization();
            }

            /// <summary>
            /// Public, so an outside call that comes first triggers the static constructor, which
            /// calls this method, and the outside call then runs it once more.
            /// </summary>
            public static void initialization()
            {
            }

            // Real class, static class or enum declarations
            private static class MvGeneralActionsTopFrameUnit_Private
            {
                /// <summary>
                /// Visible only inside the private nested class. Until it is assigned, it holds the
                /// default value of its type.
                /// </summary>
                private static TMvGeneralActionsTopFrame TMvGeneralActionsTopFrame;
            }
        }
    }
}
