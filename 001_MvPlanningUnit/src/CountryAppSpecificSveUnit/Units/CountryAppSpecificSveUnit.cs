/*
 * Forces initialization of the units TSveAppUtils depends on, including storage, file naming,
 * option, date, message and connection units, then calls InitializeUnit. Unlike the Dan and Nor
 * units, it also initializes BaseAppStorageUnit, CyveviaSystemTypes, DateUtils and
 * CYVEVIAMessagesUnit. It leaves out CompDataUnit, AuditAppUnit, AuditStrings and RePaths.
 */
namespace CountryAppSpecificSveUnit.Units {
    using System.Runtime.CompilerServices;
    public sealed class CountryAppSpecificSveUnit {
        static CountryAppSpecificSveUnit() {
            // Its own initializer is already running, so this request does not run it again.
            RuntimeHelpers.RunClassConstructor(typeof(CountryAppSpecificSveUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(CountryAppSpecificBaseUnit.Units.CountryAppSpecificBaseUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(BaseAppStorageUnit.Units.BaseAppStorageUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(FileNameComposerUnit.Units.FileNameComposerUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(OptionsUnit.Units.OptionsUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(CyveviaSystemTypes.Units.CyveviaSystemTypes).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.DateUtils).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(CYVEVIAMessagesUnit.Units.CYVEVIAMessagesUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(AuditStorageUnit.Units.AuditStorageUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(tiTigerConnectionUnit.Units.tiTigerConnectionUnit).TypeHandle);
            InitializeUnit();
        }
        
        /// <summary>
        /// InitializeUnit is public and empty, and the static constructor calls it after every
        /// dependency above has initialized.
        /// </summary>
        public static void InitializeUnit() {
        }
        
        private static class UnitTypes {
            
            private static TSveAppUtils TSveAppUtils;
        }
    }
}
