/*
 * Forces the static constructors of its runtime, VCL and program dependencies in the listed order,
 * then calls its own empty Initialization. The list includes ReportGeneratorManagerUnit, whose own
 * list names this unit. The order in which these units finish therefore depends on which one is
 * touched first.
 */
using System;
using System.Runtime.CompilerServices;

namespace PrintoutGeneratorUnit
{
    namespace Units
    {
        public sealed class PrintoutGeneratorUnit
        {
            public static void Initialization ()
            {
            }
            static PrintoutGeneratorUnit ()
            {
                // The runtime won't re-enter a static constructor already in progress on this
                // thread, so this call on the type itself returns at once.
                RuntimeHelpers.RunClassConstructor(typeof(global::PrintoutGeneratorUnit.Units.PrintoutGeneratorUnit).TypeHandle);
                RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
                RuntimeHelpers.RunClassConstructor(typeof(ReportTypesUnit.Units.ReportTypesUnit).TypeHandle);
                RuntimeHelpers.RunClassConstructor(typeof(RenderOptionsUnit.Units.RenderOptionsUnit).TypeHandle);
                RuntimeHelpers.RunClassConstructor(typeof(PrinterDeviceUnit.Units.PrinterDeviceUnit).TypeHandle);
                RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Windows).TypeHandle);
                RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Graphics).TypeHandle);
                // Trace: if ReportGeneratorManagerUnit is touched first, its constructor reaches
                // this one through its list, and this call returns early. This Initialization then
                // runs while TReportGeneratorManager.FManager has not yet been set to null by the
                // manager unit.
                RuntimeHelpers.RunClassConstructor(typeof(ReportGeneratorManagerUnit.Units.ReportGeneratorManagerUnit).TypeHandle);
                RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
                RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Printers).TypeHandle);
                RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.WinSpool).TypeHandle);
                RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Math).TypeHandle);
                RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
                RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Contnrs).TypeHandle);
                // PrintJobDialogUnit's constructor runs its own list here, so its dependencies are
                // ready before this unit's Initialization.
                RuntimeHelpers.RunClassConstructor(typeof(PrintJobDialogUnit.Units.PrintJobDialogUnit).TypeHandle);
                RuntimeHelpers.RunClassConstructor(typeof(ReportGeneratorStrings.Units.ReportGeneratorStrings).TypeHandle);
                RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Types).TypeHandle);
                global::PrintoutGeneratorUnit.Units.PrintoutGeneratorUnit.Initialization();
            }
            protected PrintoutGeneratorUnit ()
            {
            }
        }
    }
}
