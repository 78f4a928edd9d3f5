/*
 * Planning model for the second events-and-observations form. It overrides the form id with
 * "EventsAndObservations2" and also replaces the "planning" group inherited from TMvPlanningModel
 * with "starting-documents". Both constructors forward their arguments unchanged to
 * TMvPlanningModel, which passes them on to TAuditFormMd.
 */
using System.Windows.Forms;
using MvModelUnit;
using MvNavigationTreeUnit;
using Borland.Vcl.Controls;
using AuditPrint;
using BaseAppStorageUnit;
using MvSummaryReviewUnit;
using MvPlanning_EventsAndObservationsPlanning2ViewUnit;
using ZalteVan;
using NavigationViewTypesUnit;

namespace MvPlanningUnit
{
#pragma warning disable 109
    public partial class TMvEventsAndObservationsPlanning2Model : TMvPlanningModel
    {
        public override string HardCodedFormId()
        {
            return "EventsAndObservations2";
        }
       
        /// <summary>
        /// Unlike the summary and first events-and-observations models, which keep the inherited
        /// group, this override places the form in "starting-documents".
        /// </summary>
        public override string GroupString()
        {
            return "starting-documents";
        }

        public TMvEventsAndObservationsPlanning2Model(
            MvNavigationTreeUnit.TMvFormItemMd ItemMd
        ) : base(
            ItemMd
        )
        {

        } // }}

        public TMvEventsAndObservationsPlanning2Model(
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
