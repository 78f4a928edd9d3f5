/*
 * Declares an empty sealed class for this unit, with no members.
 */
namespace ModifyKindFormUnit.Units
{
    public sealed class ModifyKindFormUnit
    {
    }
}
