// MvPlanningUnit (001): the planning models' group and form ids, as their left-out halves (TMvPlanningModel.Repeat.cs,
// TMvSummaryPlanningModel.Repeat.cs, TMvEventsAndObservationsPlanningModel.Repeat.cs, TMvEventsAndObservationsPlanning2Model.Repeat.cs) give them.
namespace MvPlanningUnit
{
  partial class TMvPlanningModel { partial class me { public override string GroupString() => "planning"; } }
  partial class TMvSummaryPlanningModel { partial class mo { public override string HardCodedFormId() => "Summary"; } }
  partial class TMvEventsAndObservationsPlanningModel { partial class mj { public override string HardCodedFormId() => "EventsAndObservations"; } }
  partial class TMvEventsAndObservationsPlanning2Model { partial class ml { public override string HardCodedFormId() => "EventsAndObservations2"; public override string GroupString() => "starting-documents"; } }
}
