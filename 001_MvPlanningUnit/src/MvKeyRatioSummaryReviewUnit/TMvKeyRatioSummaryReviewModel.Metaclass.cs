/*
 * Nested pe is the class reference for TMvKeyRatioSummaryReviewModel, chained to TAuditFormMd's
 * shared reference bnh and stored in bwc. It overrides the id, the group and two creation methods,
 * taking its group string from the summary review model's reference.
 */
namespace MvKeyRatioSummaryReviewUnit {
    using System;
    using Borland.Delphi;
    using Borland.Vcl;
    using MvSummaryReviewUnit;
    
    
    [Borland.Delphi.TUnitNameAttribute("MvKeyRatioSummaryReviewUnit")]
    public partial class TMvKeyRatioSummaryReviewModel : AuditFormMdUnit.TAuditFormMd {
        
        [System.CLSCompliant(false)]
        [System.Runtime.InteropServices.ComVisible(false)]
        public partial class pe : AuditFormMdUnit.TAuditFormMd.gb {
            
            public pe() {
                FInstanceTypeHandle = typeof(TMvKeyRatioSummaryReviewModel).TypeHandle;
                FClassParent = AuditFormMdUnit.TAuditFormMd.gb.bnh;
            }
            
            static pe() {
                bwc = new pe();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TMvKeyRatioSummaryReviewModel).TypeHandle);
            }
            
            public override string HardCodedFormId() {
                // The id is returned verbatim, spaces and capitals included, from the reference
                // object without any model instance.
                return "KeyRatio Summary Review";
            }
            
            public override string GroupString() {
                // Delegates to TMvSummaryReviewModel.ll.bsn, so this model reports whatever group
                // that one reports, and changes there carry over here.
                return TMvSummaryReviewModel.ll.bsn.GroupString();
            }
            
            public override object __n44d8890f883820620ec58307(MvNavigationTreeUnit.TMvFormItemMd ItemMd) {
                return new TMvKeyRatioSummaryReviewModel(ItemMd);
            }
            
            /// <summary>
            /// Builds the model from an XML element and file version, passing the optional third
            /// argument through unchanged.
            /// </summary>
            public override object __n566f5a29dca06cb94da5635f(IXMLNode ModelElement, string FileVersion, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.DefaultParameterValue((MvModelUnit.TMd.__n61fe8b8c67aa6043a72eb7fa)0)] MvModelUnit.TMd.__n61fe8b8c67aa6043a72eb7fa a) {
                return new TMvKeyRatioSummaryReviewModel(ModelElement, FileVersion, a);
            }
        }
    }
}
