/*
 * Represents a label read from an XML node: the node text becomes the caption and its lang
 * attribute the language. Compare extends the inherited ordering with the language, so labels that
 * tie on the base comparison are ordered, and kept apart, by language.
 */
using Borland.Delphi;
using Borland.Vcl;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using XbrlLinkbaseItemUnit;
using XbrlUtilsUnit;
using SysUtils = Borland.Vcl.Units.SysUtils;


namespace XbrlLabelUnit
{
    [TUnitName("XbrlLabelUnit")]
    public class TXbrlLabel : TXbrlLinkbaseItem
    {
        internal string FCaption;
        internal string FLang;
        /// <summary>
        /// The language tie-break applies only when the other item is also a TXbrlLabel; a plain
        /// TXbrlLinkbaseItem search key is compared on the base fields alone.
        /// </summary>
        protected internal override int Compare(TXbrlLinkbaseItem Item)
        {
            int result = base.Compare(Item);
            if (result == 0 && Item is TXbrlLabel)
            {
                result = SysUtils.WideCompareStr(Lang, (Item as TXbrlLabel).Lang);
            }

            return result;
        }

        public TXbrlLabel([In] Borland.Vcl.IXMLNode aNode):base(aNode)
        {
            FCaption = aNode.GetText();
            FLang = TXbrlUtils.GetAttributeStr(aNode, "lang");
        }

        [Browsable(false)]
        public string Caption
        {
            get { return FCaption; }
        }

        [Browsable(false)]
        public string Lang
        {
            get { return FLang; }
        }

        static TXbrlLabel()
        {
            RuntimeHelpers.RunClassConstructor(typeof(XbrlLabelUnit.Units.XbrlLabelUnit).TypeHandle);
        }

        /// <summary>
        /// Builds a lookup key from an address label only, leaving caption and language null.
        /// </summary>
        [TIdentifier("CreateSearchKey")]
        protected internal TXbrlLabel(string aAddressLabel, [In] [DefaultParameterValue(TXbrlLinkbaseItem.cr.NO)] TXbrlLinkbaseItem.cr createRefs) : base(aAddressLabel, createRefs) { }
    }
} // end unit XbrlLabelUnit
