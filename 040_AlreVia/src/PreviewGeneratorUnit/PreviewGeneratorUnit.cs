/*
 * Forces the static constructors of its dependencies to run in the listed order, then calls its
 * own Initialization, which does nothing. PreviewGeneratorUnit and ReportGeneratorManagerUnit each
 * name the other in these lists, so whichever is touched first finishes its Initialization last.
 */
using System.Runtime.CompilerServices;

namespace PreviewGeneratorUnit
{
    namespace Units
    {
        public sealed class PreviewGeneratorUnit
        {
            public static void Initialization ()
            {
            }
            static PreviewGeneratorUnit ()
            {
                // The runtime won't re-enter a static constructor already running on this thread,
                // so this call on the type itself returns immediately.
                RuntimeHelpers.RunClassConstructor(typeof(global::PreviewGeneratorUnit.Units.PreviewGeneratorUnit).TypeHandle);
                RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
                RuntimeHelpers.RunClassConstructor(typeof(ReportTypesUnit.Units.ReportTypesUnit).TypeHandle);
                RuntimeHelpers.RunClassConstructor(typeof(ReportPreviewPanelUnit.Units.ReportPreviewPanelUnit).TypeHandle);
                RuntimeHelpers.RunClassConstructor(typeof(RenderOptionsUnit.Units.RenderOptionsUnit).TypeHandle);
                RuntimeHelpers.RunClassConstructor(typeof(PrintoutGeneratorUnit.Units.PrintoutGeneratorUnit).TypeHandle);
                RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Windows).TypeHandle);
                RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Graphics).TypeHandle);
                RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
                RuntimeHelpers.RunClassConstructor(typeof(ReportPreviewFormUnit.Units.ReportPreviewFormUnit).TypeHandle);
                // If ReportGeneratorManagerUnit is initialized first, its constructor reaches this
                // one through its own list. This call then returns without waiting, so this unit's
                // Initialization runs before the manager unit's does.
                RuntimeHelpers.RunClassConstructor(typeof(ReportGeneratorManagerUnit.Units.ReportGeneratorManagerUnit).TypeHandle);
                RuntimeHelpers.RunClassConstructor(typeof(PrinterDeviceUnit.Units.PrinterDeviceUnit).TypeHandle);
                global::PreviewGeneratorUnit.Units.PreviewGeneratorUnit.Initialization();
            }
            protected PreviewGeneratorUnit ()
            {
            }
        }
    }
}
