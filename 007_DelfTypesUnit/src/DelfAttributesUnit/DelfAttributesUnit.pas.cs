/*
 * Lists attribute value kinds; dakUnknown is 0, so it is the default value.
 */
namespace DelfAttributesUnit
{
    public enum TDelfAttributeKind : byte
    {
        dakUnknown = 0,
        dakString,
        dakInt,
        dakFloat
    }
}
