// MvPlanningUnit (001): the class references of its classes under the names the country navigation trees (CountrySpecific*) use;
// each stands for the class' own class reference (abstract, so the class keeps its own).
namespace MvPlanningUnit
{
  partial class TMvEvalOfMaterialityAndRiskPlanningModel
  {
    public abstract class MetaTMvEvalOfMaterialityAndRiskPlanningModel : MvModelUnit.TMd.MetaClass { public static new MvModelUnit.TMd.MetaClass Instance => MvModelUnit.TMd.MetaOf(typeof(TMvEvalOfMaterialityAndRiskPlanningModel)); }
  }
  partial class TMvEventsAndObservationsPlanning2Model
  {
    public abstract class MetaTMvEventsAndObservationsPlanning2Model : MvModelUnit.TMd.MetaClass { public static new MvModelUnit.TMd.MetaClass Instance => MvModelUnit.TMd.MetaOf(typeof(TMvEventsAndObservationsPlanning2Model)); }
  }
  partial class TMvEventsAndObservationsPlanningModel
  {
    public abstract class MetaTMvEventsAndObservationsPlanningModel : MvModelUnit.TMd.MetaClass { public static new MvModelUnit.TMd.MetaClass Instance => MvModelUnit.TMd.MetaOf(typeof(TMvEventsAndObservationsPlanningModel)); }
  }
  partial class TMvInstructionsPlanningModel
  {
    public abstract class MetaTMvInstructionsPlanningModel : MvModelUnit.TMd.MetaClass { public static new MvModelUnit.TMd.MetaClass Instance => MvModelUnit.TMd.MetaOf(typeof(TMvInstructionsPlanningModel)); }
  }
  partial class TMvPreparationMeetingModel
  {
    public abstract class MetaTMvPreparationMeetingModel : MvModelUnit.TMd.MetaClass { public static new MvModelUnit.TMd.MetaClass Instance => MvModelUnit.TMd.MetaOf(typeof(TMvPreparationMeetingModel)); }
  }
  partial class TMvRelationLetterModel
  {
    public abstract class MetaTMvRelationLetterModel : MvModelUnit.TMd.MetaClass { public static new MvModelUnit.TMd.MetaClass Instance => MvModelUnit.TMd.MetaOf(typeof(TMvRelationLetterModel)); }
  }
}
