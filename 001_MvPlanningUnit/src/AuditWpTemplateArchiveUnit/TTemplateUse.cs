/*
 * Declares two byte template uses, reports at 0 and editing at 1, each with one alias that shares
 * its value.
 */
namespace AuditWpTemplateArchiveUnit {
    [Borland.Delphi.TUnitNameAttribute("AuditWpTemplateArchiveUnit")]
    public enum TTemplateUse : byte {
        
        tuUseForReports,
        
        tuUseForEditTheTemplate,
        OpenWpTemplates = tuUseForReports, EditDgdTemplates = tuUseForEditTheTemplate, // the shell's (073) names
    }
}
