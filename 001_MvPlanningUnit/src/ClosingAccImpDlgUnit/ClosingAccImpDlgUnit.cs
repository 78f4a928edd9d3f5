/*
 * Declares four closing-account import kinds and their byte flag set, where each ordinal n becomes
 * bit 1 << n.
 */
namespace ClosingAccImpDlgUnit {
    using System;
    
    [Borland.Delphi.TUnitNameAttribute("ClosingAccImpDlgUnit")]
    public enum TClosingAccImport : byte {
        
        climpNONE,
        
        climpBKS,
        
        climp00A,
        
        climpBUREAU,
    }
    
    [System.Serializable]
    [Borland.Delphi.TUnitNameAttribute("ClosingAccImpDlgUnit")]
    [Borland.Delphi.TSetElementTypeAttribute(typeof(TClosingAccImport))]
    [Flags()]
    public enum TClosingAccImportSet : byte {
        
        /// <summary>
        /// climpNONE is bit 1 here, so a set holding climpNONE differs from the empty set, which is
        /// 0.
        /// </summary>
        climpNONE = 1,
        
        climpBKS = 2,
        
        climp00A = 4,
        
        climpBUREAU = 8,
    }
}
