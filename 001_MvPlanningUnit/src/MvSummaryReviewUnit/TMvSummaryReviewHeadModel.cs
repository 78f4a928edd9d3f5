/*
 * Summary-review model for the head form, with form id "Summary Review Head". It inherits
 * everything else from TMvSummaryReviewModel. Its two constructors forward either a navigation
 * tree item or an XML element with file version and load options unchanged to that base.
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
    public partial class TMvSummaryReviewHeadModel : TMvSummaryReviewModel
    {
       
        public override string HardCodedFormId()
        {
            return "Summary Review Head";
        }

        public TMvSummaryReviewHeadModel(
            MvNavigationTreeUnit.TMvFormItemMd ItemMd
        ) : base(
            ItemMd
        )
        {

        } // }}

        public TMvSummaryReviewHeadModel(
            Borland.Vcl.IXMLNode ModelElement,
            string FileVersion,
            MvModelUnit.TMd.__n61fe8b8c67aa6043a72eb7fa LoadOptions = default(MvModelUnit.TMd.__n61fe8b8c67aa6043a72eb7fa)
        ) : base(
            ModelElement,
            FileVersion,
            LoadOptions
        )
        {

        } // }}
    }
}
