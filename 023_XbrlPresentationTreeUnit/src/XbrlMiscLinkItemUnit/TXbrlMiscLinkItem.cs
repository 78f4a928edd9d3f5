/*
 * Stores a linkbase item of any element kind, recording the node's local name as its kind. Compare
 * breaks ties in the base ordering by kind, but only when both items are TXbrlMiscLinkItem and
 * both kinds are set.
 */
using Borland.Delphi;
using Borland.Vcl;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using XbrlLinkbaseItemUnit;
using SysUtils = Borland.Vcl.Units.SysUtils;


namespace XbrlMiscLinkItemUnit
{
    [TUnitName("XbrlMiscLinkItemUnit")]
    public class TXbrlMiscLinkItem : TXbrlLinkbaseItem
    {
        internal string FKind;
        /// <summary>
        /// Search keys made by the address-label constructor leave FKind null, so they match an
        /// item of any kind that ties on the base ordering.
        /// </summary>
        protected internal override int Compare(TXbrlLinkbaseItem Item)
        {
            int result = base.Compare(Item);
            if (result == 0 && Item is TXbrlMiscLinkItem && FKind != null && (Item as TXbrlMiscLinkItem).FKind != null)
            {
                result = SysUtils.WideCompareStr(FKind, (Item as TXbrlMiscLinkItem).FKind);
            }

            return result;
        }

        public TXbrlMiscLinkItem( [In] Borland.Vcl.IXMLNode aNode):base(aNode)
        {
            FKind = aNode.GetLocalName();
        }

        static TXbrlMiscLinkItem()
        {
            RuntimeHelpers.RunClassConstructor(typeof(XbrlMiscLinkItemUnit.Units.XbrlMiscLinkItemUnit).TypeHandle);
        }
        [TIdentifier("CreateSearchKey")]
        protected internal TXbrlMiscLinkItem(string aAddressLabel, [In][DefaultParameterValue(TXbrlLinkbaseItem.cr.NO)] TXbrlLinkbaseItem.cr createRefs) : base(aAddressLabel, createRefs) { }
    }
} // end unit XbrlMiscLinkItemUnit
