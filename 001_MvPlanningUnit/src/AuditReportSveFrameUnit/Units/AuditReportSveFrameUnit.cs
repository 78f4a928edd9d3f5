/*
 * Forces a list of library and application units to run their static initialization, in a fixed
 * order, the first time this unit is touched, then calls its own empty InitializeUnit hook. It
 * holds no data. Its list includes AuditReportSveDocumentUnit, whose static constructor also
 * requests this unit, so the two form an initialization cycle. The runtime resolves that cycle by
 * letting whichever type started first proceed, with the other only partly initialized.
 */
namespace AuditReportSveFrameUnit.Units
{
    using System.Runtime.CompilerServices;

    public sealed class AuditReportSveFrameUnit
    {
        /// <summary>
        /// Runs once, before the first call to InitializeUnit. A dependency that fails makes this
        /// type throw TypeInitializationException on every later access.
        /// </summary>
        static AuditReportSveFrameUnit()
        {
            // The Borland runtime unit is requested first here, as in every unit shown in this
            // document. Already-initialized units are skipped by RunClassConstructor.
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Windows).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Messages).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Variants).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Graphics).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Controls).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Forms).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Dialogs).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.ExtCtrls).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(TopPanelFrameUnit.Units.TopPanelFrameUnit).TypeHandle);
            // AuditReportSveDocumentUnit's static constructor requests this unit in turn. If this
            // unit was entered first, that nested request returns immediately and the document
            // unit finishes while this one is still mid-way through the list.
            RuntimeHelpers.RunClassConstructor(typeof(AuditReportSveDocumentUnit.Units.AuditReportSveDocumentUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(MvViewUnit.Units.MvViewUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(MvModelViewControlsUnit.Units.MvModelViewControlsUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Buttons).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Grids).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(MvEndlessControlUnit.Units.MvEndlessControlUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.StdCtrls).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(MvModelUnit.Units.MvModelUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(AuditMvViewUnit.Units.AuditMvViewUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(BaseAppStorageUnit.Units.BaseAppStorageUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(AuditFormMdUnit.Units.AuditFormMdUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(CYVEVIAMessagesUnit.Units.CYVEVIAMessagesUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(CYVEVIADateUnit.Units.CYVEVIADateUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(ColorStyleUnit.Units.ColorStyleUnit).TypeHandle);
            // GetStaffForSigningFormUnit has no link back to this unit in its own list, so it
            // fully completes here unless it was already initialized.
            RuntimeHelpers.RunClassConstructor(typeof(GetStaffForSigningFormUnit.Units.GetStaffForSigningFormUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(AuditAppUnit.Units.AuditAppUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(CompDataUnit.Units.CompDataUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(AuditStorageUnit.Units.AuditStorageUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(AuditStrings.Units.AuditStrings).TypeHandle);
            // QualifiedOpininionHandlerUnit requests AuditReportSveDocumentUnit, which requests
            // this unit. That is a three-step cycle back to here, handled by the same same-thread
            // rule as the direct one above.
            RuntimeHelpers.RunClassConstructor(typeof(QualifiedOpininionHandlerUnit.Units.QualifiedOpininionHandlerUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(CountrySpecificBaseUnit.Units.CountrySpecificBaseUnit).TypeHandle);
            // Reached only after every RunClassConstructor call above has returned without
            // throwing.
            InitializeUnit();
        }

        /// <summary>
        /// Empty hook. The first outside call runs the static constructor first, and that
        /// constructor also calls this method, so any added body runs twice on that call.
        /// </summary>
        public static void InitializeUnit()
        {
        }
        
    }
}
