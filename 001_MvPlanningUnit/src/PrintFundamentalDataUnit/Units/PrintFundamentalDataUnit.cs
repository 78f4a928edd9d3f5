/*
 * Runs, on first use, the static constructors of a list of report, storage, formatting and model
 * unit classes in the listed order, then calls its empty InitializeUnit. Each RunClassConstructor
 * call does nothing for a type whose static constructor has already completed. The listed order
 * only decides which units start first when none have been touched yet.
 */
namespace PrintFundamentalDataUnit.Units
{
    using System.Runtime.CompilerServices;

    public sealed class PrintFundamentalDataUnit
    {
        static PrintFundamentalDataUnit()
        {
            // The request for this type's own constructor returns immediately, since it is already
            // running on this thread.
            RuntimeHelpers.RunClassConstructor(typeof(PrintFundamentalDataUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(CyveviaSystemTypes.Units.CyveviaSystemTypes).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(AlreVia.Units.AlreVia).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(ReportTypesUnit.Units.ReportTypesUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(DataProviderInterfaceUnit.Units.DataProviderInterfaceUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(MvNavigationTreeUnit.Units.MvNavigationTreeUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(BaseAppStorageUnit.Units.BaseAppStorageUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(AuditPrint.Units.AuditPrint).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(MvUtilsUnit.Units.MvUtilsUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(MvFundamentalDataUnit.Units.MvFundamentalDataUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(CompDataUnit.Units.CompDataUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(MvModelUnit.Units.MvModelUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(RePaths.Units.RePaths).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(AuditStorageUnit.Units.AuditStorageUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(FormatListUnit.Units.FormatListUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(CyveviaFormattingUnit.Units.CyveviaFormattingUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(SelvoLia.Units.SelvoLia).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(MemoTextSplitUnit.Units.MemoTextSplitUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(FrameTypesUnit.Units.FrameTypesUnit).TypeHandle);
            // AuditConstUnit is requested last here. If another unit has already initialized it,
            // this call does nothing.
            RuntimeHelpers.RunClassConstructor(typeof(AuditConstUnit.Units.AuditConstUnit).TypeHandle);
            // An exception from any constructor above skips this call and leaves this type
            // uninitialized.
            InitializeUnit();
        }

        /// <summary>
        /// An outside first call triggers the static constructor, which calls this too, so anything
        /// added runs twice then.
        /// </summary>
        public static void InitializeUnit()
        {
        }
    }
}
