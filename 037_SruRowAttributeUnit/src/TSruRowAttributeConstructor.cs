/*
 * Factory callback that builds a TSruRowAttribute for either of the two registered SRU ids,
 * passing the caller's row kind through.
 */
using RowAttributeUnit;
using RowAttributeFactoryUnit;
using AccountRowManagerTypes;

namespace SruRowAttributeUnit
{
    class TSruRowAttributeConstructor : IRowAttributeConstructor
    {
        public IRowAttribute CreateRowAttribute(string aId, TRowAttributeKind aKind)
        {
            IRowAttribute Result;
            // Any other id yields null rather than throwing.
            if (aId == "{7CDE5A68-D72C-436D-932E-6B98EAF4C06C}") Result = new TSruRowAttribute(aKind, TSruRowAttributeKind.sei1);
            else if (aId == "{75A9EE8A-8FA7-4792-83F6-2F2EE0DA1E95}") Result = new TSruRowAttribute(aKind, TSruRowAttributeKind.sei2);
            else Result = null;
            return Result;
        }
    }
}
