/*
 * Declares printing types: an internal struct holding a row frame, a settings interface whose one
 * member sets up fonts, the font aliases, the print options as both an enum and a bit set, and
 * page orientation. Every font alias is one of ten values, 0 to 9, and each further name is a
 * second name for one of them. TAuditPrintOptions turns each TAuditPrintOption ordinal n into bit
 * 1 << n. It also adds bits from 0x100 upward.
 */
namespace AuditPrint {
    using System;
    using SelvoLia;
    
    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Auto)]
    internal struct RowFrameContext {
        
        public TCyveviaRowFrame RowFrame;
    }
    
    [Borland.Delphi.TUnitNameAttribute("AuditPrint")]
    public partial interface IAuditPrintSettings {
        
        /// <summary>
        /// Takes no input and returns nothing, so its effect can only show in the implementing
        /// object or in state it shares.
        /// </summary>
        void InitFonts();
    }
    
    [Borland.Delphi.TUnitNameAttribute("AuditPrint")]
    public enum TAuditFontAlias : byte {
        
        /// <summary>
        /// faNormal to faFooter are 0 to 9 in declaration order; a stored number maps back by this
        /// order, so inserting a member shifts every later value.
        /// </summary>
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
        // The names of the callers' other versions, by the font each means (InitFonts: afnNormal 10, afnHeading1 16 bold,
        // afnHeading2/3 12 bold, afnSmall 10 italic, afnBig 13 bold, afnUltraSmall 9, afnTableHead 9 bold, afnEmphasize 10 bold, afnReallySmall 9)
        afnNormal = faNormal, afnHeading1 = faLargeHeadline, afnHeading2 = faHeadline, afnHeading3 = faSubHeadline, afnSmall = faHelpText,
        afnBig = faCompanyName, afnUltraSmall = faHeaderSmall, afnTableHead = faHeaderSmallNoneStatic, afnEmphasize = faNormalBold, afnReallySmall = faFooter,
        /// <summary>
        /// Each alias copies its target's value exactly. Enum.ToString on such a value may
        /// therefore return any of its names, and a switch may list only one name per value, or it
        /// will not compile.
        /// </summary>
        Normal = faNormal, afNormal = faNormal, aufNormal = faNormal, af_normal = faNormal, apafNormal = faNormal, fanDefault = faNormal, FontDefault = faNormal,
        afDefault = faNormal, DefaultFontAlias = faNormal, NormalTextFontAlias = faNormal, AuditFontAliasRegular = faNormal, TT11 = faNormal,
        afArial010 = faNormal, Formula = faNormal, fntCour = faNormal, afaSmall = faNormal, Small = faNormal,
        /// <summary>
        /// All names on this line and the next two equal faNormalBold, which is 8.
        /// </summary>
        afBold = faNormalBold, aufBold = faNormalBold, af_bold = faNormalBold, afBold2 = faNormalBold, BoldTextFontAlias = faNormalBold,
        AuditFontAliasBoldForPrint = faNormalBold, fanDefaultBold = faNormalBold, BoldDataInput = faNormalBold, fntBoldish = faNormalBold,
        fntCourMedium = faNormalBold, apafEmph = faNormalBold, afaHighStressSmall = faNormalBold, faBoldHeadline2 = faNormalBold,
        afTitle = faLargeHeadline, afHeadline = faLargeHeadline, fntCourBold = faLargeHeadline,
        faHeadline2 = faHeadline, afHeader = faHeadline, FontHeader = faHeadline, afaHeader1Grayscale = faHeadline,
        afSubHeading = faSubHeadline, afSubHeadline = faSubHeadline, SubHeader1FontAlias = faSubHeadline, faSubHeader = faSubHeadline,
        faBoldHeadline = faSubHeadline, faHeading = faSubHeadline, afHeading = faSubHeadline, faHeader = faSubHeadline,
        /// <summary>
        /// faHeader1 and faHeader2 go to the two small-header values, 6 and 7, while faHeader and
        /// faHeading above map to faSubHeadline, 3.
        /// </summary>
        BoldLarge = faCompanyName, faHeader1 = faHeaderSmall, FontHeaderSmall = faHeaderSmall, faHeader2 = faHeaderSmallNoneStatic,
    }
    
    [Borland.Delphi.TUnitNameAttribute("AuditPrint")]
    public enum TAuditPrintOption : byte {
        
        /// <summary>
        /// The ordinals run from 0 to 6 and give the bit positions of the matching
        /// TAuditPrintOptions members.
        /// </summary>
        apoPrintHelpAtTop,
        
        apoPrintHeader,
        
        apoPrintFooter,
        
        apoPrintAttachmentList,
        
        apoPrintEmptyAttachmentList,
        
        apoPrintEmptyHeadlines,
        
        apoPrintApprovedAndSignature,
    }
    
    [System.Serializable]
    [Borland.Delphi.TUnitNameAttribute("AuditPrint")]
    [Borland.Delphi.TSetElementTypeAttribute(typeof(TAuditPrintOption))]
    [Flags()]
    public enum TAuditPrintOptions : ushort {
        
        /// <summary>
        /// Each member is 1 shifted by its element's ordinal: apoPrintHeader has ordinal 1 and so
        /// is 2, and header plus footer gives 2 | 4 = 6.
        /// </summary>
        apoPrintHelpAtTop = 1,
        
        apoPrintHeader = 2,
        
        apoPrintFooter = 4,
        
        apoPrintAttachmentList = 8,
        
        apoPrintEmptyAttachmentList = 16,
        
        apoPrintEmptyHeadlines = 32,
        
        apoPrintApprovedAndSignature = 64,
        /// <summary>
        /// The ushort base is needed because 0x4000 exceeds a byte's 255; no TAuditPrintOption
        /// ordinal reaches these bits, since that enum stops at 6.
        /// </summary>
        apoCurrentYear = 0x100, apoLastYear = 0x200, apoEmptyNote = 0x400, apoManualCompanyType = 0x800, apoPrintHistory = 0x1000, apoOriginalNote = 0x2000, apoPutTextCommentsInReport = 0x4000, // the shell's (073) report options, bits of their own
    }
    
    [Borland.Delphi.TUnitNameAttribute("AuditPrint")]
    public enum TPageLayout : byte {
        
        /// <summary>
        /// plPortrait is 0, the value of an unset layout field.
        /// </summary>
        plPortrait,
        
        plLandscape,
    }
}
