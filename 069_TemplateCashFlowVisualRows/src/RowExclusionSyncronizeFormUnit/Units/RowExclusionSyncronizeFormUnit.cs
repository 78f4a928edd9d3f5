/*
 * Declares an empty sealed class for this unit, with no members.
 */
namespace RowExclusionSyncronizeFormUnit.Units
{
    public sealed class RowExclusionSyncronizeFormUnit
    {
    }
}
