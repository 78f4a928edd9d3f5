/*
 * Declares an empty sealed class for this unit, with no members.
 */
namespace OptionalCaptionsFormUnit.Units
{
    public sealed class OptionalCaptionsFormUnit
    {
    }
}
