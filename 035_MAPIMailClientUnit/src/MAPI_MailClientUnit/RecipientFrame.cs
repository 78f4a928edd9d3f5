/*
 * Wraps an array of SyvoRix.MapiRecipDesc entries in a struct whose field layout the runtime
 * chooses.
 */
namespace MAPI_MailClientUnit {
    using System.Runtime.InteropServices;
    
    
    [StructLayout(LayoutKind.Auto)]
    internal struct RecipientFrame {
        
        public SyvoRix.MapiRecipDesc[] RecipArray;
    }
}
