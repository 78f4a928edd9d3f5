// MvSummaryJudgeMentListUnit (001): the class references of its classes under the names the country navigation trees (CountrySpecific*) use;
// each stands for the class' own class reference (abstract, so the class keeps its own).
namespace MvSummaryJudgeMentListUnit
{
  partial class TMvSummaryJudgementListModel
  {
    public abstract class MetaTMvSummaryJudgementListModel : MvModelUnit.TMd.MetaClass { public static new MvModelUnit.TMd.MetaClass Instance => MvModelUnit.TMd.MetaOf(typeof(TMvSummaryJudgementListModel)); }
  }
}
