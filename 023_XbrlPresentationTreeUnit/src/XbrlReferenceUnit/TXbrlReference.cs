/*
 * Wraps a reference node as a linkbase item with no data or ordering of its own, so sorting and
 * lookups use only the inherited comparison.
 */
using Borland.Delphi;
using Borland.Vcl;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using XbrlLinkbaseItemUnit;


namespace XbrlReferenceUnit
{
    [TUnitName("XbrlReferenceUnit")]
    public class TXbrlReference : TXbrlLinkbaseItem
    {
        public TXbrlReference( [In] Borland.Vcl.IXMLNode aNode):base(aNode)
        {
        }

        static TXbrlReference()
        {
            RuntimeHelpers.RunClassConstructor(typeof(XbrlReferenceUnit.Units.XbrlReferenceUnit).TypeHandle);
        }
        /// <summary>
        /// Creates a lookup key from an address label alone.
        /// </summary>
        [TIdentifier("CreateSearchKey")]
        protected internal TXbrlReference(string aAddressLabel, [In][DefaultParameterValue(TXbrlLinkbaseItem.cr.NO)] TXbrlLinkbaseItem.cr createRefs) : base(aAddressLabel, createRefs) { }
    }
} // end unit XbrlReferenceUnit
