/*
 * Gives TMvFirstEACheckListModel a descriptor tk, derived from the evaluation check-list
 * descriptor tl. tk fixes the form id to 'reviewing-audit-summery' and keeps the same group string
 * and both creation paths. Its static constructor stores the single tk in cai, then forces the
 * model class's static setup.
 */
namespace MvEvaluationOfAchievedAuditCheckListUnit
{
	using System;
	
	using Borland.Vcl;
	using Borland.Delphi;

    /// <summary>
    /// Model for the 'reviewing-audit-summery' form element.
    /// </summary>
    [TUnitNameAttribute("MvEvaluationOfAchievedAuditCheckListUnit")]
    public partial class TMvFirstEACheckListModel : TMvEvaluationOfAchievedAuditCheckListModel
    {
        [CLSCompliant(false), System.Runtime.InteropServices.ComVisible(false)]
        public partial class tk : tl
        {
            public tk()
            {
                this.FInstanceTypeHandle = typeof(TMvFirstEACheckListModel).TypeHandle;
                // tl's constructor has already run and set its own type handle and parent, and
                // these lines overwrite both. Reading tl.caj runs tl's static constructor first if
                // it has not run yet, so the parent is the tl instance that constructor stores.
                this.FClassParent = TMvEvaluationOfAchievedAuditCheckListModel.tl.caj;
            }
            
            static tk()
            {
                TMvFirstEACheckListModel.tk.cai = new TMvFirstEACheckListModel.tk();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TMvFirstEACheckListModel).TypeHandle);
            }
            
            public override string GroupString()
            {
                // Same call as tl's override, so the group matches the evaluation check-list
                // model's.
                return MvSummaryReviewUnit.TMvSummaryReviewModel.ll.bsn.GroupString();
            }
            
            public override string HardCodedFormId()
            {
                return "reviewing-audit-summery";
            }
            
            public override object __n44d8890f883820620ec58307(MvNavigationTreeUnit.TMvFormItemMd ItemMd)
            {
                // Returns a new TMvFirstEACheckListModel per call.
                return new TMvFirstEACheckListModel(ItemMd);
            }
            
            public override object __n566f5a29dca06cb94da5635f(Borland.Vcl.IXMLNode ModelElement, string FileVersion, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.DefaultParameterValue((MvModelUnit.TMd.__n61fe8b8c67aa6043a72eb7fa)0)] MvModelUnit.TMd.__n61fe8b8c67aa6043a72eb7fa Marker)
            {
                return new TMvFirstEACheckListModel(ModelElement, FileVersion, Marker);
            }
        }
    }
}
