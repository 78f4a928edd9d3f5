/*
 * Declares an internal value type whose one field holds a TStream reference.
 */
namespace AuditWpUtilsUnit {
    using Borland.Vcl;
    using Borland.Delphi.System;
    using Borland.VclRtl;
    
    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Auto)]
    internal struct StreamContext {
        
        public TStream Stream;
    }
}
