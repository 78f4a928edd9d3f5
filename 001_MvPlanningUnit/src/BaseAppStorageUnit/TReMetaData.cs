/*
 * Declares fifteen byte metadata keys numbered 0 to 14, plus three aliases that reuse existing
 * values and add no new ones.
 */
namespace BaseAppStorageUnit {
    [Borland.Delphi.TUnitNameAttribute("BaseAppStorageUnit")]
    public enum TReMetaData : byte {
        
        mdChartOfAccounts,
        
        mdLetterToBoardIndex,
        
        mdChartOfAccounts_Company,
        
        mdChartOfAccounts_Filter,
        
        mdLastOwnReportOptions,
        
        mdUseTellanexDocPossibleOnInFinancialYear,
        
        mdRemTemplateOptions,
        
        mdUsedLawType,
        
        mdConversionHistory,
        
        mdAccountsManagerDescription,
        
        mdAccountsManagerTemplateName,
        
        mdAuditStepTemplateFileName,
        
        mdAuditStepTemplateName,
        
        mdWWSystemFile,
        mdNewInInternalWp,
        /// <summary>
        /// This alias shares value 5, so both names read and write the same key.
        /// </summary>
        mdUseAptaDocPossibleOnInFinancialYear = mdUseTellanexDocPossibleOnInFinancialYear, // the country classes' name
        /// <summary>
        /// A loop up to mdLastMetaData ends at mdNewInInternalWp, 14; a key added after it falls
        /// outside such a loop unless this alias moves with it.
        /// </summary>
        mdLastMetaData = mdNewInInternalWp, // a caller's name of the last value (the loop's end)
        RemFileOptions = mdRemTemplateOptions, // the shell's (073) name
    }
}
