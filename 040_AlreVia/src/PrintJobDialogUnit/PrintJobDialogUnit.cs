/*
 * Runs the static constructors of the runtime, VCL and program units it depends on, in the listed
 * order, and only then calls its own Initialization, which is empty. RunClassConstructor runs each
 * static constructor at most once per application domain, so a unit already initialized elsewhere
 * is passed over.
 */
using System.Runtime.CompilerServices;

namespace PrintJobDialogUnit
{
    namespace Units
    {
        public sealed class PrintJobDialogUnit
        {
            public static void Initialization ()
            {
            }
            static PrintJobDialogUnit ()
            {
                // The runtime won't re-enter a static constructor that is already in progress on
                // this thread, so this call on the type itself returns at once.
                RuntimeHelpers.RunClassConstructor(typeof(global::PrintJobDialogUnit.Units.PrintJobDialogUnit).TypeHandle);
                RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
                RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
                RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Windows).TypeHandle);
                RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Windows).TypeHandle);
                RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Messages).TypeHandle);
                RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
                RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Graphics).TypeHandle);
                RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Controls).TypeHandle);
                RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Forms).TypeHandle);
                RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Dialogs).TypeHandle);
                RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.StdCtrls).TypeHandle);
                RuntimeHelpers.RunClassConstructor(typeof(PrinterDeviceUnit.Units.PrinterDeviceUnit).TypeHandle);
                RuntimeHelpers.RunClassConstructor(typeof(ReportTypesUnit.Units.ReportTypesUnit).TypeHandle);
                RuntimeHelpers.RunClassConstructor(typeof(ReportGeneratorStrings.Units.ReportGeneratorStrings).TypeHandle);
                // Reached only after every call above has returned, so Initialization can rely on
                // those units, except any whose static constructor is still in progress further up
                // this thread's stack.
                global::PrintJobDialogUnit.Units.PrintJobDialogUnit.Initialization();
            }
            protected PrintJobDialogUnit ()
            {
            }
        }
    }
}
