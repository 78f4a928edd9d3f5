/*
 * Declares ten byte-valued statement types, stNotSet at 0 through stVatTaxAssist at 9; an unset
 * field reads as stNotSet.
 */
namespace AuditReportDanDocumentUnit {
    [Borland.Delphi.TUnitNameAttribute("AuditReportDanDocumentUnit")]
    public enum TRbStatementType : byte {
        
        stNotSet,
        
        stAnnualRevision,
        
        stAnnualReview,
        
        stAccountingReview,
        
        stBudgetReview,
        
        stAccountingAssist,
        
        stTaxAssist,
        
        stTaxReview,
        
        stExtendedReview,
        
        stVatTaxAssist,
    }
}
