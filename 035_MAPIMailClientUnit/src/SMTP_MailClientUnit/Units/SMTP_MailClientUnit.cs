/*
 * Initializes the SMTP client unit. Its static constructor forces the class constructors of the
 * runtime, mail manager, XML, CYVEVIACryptUnit, VCL, form and string units, and the Id-prefixed
 * message, SMTP, attachment and connection units, to run in the listed order. It then calls the
 * empty InitializeUnit. Initializers that have already run are skipped. Two of the form units ask
 * for this unit in turn, so their order relative to this unit depends on which unit is touched
 * first.
 */
namespace SMTP_MailClientUnit.Units {
    using System.Runtime.CompilerServices;
    
    
    public sealed class SMTP_MailClientUnit {
        
        static SMTP_MailClientUnit() {
            // initialization of the unit/assembly
            RuntimeHelpers.RunClassConstructor(typeof(SMTP_MailClientUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(MailManagerUnit.Units.MailManagerUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.XmlDoc).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.XmlIntf).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(CYVEVIACryptUnit.Units.CYVEVIACryptUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Variants).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Dialogs).TypeHandle);
            // SmtpPropertyFormUnit, and the frame unit it pulls in, request this unit again. On
            // this thread that request returns at once because this initializer is still running,
            // so both finish before this constructor reaches InitializeUnit.
            RuntimeHelpers.RunClassConstructor(typeof(SmtpPropertyFormUnit.Units.SmtpPropertyFormUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(EMailClientFormUnit.Units.EMailClientFormUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(IdMessage.Units.IdMessage).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(IdSMTP.Units.IdSMTP).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(IdAttachmentFile.Units.IdAttachmentFile).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(MailManagerStringsUnit.Units.MailManagerStringsUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(IdEMailAddress.Units.IdEMailAddress).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(IdTCPConnection.Units.IdTCPConnection).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(IdBaseComponent.Units.IdBaseComponent).TypeHandle);
            InitializeUnit();
        }
        
        public static void InitializeUnit() {
        }
        
        private static class UnitTypes {
            
            private static TSmtpSettingsRecord TSmtpSettingsRecord;
            
            private static TSmtp_MailClient TSmtp_MailClient;
        }
    }
}
