/*
 * Sets up this unit's static state. The static constructor forces the class constructors of the
 * Delphi runtime, VCL, mail manager, SyvoRix, XML, dialog and string-resource units to run in the
 * listed order, then calls the empty InitializeUnit. RunClassConstructor does nothing for a unit
 * whose initializer has already run, so only the first unit touched in the chain does the work.
 */
namespace MAPI_MailClientUnit.Units {
    using System.Runtime.CompilerServices;
    
    
    public sealed class MAPI_MailClientUnit {
        
        /// <summary>
        /// The value is the unit name and the constant name joined by a colon; TResourceKeyString
        /// marks it as a key for looking up the text rather than the text itself.
        /// </summary>
        [Borland.Delphi.TResourceKeyString()]
        public const string cDefaultMailText = "MAPI_MailClientUnit:cDefaultMailText";
        
        static MAPI_MailClientUnit() {
            // initialization of the unit/assembly
            RuntimeHelpers.RunClassConstructor(typeof(MAPI_MailClientUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(MailManagerUnit.Units.MailManagerUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(SyvoRix.Units.SyvoRix).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.XmlDoc).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.XmlIntf).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Variants).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Windows).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Forms).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Dialogs).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(MailManagerStringsUnit.Units.MailManagerStringsUnit).TypeHandle);
            InitializeUnit();
        }
        
        public static void InitializeUnit() {
        }
        
        private static class UnitTypes {
            
            private static TMapi_MailClient TMapi_MailClient;
        }
    }
}
