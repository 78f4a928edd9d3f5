/*
 * Declares an empty sealed class that holds no members or state.
 */
namespace MvErrorNotationSummaryFrameUnit.Units
{
    public sealed class MvErrorNotationSummaryFrameUnit
    {
    }
}
