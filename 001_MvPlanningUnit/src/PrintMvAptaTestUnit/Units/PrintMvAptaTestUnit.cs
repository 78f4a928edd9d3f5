/*
 * Has no constants or state. Its only job is to run a fixed list of library and application units'
 * static initialization, in order, the first time InitializeUnit is accessed, then call that empty
 * hook. None of the listed units shown in this document request this unit in return.
 */
namespace PrintMvAptaTestUnit.Units
{
    using System.Runtime.CompilerServices;

    public sealed class PrintMvAptaTestUnit
    {
        /// <summary>
        /// Runs once per application domain. A throw from any listed dependency comes out as
        /// TypeInitializationException, and this type stays unusable afterwards.
        /// </summary>
        static PrintMvAptaTestUnit()
        {
            // Requests are made strictly top to bottom. Any unit already initialized by an earlier
            // request or elsewhere is skipped without rerunning.
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(CyveviaSystemTypes.Units.CyveviaSystemTypes).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(MvNavigationTreeUnit.Units.MvNavigationTreeUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(MvModelUnit.Units.MvModelUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(AptaTestTypesUnit.Units.AptaTestTypesUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(BaseAppStorageUnit.Units.BaseAppStorageUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(AuditPrint.Units.AuditPrint).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
            // Each of these units may itself pull in further units through its own static
            // constructor, so the real first-load order can go deeper than this list shows.
            RuntimeHelpers.RunClassConstructor(typeof(MvAptaTestUnit.Units.MvAptaTestUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(RePaths.Units.RePaths).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(TaExpressionUnit.Units.TaExpressionUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(AmountExpressionUnit.Units.AmountExpressionUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(CyveviaFormattingUnit.Units.CyveviaFormattingUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(DataProviderInterfaceUnit.Units.DataProviderInterfaceUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(TaStatementUnit.Units.TaStatementUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(AuditStorageUnit.Units.AuditStorageUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(ReportTypesUnit.Units.ReportTypesUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(MemoTextSplitUnit.Units.MemoTextSplitUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(AlreVia.Units.AlreVia).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(IxreVo.Units.IxreVo).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(TaQueryManagerUnit.Units.TaQueryManagerUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(AccountIdExpressionUnit.Units.AccountIdExpressionUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(JournalIdExpressionUnit.Units.JournalIdExpressionUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(PrivaRel.Units.PrivaRel).TypeHandle);
            // Called only after every dependency above has returned without an exception.
            InitializeUnit();
        }

        /// <summary>
        /// The first outside call runs the static constructor first, which also calls this. Code
        /// placed here would execute twice on that call.
        /// </summary>
        public static void InitializeUnit()
        {
        }
        
    }
}
