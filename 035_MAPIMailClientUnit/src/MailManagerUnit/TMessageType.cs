/*
 * Names text, HTML and RTF message types as byte values 0, 1 and 2.
 */
namespace MailManagerUnit {
    [Borland.Delphi.TUnitNameAttribute("MailManagerUnit")]
    public enum TMessageType : byte {
        
        mtText,
        
        mtHtml,
        
        mtRtf,
    }
}
