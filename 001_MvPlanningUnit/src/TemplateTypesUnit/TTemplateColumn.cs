/*
 * Holds one template column: an address plus conversion-type and format strings. It also offers a
 * static helper that returns a named child element's text from an XML node, or an empty string
 * when there is nothing to read.
 */
using Borland.Vcl;
using Borland.Delphi;

namespace TemplateTypesUnit
{
    public partial class TTemplateColumn
    {
        internal string FAddress;
        internal string FCnvToType;
        internal string FFormat;

        // constructor Create(aAddress: string);
        public TTemplateColumn(string Address)
        {
            // CnvToType and Format start as empty strings rather than null, so comparisons with ""
            // work before either is set.
            FAddress = Address; FCnvToType = ""; FFormat = "";
        }

        // property Address: string read FAddress write FAddress;
        [System.ComponentModel.Browsable(false)]
        public string Address
        {
            get { return FAddress; }
            set { FAddress = value; }
        }

        // property CnvToType: string read FCnvToType write FCnvToType;
        [System.ComponentModel.Browsable(false)]
        public string CnvToType
        {
            get { return FCnvToType; }
            set { FCnvToType = value; }
        }

        // property Format: string read FFormat write FFormat;
        [System.ComponentModel.Browsable(false)]
        public string Format
        {
            get { return FFormat; }
            set { FFormat = value; }
        }
        // function ChildTextValue(ParentNode: IXMLNode; const ElementName: string): string;

        [Borland.Delphi.TMethod(4u)]
        public static string ChildTextValue(MetaTTemplateColumn Self, IXMLNode ParentNode, [System.Runtime.InteropServices.In] string ElementName)
        {
            // An empty string is returned for a null parent or a missing child, so callers cannot
            // tell absence apart from an empty element.
            string Result = "";
            if (ParentNode != null)
            {
                // The search runs over the parent's child-node list, so only direct children can
                // match.
                IXMLNode Node = ParentNode.GetChildNodes().FindNode(ElementName);
                if (Node != null)
                {
                    Result = Node.GetText();
                }
            }
            return Result;
        }
    }
}
