/*
 * Summary-review model with form id "Summary Review", which differs from the head model's id only
 * by the last word. Its constructors forward a navigation tree item, or an XML element with file
 * version and load options, unchanged to TMvSummaryReviewModel.
 */
using MvModelUnit;
using MvNavigationTreeUnit;
using Borland.Vcl.Controls;
using MvAuditStepModelsUnit;
using AuditMvViewUnit;
using SieToAccountsManagerUnit;
using MvSummaryReviewViewUnit;


namespace MvSummaryReviewUnit
{
#pragma warning disable 109
    public partial class TMvSummaryReviewOneModel : TMvSummaryReviewModel
    {
       
        public override string HardCodedFormId()
        {
            return "Summary Review" ;
        }

        public TMvSummaryReviewOneModel(
            MvNavigationTreeUnit.TMvFormItemMd ItemMd
        ) : base(
            ItemMd
        )
        {

        } // }}

        public TMvSummaryReviewOneModel(
            Borland.Vcl.IXMLNode ModelElement,
            string FileVersion,
            MvModelUnit.TMd.TLoadOptions LoadOptions = default(MvModelUnit.TMd.TLoadOptions)
        ) : base(
            ModelElement,
            FileVersion,
            LoadOptions
        )
        {

        } // }}
    }
}
