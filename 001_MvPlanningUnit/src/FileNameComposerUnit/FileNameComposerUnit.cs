/*
 * Declares eight file name formats numbered 0 to 7, and their byte flag set with one bit per
 * format.
 */
namespace FileNameComposerUnit {
    using System;
    
    [Borland.Delphi.TUnitNameAttribute("FileNameComposerUnit")]
    public enum TFileNameFormat : byte {
        
        fnfName_Year,
        
        fnfCustNo_Year,
        
        fnfName_CustNo_Year,
        
        fnfCustNo_FinancialYear,
        
        fnfName_FinancialYear,
        
        fnfSSN_FinancialYear,
        
        fnfCustNo_Name_FinancialYear,
        
        fnfSSN_Name_FinancialYear,
        /// <summary>
        /// fnfNum_Name shares value 7, so a loop ending there covers all eight formats.
        /// </summary>
        fnfNum_Name = fnfSSN_Name_FinancialYear, // a caller's name of the last format (the end of its loop over all)
    }
    
    [System.Serializable]
    [Borland.Delphi.TUnitNameAttribute("FileNameComposerUnit")]
    [Borland.Delphi.TSetElementTypeAttribute(typeof(TFileNameFormat))]
    [Flags()]
    public enum TFileNameFormats : byte {
        
        fnfName_Year = 1,
        
        fnfCustNo_Year = 2,
        
        fnfName_CustNo_Year = 4,
        
        fnfCustNo_FinancialYear = 8,
        
        fnfName_FinancialYear = 16,
        
        fnfSSN_FinancialYear = 32,
        
        fnfCustNo_Name_FinancialYear = 64,
        
        /// <summary>
        /// 128 is the top bit of a byte, so the eight formats fill the set exactly; for example,
        /// fnfName_Year with fnfSSN_FinancialYear is 1 | 32 = 33.
        /// </summary>
        fnfSSN_Name_FinancialYear = 128,
    }
}
