/*
 * Gives TMvEvaluationOfAchievedAuditCheckListModel a nested descriptor tl derived from gb. tl
 * names the model type, links to TAuditFormMd.gb.bnh as its parent, reports a group string taken
 * from the summary-review model's descriptor, and builds models from either a form item or an XML
 * element. Its static constructor stores the single tl in caj, which TMvFirstEACheckListModel's
 * descriptor reads as its parent.
 */
namespace MvEvaluationOfAchievedAuditCheckListUnit
{
	using System;
	
	using Borland.Vcl;
	using Borland.Delphi;
    using AuditFormMdUnit;

    /// <summary>
    /// Model for the evaluation of achieved audit check list forms.
    /// </summary>
    [TUnitNameAttribute("MvEvaluationOfAchievedAuditCheckListUnit")]
    public partial class TMvEvaluationOfAchievedAuditCheckListModel : TAuditFormMd
    {
        [CLSCompliant(false), System.Runtime.InteropServices.ComVisible(false)]
        public partial class tl : gb
        {
            public tl()
            {
                this.FInstanceTypeHandle = typeof(TMvEvaluationOfAchievedAuditCheckListModel).TypeHandle;
                // These assignments run after gb's constructor and replace whatever values it set.
                this.FClassParent = TAuditFormMd.gb.bnh;
            }
            
            static tl()
            {
                TMvEvaluationOfAchievedAuditCheckListModel.tl.caj = new TMvEvaluationOfAchievedAuditCheckListModel.tl();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TMvEvaluationOfAchievedAuditCheckListModel).TypeHandle);
            }
            
            /// <summary>
            /// The group is fetched from TMvSummaryReviewModel.ll.bsn on every call rather than
            /// copied, so this model reports whatever that object returns at the time of the call.
            /// </summary>
            public override string GroupString()
            {
                return MvSummaryReviewUnit.TMvSummaryReviewModel.ll.bsn.GroupString();
            }
            
            public override object __n44d8890f883820620ec58307(MvNavigationTreeUnit.TMvFormItemMd ItemMd)
            {
                return new TMvEvaluationOfAchievedAuditCheckListModel(ItemMd);
            }
            
            public override object __n566f5a29dca06cb94da5635f(Borland.Vcl.IXMLNode ModelElement, string FileVersion, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.DefaultParameterValue((MvModelUnit.TMd.__n61fe8b8c67aa6043a72eb7fa)0)] MvModelUnit.TMd.__n61fe8b8c67aa6043a72eb7fa Marker)
            {
                // Builds from an XML element and file version; Marker is passed through unchanged.
                return new TMvEvaluationOfAchievedAuditCheckListModel(ModelElement, FileVersion, Marker);
            }
        }
    }
}
