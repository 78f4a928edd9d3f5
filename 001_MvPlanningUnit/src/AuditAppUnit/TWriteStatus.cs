/*
 * Declares four byte-sized write statuses numbered 0 to 3 in order; wsNone, being 0, is what an
 * unset field holds.
 */
namespace AuditAppUnit {
    [Borland.Delphi.TUnitNameAttribute("AuditAppUnit")]
    public enum TWriteStatus : byte {
        
        wsNone,
        
        wsAutoStore,
        
        wsTemplateREM,
        
        wsNormalWKA,
    }
}
