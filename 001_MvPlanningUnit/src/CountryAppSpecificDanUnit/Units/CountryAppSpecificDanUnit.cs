/*
 * Initializes the units that TDanAppUtils relies on before this unit's static members are used.
 * These include the country base unit and the file name, option, audit storage, company data and
 * connection units. The static constructor forces each listed class constructor in order and then
 * calls the empty InitializeUnit.
 */
namespace CountryAppSpecificDanUnit.Units {
    using System.Runtime.CompilerServices;
    public sealed class CountryAppSpecificDanUnit {
        static CountryAppSpecificDanUnit() {
            // Requesting its own initializer here has no further effect, because the runtime is
            // already running it.
            RuntimeHelpers.RunClassConstructor(typeof(CountryAppSpecificDanUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(CountryAppSpecificBaseUnit.Units.CountryAppSpecificBaseUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(FileNameComposerUnit.Units.FileNameComposerUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(OptionsUnit.Units.OptionsUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(AuditStorageUnit.Units.AuditStorageUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(CompDataUnit.Units.CompDataUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(AuditAppUnit.Units.AuditAppUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(AuditStrings.Units.AuditStrings).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(RePaths.Units.RePaths).TypeHandle);
            // Reordering these lines changes which dependency initializers run first when none has
            // started yet.
            RuntimeHelpers.RunClassConstructor(typeof(tiTigerConnectionUnit.Units.tiTigerConnectionUnit).TypeHandle);
            // This call comes after all dependencies, so code placed in InitializeUnit can rely on
            // them.
            InitializeUnit();
        }
        
        public static void InitializeUnit() {
        }
        
        private static class UnitTypes {
            
            private static TDanAppUtils TDanAppUtils;
        }
    }
}
