/*
 * Initializes the SMTP settings form unit. Its static constructor forces the runtime and the VCL
 * windowing, graphics, control, form, dialog and standard-control units to initialize, then the
 * SMTP client unit and the property frame unit, and finally calls the empty InitializeUnit.
 */
namespace SmtpPropertyFormUnit.Units {
    using System.Runtime.CompilerServices;
    
    
    public sealed class SmtpPropertyFormUnit {
        
        static SmtpPropertyFormUnit() {
            // initialization of the unit/assembly
            RuntimeHelpers.RunClassConstructor(typeof(SmtpPropertyFormUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Windows).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Messages).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Variants).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Graphics).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Controls).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Forms).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Dialogs).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.StdCtrls).TypeHandle);
            // If this unit is touched first, the SMTP client unit's initializer runs here and asks
            // for this unit back. That nested request returns without waiting, so the client unit
            // completes while this unit is only partly set up.
            RuntimeHelpers.RunClassConstructor(typeof(SMTP_MailClientUnit.Units.SMTP_MailClientUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(SmtpPropertyFrameUnit.Units.SmtpPropertyFrameUnit).TypeHandle);
            InitializeUnit();
        }
        
        public static void InitializeUnit() {
        }
        
        private static class UnitTypes {
            
            private static TSmtpSettingsForm TSmtpSettingsForm;
        }
    }
}
