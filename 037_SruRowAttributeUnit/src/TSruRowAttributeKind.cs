/*
 * Two SRU flavours, stored as a byte: sei1 is 0 and sei2 is 1.
 */
namespace SruRowAttributeUnit
{
    using Borland.Delphi;

    [TUnitName("SruRowAttributeUnit")]
    public enum TSruRowAttributeKind : byte
    {
        sei1,
        sei2
    }
}
