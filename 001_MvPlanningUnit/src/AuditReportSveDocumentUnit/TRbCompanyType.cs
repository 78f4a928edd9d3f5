/*
 * Declares thirteen byte company types numbered 0 to 12 in order; ctNotSet, at 0, is the value of
 * any unset field.
 */
namespace AuditReportSveDocumentUnit {
    [Borland.Delphi.TUnitNameAttribute("AuditReportSveDocumentUnit")]
    public enum TRbCompanyType : byte {
        
        ctNotSet,
        
        ctAB,
        
        ctEK,
        
        ctHB,
        
        ctKB,
        
        ctST_ar,
        
        ctST_bokslut,
        
        ctST_samm,
        
        ctRT_fors,
        
        ctRT_sam,
        
        ctRT_stift,
        
        ctBost,
        
        ctIdee,
    }
}
