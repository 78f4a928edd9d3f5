// MvAnalysisHeadUnit (001): the class references of its classes under the names the country navigation trees (CountrySpecific*) use;
// each stands for the class' own class reference (abstract, so the class keeps its own).
namespace MvAnalysisHeadUnit
{
  partial class TMvAnalysisHeadModel
  {
    public abstract class ClassRef : MvModelUnit.TMd.MetaClass { public static new MvModelUnit.TMd.MetaClass Instance => MvModelUnit.TMd.MetaOf(typeof(TMvAnalysisHeadModel)); }
  }
}
