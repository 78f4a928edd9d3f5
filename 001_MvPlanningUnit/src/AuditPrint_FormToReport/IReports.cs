/*
 * Declares the report printing contract. It prints either a form item or a word-processor model,
 * each with a behaviour and a number of printouts. It also prints a form item's part into an
 * existing report and fetches print settings for a printout type.
 */
namespace AuditPrint_FormToReport {
    using System;
    using MvNavigationTreeUnit;
    using BaseAppStorageUnit;
    using WordProcessorModelUnit;
    using CyveviaSystemTypes;
    using AuditPrint;
    
    [Borland.Delphi.TUnitNameAttribute("AuditPrint_FormToReport")]
    public interface IReports {
        
        void Print(TMvFormItemMd MvFormItemMd, TReportBehaviour ReportBehaviour, int NoOfPrintOuts);
        
        void Print(TBaseAppStorageUnit AppStorageUnit, TWordProcessorModel WpModel, TReportBehaviour ReportBehaviour, int NoOfPrintOuts);
        
        void PrintNoPageBreakReportPart(TMvFormItemMd MvFormItemMd, TAuditMvPrintout Report);
        
        /// <summary>
        /// Takes a System.Type, not an instance, so callers pass the printout class's typeof.
        /// </summary>
        IAuditPrintSettings GetSettings(Type AnyAuditPrintout);
    }
}
