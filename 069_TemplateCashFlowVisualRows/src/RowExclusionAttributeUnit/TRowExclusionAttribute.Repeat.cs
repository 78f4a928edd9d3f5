/*
 * Declares TRowExclusionAttribute, a TCustomRowAttribute whose constructor forwards the attribute
 * kind to its base.
 */
using Borland.Delphi;
using Borland.Vcl;
using AccountRowManagerTypes;

namespace RowExclusionAttributeUnit
{
    [TUnitName("RowExclusionAttributeUnit")]
    public class TRowExclusionAttribute : RowAttributeUnit.TCustomRowAttribute
    {
        public TRowExclusionAttribute(TRowAttributeKind aKind)
            :
            base(aKind)
        {
        }
    }
}
