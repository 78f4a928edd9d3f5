/*
 * Declares an internal value type that holds one windowed control, and a byte enum of three
 * account kinds: ResKonto is 0, BalKonto is 1 and NotAKonto is 2.
 */
namespace AuditBasicUnit {
    using Borland.Vcl;
    using Borland.Delphi.System;
    
    /// <summary>
    /// Auto layout lets the runtime choose the field order, so this struct cannot be marshaled to
    /// native code.
    /// </summary>
    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Auto)]
    internal struct ControlContext {
        
        public TWinControl Control;
    }
    
    [Borland.Delphi.TUnitNameAttribute("AuditBasicUnit")]
    public enum TKontoType : byte {
        
        ResKonto,
        
        BalKonto,
        
        NotAKonto,
    }
}
