/*
 * Internal type whose constructor takes a post string and a step model and has an empty body.
 */
using MvAuditStepModelsUnit;

namespace MvSummaryReviewUnit
{
#pragma warning disable 109
    internal partial class TExtraStepsObj
    {

        public TExtraStepsObj(
            string aPost,
            MvAuditStepModelsUnit.TStepMd aStepModel
            )
        {

        } // }}
    }
}
