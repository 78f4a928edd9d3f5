// MvOtherInformationTopUnit (001): the class references of its classes under the names the country navigation trees (CountrySpecific*) use;
// each stands for the class' own class reference (abstract, so the class keeps its own).
namespace MvOtherInformationTopUnit
{
  partial class TMvOtherInformationTopModel
  {
    public abstract class MetaTMvOtherInformationTopModel : sa { public static new sa Instance => sa.byy; }
  }
}
