/*
 * Forces the system, VCL form and control units and the color style, help, message, audit and date
 * units to initialize in the listed order, then calls InitializeUnit. This happens before
 * TUpdateSignAndDateForm and TUpdateSignAndDateOptions are used. ChooseMallFormUnit requests this
 * class's initializer, so this whole chain also runs during that unit's setup if it has not run
 * already.
 */
namespace UpdateSignAndDateFormUnit.Units {
    using System.Runtime.CompilerServices;
    public sealed partial class UpdateSignAndDateFormUnit {
        static UpdateSignAndDateFormUnit() {
            RuntimeHelpers.RunClassConstructor(typeof(UpdateSignAndDateFormUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Windows).TypeHandle);
            // Requesting an already initialized type again does nothing further, so this second
            // Windows entry adds no work.
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Windows).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Messages).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Graphics).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Controls).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Forms).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Dialogs).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.StdCtrls).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.ExtCtrls).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(ColorStyleUnit.Units.ColorStyleUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(HelpSystemUnit.Units.HelpSystemUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(CYVEVIAMessagesUnit.Units.CYVEVIAMessagesUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(AuditBasicUnit.Units.AuditBasicUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(CYVEVIADateUnit.Units.CYVEVIADateUnit).TypeHandle);
            InitializeUnit();
        }
        
        /// <summary>
        /// This runs after every dependency above, and a first outside call would run it twice,
        /// once through the static constructor.
        /// </summary>
        public static void InitializeUnit() {
        }
        
        private static class UnitTypes {
            
            private static TUpdateSignAndDateOptions TUpdateSignAndDateOptions;
            
            private static TUpdateSignAndDateForm TUpdateSignAndDateForm;
        }
    }
}
