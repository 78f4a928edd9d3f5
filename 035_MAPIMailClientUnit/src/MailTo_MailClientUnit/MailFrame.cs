/*
 * Wraps one MailManagerUnit.TMail in a struct whose field layout the runtime chooses.
 */
namespace MailTo_MailClientUnit {
    using System.Runtime.InteropServices;
    
    
    [StructLayout(LayoutKind.Auto)]
    internal struct MailFrame {
        
        public MailManagerUnit.TMail Mail;
    }
}
