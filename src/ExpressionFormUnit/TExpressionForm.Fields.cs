// ExpressionFormUnit: the fields of TExpressionForm that the first commit's TExpressionForm.cs uses and does not
// declare: the caller's formula and the working copy that the dialog edits.
namespace ExpressionFormUnit
{
    public partial class TExpressionForm
    {
        internal MideRex.TCyveviaReportExprEval FExprEval;
        internal MideRex.TCyveviaReportExprEval FTmpExprEval;
    }
}
