/*
 * Initializes the unit that ties the mail clients together. Its static constructor runs the
 * runtime, VCL and mail manager initializers, then those of the mailto, MAPI and SMTP client units
 * in that order, and finally calls the empty InitializeUnit.
 */
namespace MailComponentUnit.Units {
    using System.Runtime.CompilerServices;
    
    
    public sealed class MailComponentUnit {
        
        static MailComponentUnit() {
            // initialization of the unit/assembly
            RuntimeHelpers.RunClassConstructor(typeof(MailComponentUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(MailManagerUnit.Units.MailManagerUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Variants).TypeHandle);
            // Each client unit runs its own chain of dependent initializers here, so all three are
            // ready by the time this constructor finishes.
            RuntimeHelpers.RunClassConstructor(typeof(MailTo_MailClientUnit.Units.MailTo_MailClientUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(MAPI_MailClientUnit.Units.MAPI_MailClientUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(SMTP_MailClientUnit.Units.SMTP_MailClientUnit).TypeHandle);
            InitializeUnit();
        }
        
        public static void InitializeUnit() {
        }
    }
}
