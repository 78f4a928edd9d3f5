/*
 * Gives TMvReviewAccountsHeadModel a descriptor tg, derived from th, that fixes the form id
 * 'accounts-head'. It builds head models from a form item or from an XML element. Its static
 * constructor stores one tg in cae and then forces the model class's static setup.
 */
namespace MvReviewAccountsUnit
{
    using System;
    
    using Borland.Vcl;
    using Borland.Delphi;


    [TUnitNameAttribute("MvReviewAccountsUnit")]
    public partial class TMvReviewAccountsHeadModel : TMvReviewAccountsModel
    {
        [CLSCompliant(false), System.Runtime.InteropServices.ComVisible(false)]
        public partial class tg : th
        {
            public tg()
            {
                this.FInstanceTypeHandle = typeof(TMvReviewAccountsHeadModel).TypeHandle;
                // th's constructor sets these fields first, and these lines replace its values.
                // Reading caf runs th's static constructor if it has not run yet, so the parent is
                // th's stored instance.
                this.FClassParent = TMvReviewAccountsModel.th.caf;
            }
            
            static tg()
            {
                TMvReviewAccountsHeadModel.tg.cae = new TMvReviewAccountsHeadModel.tg();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TMvReviewAccountsHeadModel).TypeHandle);
            }
            
            /// <summary>
            /// Identifies the model with the 'accounts-head' form id.
            /// </summary>
            public override string HardCodedFormId()
            {
                return "accounts-head";
            }
            
            public override object __n44d8890f883820620ec58307(MvNavigationTreeUnit.TMvFormItemMd ItemMd)
            {
                return new TMvReviewAccountsHeadModel(ItemMd);
            }
            
            public override object __n566f5a29dca06cb94da5635f(Borland.Vcl.IXMLNode ModelElement, string FileVersion, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.DefaultParameterValue((MvModelUnit.TMd.__n61fe8b8c67aa6043a72eb7fa)0)] MvModelUnit.TMd.__n61fe8b8c67aa6043a72eb7fa Marker)
            {
                // Each call yields a new head model built from the XML element and file version.
                return new TMvReviewAccountsHeadModel(ModelElement, FileVersion, Marker);
            }
        }
    }
}
