/*
 * Forces the class constructors of the RTL System unit, the VCL Classes, XML document, Variants
 * and string units, and MvAuditStepModelsUnit, then calls the empty dbv. Unlike the form units, it
 * pulls in no windowing or control units. The nested UnitTypes class references eighteen types by
 * private field. They include pairs such as TRiskType and TRiskTypes, TWhenStatus and
 * TWhenStatusSet, and TReportIncludeOption and TReportIncludeOptionSet, alongside unpaired ones
 * such as TCallBackProc and TCaptionValueBox.
 */
namespace ReTypes.Units {
    using System = global::System; // Borland.Delphi.Units.System, imported below, hides the namespace
    using Borland.Delphi;
    using Borland.Delphi.Units;
    using Borland.Vcl;
    using Borland.Vcl.Units;
    
    
    public sealed class ReTypes {
        
        class UnitTypes {
            
            private TAuditStepTempVersion TAuditStepTempVersion;
            
            private TAuditStepTempVersions TAuditStepTempVersions;
            
            private TRiskType TRiskType;
            
            private TRiskTypes TRiskTypes;
            
            private TCallBackProc TCallBackProc;
            
            private TReVersion TReVersion;
            
            private TMvWorkPaperKind TMvWorkPaperKind;
            
            private TPostAccountType TPostAccountType;
            
            private TPostAccountTypeSet TPostAccountTypeSet;
            
            private TWhenStatus TWhenStatus;
            
            private TWhenStatusSet TWhenStatusSet;
            
            private TReportIncludePageGroup TReportIncludePageGroup;
            
            private TReportIncludePageSet TReportIncludePageSet;
            
            private TReportIncludeOption TReportIncludeOption;
            
            private TReportIncludeOptionSet TReportIncludeOptionSet;
            
            private TReportIncludeNCOption TReportIncludeNCOption;
            
            private TCaptionValueBox TCaptionValueBox;
            
            private TOwnReportOptions TOwnReportOptions;
        }
        
        static ReTypes() {
            // The request for its own class returns at once, because this constructor is already
            // in progress on the thread.
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(ReTypes).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.XmlDoc).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.XmlDom).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.XmlIntf).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Variants).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.StrUtils).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
            // MvAuditStepModelsUnit comes last and is named by its full type name, since no using
            // directive imports its namespace. It is the only application unit this constructor
            // forces.
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(MvAuditStepModelsUnit.Units.MvAuditStepModelsUnit).TypeHandle);
            dbv();
        }
        
        /// <summary>
        /// Has an empty body; the static constructor calls it at the end, after all listed units
        /// are initialized.
        /// </summary>
        public static void dbv() {
        }
    }
}
