/*
 * Initializes the SMTP property frame unit and registers its viewer for the IDE. The static
 * constructor forces the runtime, VCL and SMTP client units to initialize in the listed order,
 * ending with ExtCtrls, then calls the empty InitializeUnit. Register is not called from the
 * static constructor, so registration happens only when something invokes it directly.
 */
namespace SmtpPropertyFrameUnit.Units {
    using System.Runtime.CompilerServices;
    
    
    public sealed class SmtpPropertyFrameUnit {
        
        static SmtpPropertyFrameUnit() {
            // initialization of the unit/assembly
            RuntimeHelpers.RunClassConstructor(typeof(SmtpPropertyFrameUnit).TypeHandle);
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
            // When initialization starts from the SMTP client unit, the chain reaches this unit
            // through the settings form. This call then returns at once because the client unit's
            // initializer is already running on the same thread.
            RuntimeHelpers.RunClassConstructor(typeof(SMTP_MailClientUnit.Units.SMTP_MailClientUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.ExtCtrls).TypeHandle);
            // Runs only after every unit listed above, including ExtCtrls, has been asked to
            // initialize.
            InitializeUnit();
        }
        
        /// <summary>
        /// Called by the IDE when the package loads; it puts the viewer on the "CYVEVIA" palette
        /// page. Only the viewer is listed, so the frame does not show on the palette.
        /// </summary>
        public static void Register() {
            Borland.Vcl.Units.Classes.RegisterComponents("CYVEVIA", new Borland.Delphi.__na21253d601aa31a4612b438b[] {
                        TSmtpPropertyViewer.MetaTSmtpPropertyViewer.Instance});
        }
        
        public static void InitializeUnit() {
        }
        
        private static class UnitTypes {
            
            private static TSmtpPropertyFrame TSmtpPropertyFrame;
            
            private static TSmtpPropertyViewer TSmtpPropertyViewer;
        }
    }
}
