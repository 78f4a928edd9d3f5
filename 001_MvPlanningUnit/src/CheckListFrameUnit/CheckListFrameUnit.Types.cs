/*
 * Declares three check-list columns and their byte flag set, where ordinal n maps to bit 1 << n.
 */
namespace CheckListFrameUnit {
    using System;
    
    [Borland.Delphi.TUnitNameAttribute("CheckListFrameUnit")]
    public enum TCeckListColumn : byte {
        
        clcYes,
        
        clcNo,
        
        clcNa,
    }
    
    [System.Serializable]
    [Borland.Delphi.TUnitNameAttribute("CheckListFrameUnit")]
    [Borland.Delphi.TSetElementTypeAttribute(typeof(TCeckListColumn))]
    [Flags()]
    public enum TCeckListColumnSet : byte {
        
        /// <summary>
        /// For example, clcYes together with clcNa is 1 | 4 = 5.
        /// </summary>
        clcYes = 1,
        
        clcNo = 2,
        
        clcNa = 4,
    }
}
