/*
 * Runs the static constructors of the listed report, storage, model and text-splitting unit
 * classes in order, then calls an empty InitializeUnit. Each constructor runs at most once, so
 * units already initialized elsewhere are skipped.
 */
namespace PrintDocumentationGuideUnit.Units
{
    using System.Runtime.CompilerServices;

    public sealed class PrintDocumentationGuideUnit
    {
        static PrintDocumentationGuideUnit()
        {
            // Asking for its own constructor while it runs returns immediately, without recursion.
            RuntimeHelpers.RunClassConstructor(typeof(PrintDocumentationGuideUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(CyveviaSystemTypes.Units.CyveviaSystemTypes).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(AlreVia.Units.AlreVia).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(ReportTypesUnit.Units.ReportTypesUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(DataProviderInterfaceUnit.Units.DataProviderInterfaceUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(MvNavigationTreeUnit.Units.MvNavigationTreeUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(BaseAppStorageUnit.Units.BaseAppStorageUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(AuditPrint.Units.AuditPrint).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(MvDocumentationGuideUnit.Units.MvDocumentationGuideUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(MvModelUnit.Units.MvModelUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(AuditStorageUnit.Units.AuditStorageUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(SelvoLia.Units.SelvoLia).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(MemoTextSplitUnit.Units.MemoTextSplitUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(FrameTypesUnit.Units.FrameTypesUnit).TypeHandle);
            // Called only after every dependency above has returned normally.
            InitializeUnit();
        }

        /// <summary>
        /// Calling this from outside triggers the static constructor first, which also calls it, so
        /// any body added would run twice.
        /// </summary>
        public static void InitializeUnit()
        {
        }
    }
}
