/*
 * Initializes the storage, version, type, template archive and selection list units in order, then
 * calls InitializeUnit. It also exposes the default file name constant cDefaultRowmanager.
 */
namespace TemplateGuideTypeUnit.Units {
    using System.Runtime.CompilerServices;
    public sealed class TemplateGuideTypeUnit {
        static TemplateGuideTypeUnit() {
            RuntimeHelpers.RunClassConstructor(typeof(TemplateGuideTypeUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(BaseAppStorageUnit.Units.BaseAppStorageUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(VersionUnit.Units.VersionUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(ReTypes.Units.ReTypes).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(AuditWpTemplateArchiveUnit.Units.AuditWpTemplateArchiveUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(WpSelectionListUnit.Units.WpSelectionListUnit).TypeHandle);
            InitializeUnit();
        }
        
        /// <summary>
        /// This is a public const, so assemblies that use it embed its value at build time and must
        /// be rebuilt to see a change.
        /// </summary>
        public const string cDefaultRowmanager = 
            "AB_20xx.arm";
        
        public static void InitializeUnit() {
        }
        
        /// <summary>
        /// Holds one null field each for TAuditStepOptions, TFileObj and TTemplateGuideRec,
        /// reachable only inside this class.
        /// </summary>
        private static class UnitTypes {
            
            private static TAuditStepOptions TAuditStepOptions;
            
            private static TFileObj TFileObj;
            
            private static TTemplateGuideRec TTemplateGuideRec;
        }
    }
}
