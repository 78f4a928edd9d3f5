/*
 * Defines two review-accounts models and their descriptors: ti, for TMvReviewAccountsMModel,
 * derives from tj, for TMvReviewAccounts_Model, which derives from th. The parent links form a
 * chain from ti to tj's cah and then to th's caf, each set by its class's static constructor. Only
 * ti fixes a form id, 'Accounts'. Both descriptors build new models from a form item or from an
 * XML element.
 */
namespace MvReviewAccountsUnit
{
    using System;
    
    using Borland.Vcl;
    using Borland.Delphi;


    [TUnitNameAttribute("MvReviewAccountsUnit")]
    public partial class TMvReviewAccountsMModel : TMvReviewAccounts_Model
    {
        [CLSCompliant(false), System.Runtime.InteropServices.ComVisible(false)]
        public partial class ti : tj
        {
            public ti()
            {
                this.FInstanceTypeHandle = typeof(TMvReviewAccountsMModel).TypeHandle;
                // Reading tj.cah runs tj's static constructor if it has not run. That builds a tj
                // whose constructor reads th.caf, so th is set up first and the chain is
                // initialized parent-first. These assignments run after th's and tj's
                // constructors, so ti's values are the ones that remain.
                this.FClassParent = TMvReviewAccounts_Model.tj.cah;
            }
            
            static ti()
            {
                TMvReviewAccountsMModel.ti.cag = new TMvReviewAccountsMModel.ti();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TMvReviewAccountsMModel).TypeHandle);
            }
            
            /// <summary>
            /// Identifies the model with the 'Accounts' form id.
            /// </summary>
            public override string HardCodedFormId()
            {
                return "Accounts";
            }
            
            public override object __n44d8890f883820620ec58307(MvNavigationTreeUnit.TMvFormItemMd ItemMd)
            {
                return new TMvReviewAccountsMModel(ItemMd);
            }
            
            public override object __n566f5a29dca06cb94da5635f(Borland.Vcl.IXMLNode ModelElement, string FileVersion, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.DefaultParameterValue((MvModelUnit.TMd.__n61fe8b8c67aa6043a72eb7fa)0)] MvModelUnit.TMd.__n61fe8b8c67aa6043a72eb7fa Marker)
            {
                return new TMvReviewAccountsMModel(ModelElement, FileVersion, Marker);
            }
        }
    }
    
    [TUnitNameAttribute("MvReviewAccountsUnit")]
    public partial class TMvReviewAccounts_Model : TMvReviewAccountsModel
    {
        [CLSCompliant(false), System.Runtime.InteropServices.ComVisible(false)]
        public partial class tj : th
        {
            public tj()
            {
                this.FInstanceTypeHandle = typeof(TMvReviewAccounts_Model).TypeHandle;
                // Points at the th instance stored in caf, the same parent that
                // TMvReviewAccountsHeadModel's descriptor uses.
                this.FClassParent = TMvReviewAccountsModel.th.caf;
            }
            
            static tj()
            {
                // cah is set before TMvReviewAccounts_Model's static setup is forced, and ti later
                // reads it as its parent.
                TMvReviewAccounts_Model.tj.cah = new TMvReviewAccounts_Model.tj();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TMvReviewAccounts_Model).TypeHandle);
            }
            
            public override object __n44d8890f883820620ec58307(MvNavigationTreeUnit.TMvFormItemMd ItemMd)
            {
                return new TMvReviewAccounts_Model(ItemMd);
            }
            
            public override object __n566f5a29dca06cb94da5635f(Borland.Vcl.IXMLNode ModelElement, string FileVersion, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.DefaultParameterValue((MvModelUnit.TMd.__n61fe8b8c67aa6043a72eb7fa)0)] MvModelUnit.TMd.__n61fe8b8c67aa6043a72eb7fa Marker)
            {
                // Builds a TMvReviewAccounts_Model itself, not the M variant, from the XML
                // element.
                return new TMvReviewAccounts_Model(ModelElement, FileVersion, Marker);
            }
        }
    }
}
