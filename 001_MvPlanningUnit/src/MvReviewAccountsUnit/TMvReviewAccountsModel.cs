/*
 * Gives TMvReviewAccountsModel a nested descriptor th, derived from gb, that links to
 * TAuditFormMd.gb.bnh as parent. th reports the fixed group 'reviewaccounts-action' and builds
 * models from a form item or an XML element. It is the base descriptor for the head and
 * review-accounts descriptors.
 */
namespace MvReviewAccountsUnit
{
    using System;
    
    using Borland.Vcl;
    using Borland.Delphi;
    using AuditFormMdUnit;
    

    /// <summary>
    /// Defines a model for a review accounts form.
    /// </summary>
    [TUnitNameAttribute("MvReviewAccountsUnit")]
    public partial class TMvReviewAccountsModel : TAuditFormMd
    {
        [CLSCompliant(false), System.Runtime.InteropServices.ComVisible(false)]
        public partial class th : gb
        {
            public th()
            {
                this.FInstanceTypeHandle = typeof(TMvReviewAccountsModel).TypeHandle;
                this.FClassParent = TAuditFormMd.gb.bnh;
            }
            
            static th()
            {
                // caf is the instance that tg and tj name as their parent. It is set before the
                // model class's static initialization is forced.
                TMvReviewAccountsModel.th.caf = new TMvReviewAccountsModel.th();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TMvReviewAccountsModel).TypeHandle);
            }
            
            /// <summary>
            /// Descriptors derived from th, such as tg and tj, get this group string unless they
            /// override GroupString.
            /// </summary>
            public override string GroupString()
            {
                return "reviewaccounts-action";
            }
            
            public override object __n44d8890f883820620ec58307(MvNavigationTreeUnit.TMvFormItemMd ItemMd)
            {
                return new TMvReviewAccountsModel(ItemMd);
            }
            
            public override object __n566f5a29dca06cb94da5635f(Borland.Vcl.IXMLNode ModelElement, string FileVersion, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.DefaultParameterValue((MvModelUnit.TMd.__n61fe8b8c67aa6043a72eb7fa)0)] MvModelUnit.TMd.__n61fe8b8c67aa6043a72eb7fa Marker)
            {
                return new TMvReviewAccountsModel(ModelElement, FileVersion, Marker);
            }
        }
    }
}
