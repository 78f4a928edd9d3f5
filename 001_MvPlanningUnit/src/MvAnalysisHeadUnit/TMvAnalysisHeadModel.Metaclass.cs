/*
 * Nested pf is the class reference for TMvAnalysisHeadModel, which derives from
 * TMvRoutineDescriptionModel. It chains FClassParent to that model's shared reference bqh, keeps
 * its own instance in bwd, and overrides the form-id and creation methods.
 */
namespace MvAnalysisHeadUnit {
    using System;
    using Borland.Delphi;
    using Borland.Vcl;
    using MvRoutineDescriptionUnit;
    
    
    [Borland.Delphi.TUnitNameAttribute("MvAnalysisHeadUnit")]
    public partial class TMvAnalysisHeadModel : TMvRoutineDescriptionModel {
        
        [System.CLSCompliant(false)]
        [System.Runtime.InteropServices.ComVisible(false)]
        public partial class pf : TMvRoutineDescriptionModel.jf {
            
            public pf() {
                FInstanceTypeHandle = typeof(TMvAnalysisHeadModel).TypeHandle;
                FClassParent = TMvRoutineDescriptionModel.jf.bqh;
            }
            
            static pf() {
                bwd = new pf();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TMvAnalysisHeadModel).TypeHandle);
            }
            
            public override string HardCodedFormId() {
                // A fixed identifier that can be read without any model instance, since it lives
                // on the reference object.
                return "analysis-head";
            }
            
            public override object __n44d8890f883820620ec58307(MvNavigationTreeUnit.TMvFormItemMd ItemMd) {
                return new TMvAnalysisHeadModel(ItemMd);
            }
            
            /// <summary>
            /// A second creation path, from an XML model element and its file version; the third
            /// argument defaults to the zero value of its enum type.
            /// </summary>
            public override object __n566f5a29dca06cb94da5635f(IXMLNode ModelElement, string FileVersion, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.DefaultParameterValue((MvModelUnit.TMd.__n61fe8b8c67aa6043a72eb7fa)0)] MvModelUnit.TMd.__n61fe8b8c67aa6043a72eb7fa a) {
                return new TMvAnalysisHeadModel(ModelElement, FileVersion, a);
            }
        }
    }
}
