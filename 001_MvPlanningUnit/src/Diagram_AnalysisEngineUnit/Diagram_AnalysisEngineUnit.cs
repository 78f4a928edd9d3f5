/*
 * Declares three internal value types that carry an account list, two of them also an object list
 * named Result, and a three-value trend enum.
 */
namespace Diagram_AnalysisEngineUnit {
    using Borland.Vcl;
    using AccountsManagerInterfaceUnit;
    
    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Auto)]
    internal struct FirstResultContext {
        
        public TObjectList Result;
        
        public IAccountList AccountList;
    }
    
    /// <summary>
    /// Same fields as FirstResultContext, yet a separate type, so values do not convert between the
    /// two.
    /// </summary>
    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Auto)]
    internal struct SecondResultContext {
        
        public TObjectList Result;
        
        public IAccountList AccountList;
    }
    
    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Auto)]
    internal struct AccountListContext {
        
        public IAccountList AccountList;
    }
    
    [Borland.Delphi.TUnitNameAttribute("Diagram_AnalysisEngineUnit")]
    public enum TTrend : byte {
        
        /// <summary>
        /// ttNo is 0, the value of an unset trend field; tt1 and tt2 follow as 1 and 2.
        /// </summary>
        ttNo,
        
        tt1,
        
        tt2,
    }
}
