// GenericCheckListDocumentUnit (001): the class references of its classes under the names the country navigation trees (CountrySpecific*) use;
// each stands for the class' own class reference (abstract, so the class keeps its own).
namespace GenericCheckListDocumentUnit
{
  partial class TGenericCheckListModel
  {
    public abstract class MetaTGenericCheckListModel : MvModelUnit.TMd.MetaClass { public static new MvModelUnit.TMd.MetaClass Instance => MvModelUnit.TMd.MetaOf(typeof(TGenericCheckListModel)); }
    public abstract class kk : MetaTGenericCheckListModel { public static MvModelUnit.TMd.MetaClass brm => Instance; }
  }
}
