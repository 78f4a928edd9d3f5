/*
 * Declares an internal value type that carries a single TPoint in its Pt field.
 */
namespace AuditDelphiContentViewFrameUnit {
    using Borland.Vcl;
    
    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Auto)]
    internal struct PointContext {
        
        public TPoint Pt;
    }
}
