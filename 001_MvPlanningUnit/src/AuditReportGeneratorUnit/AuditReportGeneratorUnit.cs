/*
 * Declares the report generator's three risk kinds, its three statuses and a byte flag set of
 * those statuses, where each status ordinal n becomes bit 1 << n.
 */
namespace AuditReportGeneratorUnit {
    using System;
    
    [Borland.Delphi.TUnitNameAttribute("AuditReportGeneratorUnit")]
    public enum TReportGeneratorRiskKind : byte {
        
        rgrkNormal,
        
        rgrkSpecial,
        
        rgrkControl,
        
        /// <summary>
        /// rgrkInherent equals 0, so at run time it cannot be told apart from rgrkNormal.
        /// </summary>
        rgrkInherent = rgrkNormal, // the Norwegian report generator's name for the (non-special) inherent risk
    }
    
    [Borland.Delphi.TUnitNameAttribute("AuditReportGeneratorUnit")]
    public enum TReportGeneratorStatus : byte {
        
        rgsToPM,
        
        rgsLetterToBoard,
        
        rgsToModified,
    }
    
    [System.Serializable]
    [Borland.Delphi.TUnitNameAttribute("AuditReportGeneratorUnit")]
    [Borland.Delphi.TSetElementTypeAttribute(typeof(TReportGeneratorStatus))]
    [Flags()]
    public enum TReportGeneratorStatuses : byte {
        
        /// <summary>
        /// For example, rgsToPM together with rgsToModified is 1 | 4 = 5.
        /// </summary>
        rgsToPM = 1,
        
        rgsLetterToBoard = 2,
        
        rgsToModified = 4,
        /// <summary>
        /// rgsNone, which is 0, is the empty set and also what an unset field holds.
        /// </summary>
        rgsNone = 0,
    }
}
