/*
 * Planning model for the events-and-observations form, with form id "EventsAndObservations" and
 * the "planning" group inherited from TMvPlanningModel. One constructor builds it from a
 * navigation tree item and the other from a saved XML model element with file version and load
 * options; both forward their arguments unchanged.
 */
using System.Windows.Forms;
using MvModelUnit;
using MvNavigationTreeUnit;
using Borland.Vcl.Controls;
using AuditPrint;
using BaseAppStorageUnit;
using MvSummaryReviewUnit;
using ZalteVan;
using NavigationViewTypesUnit;

namespace MvPlanningUnit
{
#pragma warning disable 109
    public partial class TMvEventsAndObservationsPlanningModel : TMvPlanningModel
    {
        public override string HardCodedFormId()
        {
            return "EventsAndObservations";
        }

        public TMvEventsAndObservationsPlanningModel(
            MvNavigationTreeUnit.TMvFormItemMd ItemMd
        ) : base(
            ItemMd
        )
        {

        } // }}

        public TMvEventsAndObservationsPlanningModel(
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
