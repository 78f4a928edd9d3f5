namespace MailManagerRegisterComponents.Units {
    using System.Runtime.CompilerServices;
    
    
    public sealed class MailManagerRegisterComponents {
        
        /// <summary>
        /// Only needs the component unit, which brings up the client units in turn.
        /// </summary>
        static MailManagerRegisterComponents() {
            // initialization of the unit/assembly
            RuntimeHelpers.RunClassConstructor(typeof(MailManagerRegisterComponents).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(MailComponentUnit.Units.MailComponentUnit).TypeHandle);
            InitializeUnit();
        }
        
        /// <summary>
        /// Called by the IDE at design time. It adds only TMailComponent to the "CYVEVIA" palette
        /// page, the same page the SMTP viewer uses.
        /// </summary>
        public static void Register() {
            Borland.Vcl.Units.Classes.RegisterComponents("CYVEVIA", new Borland.Delphi.__na21253d601aa31a4612b438b[] {
                        MailComponentUnit.TMailComponent.MetaTMailComponent.Instance});
        }
        
        public static void InitializeUnit() {
        }
    }
}
