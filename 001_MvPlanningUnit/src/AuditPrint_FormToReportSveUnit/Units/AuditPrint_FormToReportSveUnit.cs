/*
 * A unit class whose static constructor calls an empty Initialization hook, so the first touch of
 * the class does no work.
 */
namespace AuditPrint_FormToReportSveUnit.Units
{
    using Borland.Delphi;
    using Borland.Delphi.Units;
    using Borland.Vcl;
    using Borland.Vcl.Units;
    using AlreVia.Units;
    using MvModelUnit.Units;
    using BaseAppStorageUnit.Units;
    using CyveviaSystemTypes.Units;
    using MvNavigationTreeUnit.Units;
    using ReportTypesUnit.Units;
    using DataProviderInterfaceUnit.Units;
    using AuditPrint.Units;
    using AuditFormMdUnit.Units;
    using AuditPrint_FormToReport.Units;
    
    
    public sealed class AuditPrint_FormToReportSveUnit
    {
        static AuditPrint_FormToReportSveUnit()
        {
            Initialization();
        }
        
        /// <summary>
        /// Calling this directly first triggers the static constructor, so it runs twice; the empty
        /// body makes that harmless.
        /// </summary>
        public static void Initialization()
        {
        }
    }
}
