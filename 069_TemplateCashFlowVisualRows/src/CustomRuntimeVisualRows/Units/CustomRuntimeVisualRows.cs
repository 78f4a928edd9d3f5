/*
 * Declares an empty sealed class for this unit, with no members.
 */
namespace CustomRuntimeVisualRows.Units
{
    public sealed class CustomRuntimeVisualRows
    {
    }
}
