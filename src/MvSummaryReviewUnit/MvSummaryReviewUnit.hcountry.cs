// MvSummaryReviewUnit (001): the class references of its classes under the names the country navigation trees (CountrySpecific*) use;
// each stands for the class' own class reference (abstract, so the class keeps its own).
namespace MvSummaryReviewUnit
{
  partial class TMvSummaryReviewHeadModel
  {
    public abstract class MetaTMvSummaryReviewHeadModel : MvModelUnit.TMd.MetaClass { public static new MvModelUnit.TMd.MetaClass Instance => MvModelUnit.TMd.MetaOf(typeof(TMvSummaryReviewHeadModel)); }
  }
  partial class TMvSummaryReviewOneModel
  {
    public abstract class MetaTMvSummaryReviewOneModel : MvModelUnit.TMd.MetaClass { public static new MvModelUnit.TMd.MetaClass Instance => MvModelUnit.TMd.MetaOf(typeof(TMvSummaryReviewOneModel)); }
  }
}
