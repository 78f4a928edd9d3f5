// MvDiagram_AnalysisUnit (001): the class references of its classes under the names the country navigation trees (CountrySpecific*) use;
// each stands for the class' own class reference (abstract, so the class keeps its own).
namespace MvDiagram_AnalysisUnit
{
  partial class TMvDiagram_AnalysisHead_Model
  {
    public new abstract class MetaClass : MvModelUnit.TMd.MetaClass { public static new MvModelUnit.TMd.MetaClass Instance => MvModelUnit.TMd.MetaOf(typeof(TMvDiagram_AnalysisHead_Model)); }
    public abstract class ClassRef : MetaClass { }
    public static MvModelUnit.TMd.MetaClass MvDiagram_AnalysisHead_ModelClass() => MetaClass.Instance;
  }
  partial class TMvDiagram_Analysis_Model
  {
    public new abstract class MetaClass : MvModelUnit.TMd.MetaClass { public static new MvModelUnit.TMd.MetaClass Instance => MvModelUnit.TMd.MetaOf(typeof(TMvDiagram_Analysis_Model)); }
    public abstract class ClassRef : MetaClass { }
    public static MvModelUnit.TMd.MetaClass MvDiagram_Analysis_ModelClass() => MetaClass.Instance;
  }
}
