// MvStartPlanningHeadUnit (001): the class references of its classes under the names the country navigation trees (CountrySpecific*) use;
// each stands for the class' own class reference (abstract, so the class keeps its own).
namespace MvStartPlanningHeadUnit
{
  partial class TMvStartPlanningHeadModel
  {
    public abstract class MetaTMvStartPlanningHeadModel : qp { public static new qp Instance => qp.bxn; }
  }
}
