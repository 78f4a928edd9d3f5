/*
 * Declares an empty sealed class for this unit, with no members.
 */
namespace EditRowExclusionsFormUnit.Units
{
    public sealed class EditRowExclusionsFormUnit
    {
    }
}
