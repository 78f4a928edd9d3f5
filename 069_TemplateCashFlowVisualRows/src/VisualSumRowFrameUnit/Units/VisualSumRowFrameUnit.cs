/*
 * Declares an empty sealed class for this unit, with no members.
 */
namespace VisualSumRowFrameUnit.Units
{
    public sealed class VisualSumRowFrameUnit
    {
    }
}
