// MvPlanningUnit (001): the planning models' group and form ids, as their left-out halves (TMvPlanningModel.2.cs,
// TMvSummaryPlanningModel.2.cs, TMvEventsAndObservationsPlanningModel.2.cs, TMvEventsAndObservationsPlanning2Model.2.cs) give them.
namespace MvPlanningUnit
{
  partial class TMvPlanningModel { partial class me { public override string GroupString() => "planning"; } }
  partial class TMvSummaryPlanningModel { partial class mo { public override string HardCodedFormId() => "Summary"; } }
  partial class TMvEventsAndObservationsPlanningModel { partial class mj { public override string HardCodedFormId() => "EventsAndObservations"; } }
  partial class TMvEventsAndObservationsPlanning2Model { partial class ml { public override string HardCodedFormId() => "EventsAndObservations2"; public override string GroupString() => "starting-documents"; } }
}
