/*
 * Declares an internal value type that holds a history id as a byte, from 0 to 255.
 */
namespace CopyAllDlgUnit {
    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Auto)]
    internal struct HistoryContext {
        
        public byte FromHistId;
    }
}
