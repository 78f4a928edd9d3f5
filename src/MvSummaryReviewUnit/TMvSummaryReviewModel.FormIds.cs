// MvSummaryReviewUnit (001): the summary review models' form ids, as their left-out halves (TMvSummaryReviewHeadModel.cs,
// TMvSummaryReviewOneModel.Repeat.cs) give them.
namespace MvSummaryReviewUnit
{
  partial class TMvSummaryReviewHeadModel { partial class mt { public override string HardCodedFormId() => "Summary Review Head"; } }
  partial class TMvSummaryReviewOneModel { partial class mf { public override string HardCodedFormId() => "Summary Review"; } }
}
