/*
 * Declares an empty sealed class with no members or behavior.
 */
namespace IdBaseFrameUnit.Units
{
    public sealed class IdBaseFrameUnit
    {
    }
}
