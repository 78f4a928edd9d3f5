// MvFollowUpCheckListUnit (001): the class references of its classes under the names the country navigation trees (CountrySpecific*) use;
// each stands for the class' own class reference (abstract, so the class keeps its own).
namespace MvFollowUpCheckListUnit
{
  partial class TMvFollowUpCheckListModel
  {
    public abstract class MetaTMvFollowUpCheckListModel : lk { public static new lk Instance => lk.bsm; }
  }
}
