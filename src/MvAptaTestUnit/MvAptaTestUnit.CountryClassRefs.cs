// MvAptaTestUnit (001): the class references of its classes under the names the country navigation trees (CountrySpecific*) use;
// each stands for the class' own class reference (abstract, so the class keeps its own).
namespace MvAptaTestUnit
{
  partial class TMvAptaTestModel
  {
    public new abstract class MetaClass : MvModelUnit.TMd.MetaClass { public static new MvModelUnit.TMd.MetaClass Instance => MvModelUnit.TMd.MetaOf(typeof(TMvAptaTestModel)); }
    public static MvModelUnit.TMd.MetaClass MvAptaTestModelClass() => MetaClass.Instance;
  }
}
