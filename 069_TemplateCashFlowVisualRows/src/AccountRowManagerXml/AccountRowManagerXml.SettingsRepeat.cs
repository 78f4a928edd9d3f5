/*
 * Declares three XML binding node classes for visual and attribute settings, and each one
 * implements its matching interface. TXMLVisualSettings and TXMLAttributeSetting derive from
 * TXMLNode. TXMLAttributeSettings derives from TXMLNodeCollection, so it stands for a list node
 * rather than a single node. Every constructor passes the DOM node, parent node and owner document
 * to its base unchanged.
 */
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Vcl;

namespace AccountRowManagerXml
{
    [TUnitName("AccountRowManagerXml")]
    public class TXMLVisualSettings : TXMLNode, IXMLVisualSettings
    {
        public TXMLVisualSettings([In] IDOMNode ADOMNode, [In] TXMLNode AParentNode, [In] TXMLDocument OwnerDoc)
            :
            base(ADOMNode, AParentNode, OwnerDoc)
        {
        }
    }
    /// <summary>
    /// The collection of attribute setting nodes takes the same three constructor arguments as the
    /// single-node classes.
    /// </summary>
    [TUnitName("AccountRowManagerXml")]
    public class TXMLAttributeSettings : TXMLNodeCollection, IXMLAttributeSettings
    {
        public TXMLAttributeSettings([In] IDOMNode ADOMNode, [In] TXMLNode AParentNode, [In] TXMLDocument OwnerDoc)
            :
            base(ADOMNode, AParentNode, OwnerDoc)
        {
        }
    }
    [TUnitName("AccountRowManagerXml")]
    public class TXMLAttributeSetting : TXMLNode, IXMLAttributeSetting
    {
        public TXMLAttributeSetting([In] IDOMNode ADOMNode, [In] TXMLNode AParentNode, [In] TXMLDocument OwnerDoc)
            :
            base(ADOMNode, AParentNode, OwnerDoc)
        {
        }
    }
}
