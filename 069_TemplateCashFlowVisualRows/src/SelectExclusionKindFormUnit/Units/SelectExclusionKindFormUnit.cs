/*
 * Declares an empty sealed class for this unit, with no members.
 */
namespace SelectExclusionKindFormUnit.Units
{
    public sealed class SelectExclusionKindFormUnit
    {
    }
}
