// MvAssesmTopUnit (001): the class references of its classes under the names the country navigation trees (CountrySpecific*) use;
// each stands for the class' own class reference (abstract, so the class keeps its own).
namespace MvAssesmTopUnit
{
  partial class TMvAssesmTopModel
  {
    public abstract class MetaTMvAssesmTopModel : sh { public static new sh Instance => sh.bzf; }
  }
}
