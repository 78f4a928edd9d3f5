/*
 * Planning model for the summary form, with form id "Summary" and the "planning" group inherited
 * from TMvPlanningModel. Its constructors mirror the base: one takes a navigation tree item, the
 * other takes a saved XML model element with file version and load options, which default to the
 * zero value of their type. Both forward their arguments unchanged.
 */
using System.Windows.Forms;
using MvModelUnit;
using MvNavigationTreeUnit;
using Borland.Vcl.Controls;
using AuditPrint;
using BaseAppStorageUnit;
using MvSummaryReviewUnit;
using MvPlanning_SummaryViewUnit;
using MvPlanning_EventsAndObservationsPlanningViewUnit;
using ZalteVan;
using NavigationViewTypesUnit;

namespace MvPlanningUnit
{
#pragma warning disable 109
    public partial class TMvSummaryPlanningModel : TMvPlanningModel
    {
        public override string HardCodedFormId()
        {
            return "Summary";
        }

        public TMvSummaryPlanningModel(
            MvNavigationTreeUnit.TMvFormItemMd ItemMd
        ) : base(
            ItemMd
        )
        {

        } // }}

        public TMvSummaryPlanningModel(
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
