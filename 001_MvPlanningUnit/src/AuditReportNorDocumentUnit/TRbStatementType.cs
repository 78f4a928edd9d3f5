/*
 * Declares two byte statement types; stNotSet, 0, is what an unset field holds.
 */
namespace AuditReportNorDocumentUnit {
    [Borland.Delphi.TUnitNameAttribute("AuditReportNorDocumentUnit")]
    public enum TRbStatementType : byte {
        
        stNotSet,
        
        stAksjeselskab,
    }
}
