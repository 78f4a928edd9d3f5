// MvRoutineDescriptionUnit (001): the class references of its classes under the names the country navigation trees (CountrySpecific*) use;
// each stands for the class' own class reference (abstract, so the class keeps its own).
namespace MvRoutineDescriptionUnit
{
  partial class TMvRoutineDescription_Model
  {
    public abstract class MetaTMvRoutineDescription_Model : MvModelUnit.TMd.MetaClass { public static new MvModelUnit.TMd.MetaClass Instance => MvModelUnit.TMd.MetaOf(typeof(TMvRoutineDescription_Model)); }
  }
  partial class TMvRoutineDescriptionHeadModel
  {
    public abstract class MetaTMvRoutineDescriptionHeadModel : MvModelUnit.TMd.MetaClass { public static new MvModelUnit.TMd.MetaClass Instance => MvModelUnit.TMd.MetaOf(typeof(TMvRoutineDescriptionHeadModel)); }
  }
}
