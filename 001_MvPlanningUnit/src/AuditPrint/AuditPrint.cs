namespace AuditPrint {
    using System;
    using SelvoLia;
    
    /// <summary>
    /// Carries the row frame a nested print routine works on.
    /// </summary>
    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Auto)]
    internal struct RowFrameContext {
        
        public TCyveviaRowFrame RowFrame;
    }
    
    /// <summary>
    /// Print settings; InitFonts sets up the fonts named by TAuditFontAlias.
    /// </summary>
    [Borland.Delphi.TUnitNameAttribute("AuditPrint")]
    public partial interface IAuditPrintSettings {
        
        void InitFonts();
    }
    
    /// <summary>
    /// Font roles used when printing, so each part of a page picks its own font.
    /// </summary>
    [Borland.Delphi.TUnitNameAttribute("AuditPrint")]
    public enum TAuditFontAlias : byte {
        
        faNormal,
        
        faLargeHeadline,
        
        faHeadline,
        
        faSubHeadline,
        
        faHelpText,
        
        faCompanyName,
        
        faHeaderSmall,
        
        faHeaderSmallNoneStatic,
        
        faNormalBold,
        
        faFooter,
    }
    
    /// <summary>
    /// Single print options; TAuditPrintOptions is the matching set.
    /// </summary>
    [Borland.Delphi.TUnitNameAttribute("AuditPrint")]
    public enum TAuditPrintOption : byte {
        
        apoPrintHelpAtTop,
        
        apoPrintHeader,
        
        apoPrintFooter,
        
        apoPrintAttachmentList,
        
        apoPrintEmptyAttachmentList,
        
        apoPrintEmptyHeadlines,
        
        apoPrintApprovedAndSignature,
    }
    
    /// <summary>
    /// Set form of TAuditPrintOption: each value is 1 shifted by the element's ordinal, so
    /// apoPrintFooter (ordinal 2) is 4.
    /// </summary>
    [System.Serializable]
    [Borland.Delphi.TUnitNameAttribute("AuditPrint")]
    [Borland.Delphi.TSetElementTypeAttribute(typeof(TAuditPrintOption))]
    [Flags()]
    public enum TAuditPrintOptions : byte {
        
        apoPrintHelpAtTop = 1,
        
        apoPrintHeader = 2,
        
        apoPrintFooter = 4,
        
        apoPrintAttachmentList = 8,
        
        apoPrintEmptyAttachmentList = 16,
        
        apoPrintEmptyHeadlines = 32,
        
        apoPrintApprovedAndSignature = 64,
    }
    
    /// <summary>
    /// Page orientation for a printout.
    /// </summary>
    [Borland.Delphi.TUnitNameAttribute("AuditPrint")]
    public enum TPageLayout : byte {
        
        plPortrait,
        
        plLandscape,
    }
}
