/*
 * Gives TAuditMetaDataUtils a class-reference object. The nested qc keeps one shared instance in
 * bxa, records the outer type's handle, and builds new TAuditMetaDataUtils objects on request.
 */
namespace AuditAppUnit {
    using System;
    using Borland.Delphi;
    using Borland.Vcl;
    using AccountsManagerUnit;
    using AuditTreeHelperUnit;
    using AuditWpTemplateFunctionsUnit;
    using BaseAppStorageUnit;
    using ReSimpleTypesUnit;
    using StorageTypes;
    
    
    [Borland.Delphi.TUnitNameAttribute("AuditAppUnit")]
    public partial class TAuditMetaDataUtils : IMetaDataUtils {
        
        [System.CLSCompliant(false)]
        [System.Runtime.InteropServices.ComVisible(false)]
        public partial class qc : Borland.Delphi.__na21253d601aa31a4612b438b {
            
            public qc() {
                FInstanceTypeHandle = typeof(TAuditMetaDataUtils).TypeHandle;
            }
            
            static qc() {
                // bxa is set before RunClassConstructor, so the outer type's static setup already
                // finds the shared instance.
                bxa = new qc();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TAuditMetaDataUtils).TypeHandle);
            }
            
            /// <summary>
            /// Passes both arguments straight to the constructor; aDoPreReadData has a recorded
            /// default of false.
            /// </summary>
            public virtual object __n44d8890f883820620ec58307(TBaseAppStorageUnit AppStorageUnit, [System.Runtime.InteropServices.DefaultParameterValue(false)] bool aDoPreReadData) {
                return new TAuditMetaDataUtils(AppStorageUnit, aDoPreReadData);
            }
        }
    }
}
