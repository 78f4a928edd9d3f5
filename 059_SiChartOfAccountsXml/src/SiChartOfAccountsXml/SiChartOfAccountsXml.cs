/*
 * Wraps XML elements in typed node classes for a chart-of-accounts document. TXMLMetadataType
 * turns the child elements "type", "sru-file", "guid", "based-on-guid" and "hidden_file" into
 * string, int and bool properties, reading and writing each through ChildNodes. TXMLTableType
 * returns its "column-def" and "table-data" children as typed node interfaces, which works because
 * AfterConstruction registers a node class for each of those element names. The static
 * constructors of both classes run the unit class's type initializer before either class is used.
 */
using System;
using System.Runtime.InteropServices;
using Borland.Vcl;
using Borland.Delphi.Units;

namespace SiChartOfAccountsXml
{
    [Borland.Delphi.TUnitName("SiChartOfAccountsXml")]
    public partial class TXMLMetadataType : Borland.Vcl.TXMLNode, SiChartOfAccountsXml.IXMLMetadataType, Borland.Vcl.IXMLNode
    {
        /// <summary>
        /// Reads the element's text and writes the value as the node value.
        /// </summary>
        string SiChartOfAccountsXml.IXMLMetadataType.Type_
        {
            get
            {
                return this.ChildNodes.GetNode(Borland.Vcl.OleVariantHelper.op_Implicit("type")).GetText();
            }
            set
            {
                this.ChildNodes.GetNode(Borland.Vcl.OleVariantHelper.op_Implicit("type")).SetNodeValue(Borland.Vcl.OleVariantHelper.op_Implicit(value));
            }
        }

        /// <summary>
        /// The getter converts the node's variant value implicitly to int, so "sru-file" is
        /// expected to hold a number such as "7".
        /// </summary>
        int SiChartOfAccountsXml.IXMLMetadataType.Srufile
        {
            get
            {
                return Borland.Vcl.OleVariantHelper.op_Implicit(this.ChildNodes.GetNode(Borland.Vcl.OleVariantHelper.op_Implicit("sru-file")).GetNodeValue());
            }
            set
            {
                this.ChildNodes.GetNode(Borland.Vcl.OleVariantHelper.op_Implicit("sru-file")).SetNodeValue(Borland.Vcl.OleVariantHelper.op_Implicit(value));
            }
        }

        string SiChartOfAccountsXml.IXMLMetadataType.Guid
        {
            get
            {
                return this.ChildNodes.GetNode(Borland.Vcl.OleVariantHelper.op_Implicit("guid")).GetText();
            }
            set
            {
                this.ChildNodes.GetNode(Borland.Vcl.OleVariantHelper.op_Implicit("guid")).SetNodeValue(Borland.Vcl.OleVariantHelper.op_Implicit(value));
            }
        }

        /// <summary>
        /// Unlike the other getters, this one uses FindNode, which gives null when the element is
        /// absent. It then returns "" instead of touching a missing node. Any exception during the
        /// read also yields "".
        /// </summary>
        string SiChartOfAccountsXml.IXMLMetadataType.BasedOnGuid
        {
            get
            {
                string  ar="";
           
                try
                {
                    // The lookup sits inside the try block, so a failed lookup also falls back to
                    // "".
                    Borland.Vcl.IXMLNode LNode=this.ChildNodes.FindNode("based-on-guid");
                    if (null!=(LNode))
                    {
                        ar=Borland.Vcl.OleVariantHelper.op_Implicit(LNode.GetNodeValue());
                    }
                }
                catch (System.Exception)
                {
                }
                return ar;
            }
            set
            {
                this.ChildNodes.GetNode(Borland.Vcl.OleVariantHelper.op_Implicit("based-on-guid")).SetNodeValue(Borland.Vcl.OleVariantHelper.op_Implicit(value));
            }
        }

        /// <summary>
        /// Read as a case-insensitive text flag, so "TRUE" or "True" gives true. Any other text,
        /// such as "yes" or "1", gives false.
        /// </summary>
        bool SiChartOfAccountsXml.IXMLMetadataType.HideFile
        {
            get
            {
                bool  ar;
           
                try
                {
                    // WideSameText ignores case, so the comparison with "true" is not
                    // case-sensitive.
                    ar=Borland.Vcl.Units.SysUtils.WideSameText(this.ChildNodes.GetNode(Borland.Vcl.OleVariantHelper.op_Implicit("hidden_file")).GetText(), "true");
                }
                catch (System.Exception)
                {
                    // If reading the element throws, the getter reports the flag as false instead
                    // of passing the exception on.
                    ar=false;
                }
                return ar;
            }
            set
            {
                // The setter always writes lowercase "true" or "false", so the getter reads back
                // exactly the value that was stored.
                if (value)
                {
                    this.ChildNodes.GetNode(Borland.Vcl.OleVariantHelper.op_Implicit("hidden_file")).SetNodeValue(Borland.Vcl.OleVariantHelper.op_Implicit("true"));
                }
                else
                {
                    this.ChildNodes.GetNode(Borland.Vcl.OleVariantHelper.op_Implicit("hidden_file")).SetNodeValue(Borland.Vcl.OleVariantHelper.op_Implicit("false"));
                }
            }
        }


        /// <summary>
        /// Forces the unit class's static initialization to finish before any member of this node
        /// type runs.
        /// </summary>
        static TXMLMetadataType()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(SiChartOfAccountsXml.Units.SiChartOfAccountsXml).TypeHandle);
        }

                    /// <summary>
                    /// Wraps an existing DOM node and attaches it to its parent node and owning
                    /// document.
                    /// </summary>
                    public TXMLMetadataType([System.Runtime.InteropServices.InAttribute()] Borland.Vcl.IDOMNode ADOMNode, [System.Runtime.InteropServices.InAttribute()] TXMLNode AParentNode, [System.Runtime.InteropServices.InAttribute()] Borland.Vcl.TXMLDocument OwnerDoc) : base(ADOMNode, AParentNode, OwnerDoc)
                    {
                    }

        /// <summary>
        /// Builds the node on top of a host node. The auto-create argument falls back to its
        /// Default member when it is left out.
        /// </summary>
        [Borland.Delphi.TIdentifier("CreateHosted")]
        public TXMLMetadataType(Borland.Vcl.TXMLNode HostNode, [System.Runtime.InteropServices.In(), System.Runtime.InteropServices.DefaultParameterValue(Borland.Vcl.TXMLNode.__n067d0dea821bcc8cf9e4e63a.Default)] Borland.Vcl.TXMLNode.__n067d0dea821bcc8cf9e4e63a AAutoCreate) : base(HostNode, AAutoCreate)
        {
        }


    }

    [Borland.Delphi.TUnitName("SiChartOfAccountsXml")]
    public partial class TXMLTableType : Borland.Vcl.TXMLNode, SiChartOfAccountsXml.IXMLTableType, Borland.Vcl.IXMLNode
    {
        /// <summary>
        /// The explicit cast to the interface relies on the "column-def" registration made in
        /// AfterConstruction. Without it, GetNode would return a plain node and the cast would
        /// throw.
        /// </summary>
        SiChartOfAccountsXml.IXMLColumndefType SiChartOfAccountsXml.IXMLTableType.Columndef
        {
            get
            {
                return ((SiChartOfAccountsXml.IXMLColumndefType)(this.ChildNodes.GetNode(Borland.Vcl.OleVariantHelper.op_Implicit("column-def"))));
            }
        }

        /// <summary>
        /// The same applies to "table-data", which is registered to TXMLTabledataType.
        /// </summary>
        SiChartOfAccountsXml.IXMLTabledataType SiChartOfAccountsXml.IXMLTableType.Tabledata
        {
            get
            {
                return ((SiChartOfAccountsXml.IXMLTabledataType)(this.ChildNodes.GetNode(Borland.Vcl.OleVariantHelper.op_Implicit("table-data"))));
            }
        }


        /// <summary>
        /// The registrations map element names to node classes, so that children with these names
        /// are created as the typed classes the properties cast to.
        /// </summary>
        public override void AfterConstruction()
        {
            this.RegisterChildNode("column-def", TXMLColumndefType.MetaClass.Instance, "");
            this.RegisterChildNode("table-data", TXMLTabledataType.MetaClass.Instance, "");
            // The base method is called only after both child classes are registered.
            base.AfterConstruction();
        }

        
        /// <summary>
        /// Runs the same unit class initializer as TXMLMetadataType does.
        /// </summary>
        static TXMLTableType()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(SiChartOfAccountsXml.Units.SiChartOfAccountsXml).TypeHandle);
        }

                    public TXMLTableType([System.Runtime.InteropServices.InAttribute()] Borland.Vcl.IDOMNode ADOMNode, [System.Runtime.InteropServices.InAttribute()] TXMLNode AParentNode, [System.Runtime.InteropServices.InAttribute()] Borland.Vcl.TXMLDocument OwnerDoc) : base(ADOMNode, AParentNode, OwnerDoc)
                    {
                    }

        [Borland.Delphi.TIdentifier("CreateHosted")]
        public TXMLTableType(Borland.Vcl.TXMLNode HostNode, [System.Runtime.InteropServices.In(), System.Runtime.InteropServices.DefaultParameterValue(Borland.Vcl.TXMLNode.__n067d0dea821bcc8cf9e4e63a.Default)] Borland.Vcl.TXMLNode.__n067d0dea821bcc8cf9e4e63a AAutoCreate) : base(HostNode, AAutoCreate)
        {
        }

    }
}
