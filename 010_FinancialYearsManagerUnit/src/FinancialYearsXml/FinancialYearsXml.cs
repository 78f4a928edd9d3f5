/*
 * Describes an XML document of financial years as typed node interfaces and the node classes that
 * implement them. The root node carries an integer Version and a Years collection. The collection
 * is indexed by position and yields year nodes, each with a StartDate and an EndDate. Each node
 * class has a metaclass that lets the XML framework create it in two ways. One wraps an existing
 * DOM node with its parent and owning document; the other makes a new node against a host node at
 * a place chosen by Where.
 */
namespace FinancialYearsXml {
    using System;
    using System.Runtime.InteropServices;
    using Borland.Delphi;
    using Borland.Vcl;
    
    [Borland.Delphi.TUnitNameAttribute("FinancialYearsXml")]
    [System.Runtime.InteropServices.GuidAttribute("A8215748-830C-4FB8-AFB1-354C212F4AA8")]
    public interface IXMLFinancialYearsType : Borland.Vcl.IXMLNode {
        [System.ComponentModel.BrowsableAttribute(false)]
        int Version {
            get;
            set;
        }
        
        [System.ComponentModel.BrowsableAttribute(false)]
        IXMLYearsType Years {
            get;
        }
    }
    
    [Borland.Delphi.TUnitNameAttribute("FinancialYearsXml")]
    [System.Runtime.InteropServices.GuidAttribute("81CF0911-C544-4AE6-A058-5EAA47B757C2")]
    public interface IXMLYearType : Borland.Vcl.IXMLNode {
        [System.ComponentModel.BrowsableAttribute(false)]
        Borland.Delphi.TDateTime StartDate {
            get;
            set;
        }
        
        [System.ComponentModel.BrowsableAttribute(false)]
        Borland.Delphi.TDateTime EndDate {
            get;
            set;
        }
    }
    
    [Borland.Delphi.TUnitNameAttribute("FinancialYearsXml")]
    [System.Runtime.InteropServices.GuidAttribute("28E78D8B-2AD5-49DE-92AD-DB78215B6474")]
    public interface IXMLYearsType : Borland.Vcl.IXMLNodeCollection, Borland.Vcl.IXMLNode {
        /// <summary>
        /// IndexerName makes this indexer compile to a property called Year, with accessor
        /// get_Year. That is the name languages without indexer syntax see.
        /// </summary>
        [System.Runtime.CompilerServices.IndexerName("Year")]
        [System.ComponentModel.BrowsableAttribute(false)]
        IXMLYearType this[int Index] {
            get;
        }
        
        IXMLYearType Add();
        
        IXMLYearType Insert([System.Runtime.InteropServices.InAttribute()] int Index);
    }
}

namespace FinancialYearsXml {
    [Borland.Delphi.TUnitNameAttribute("FinancialYearsXml")]
    public partial class TXMLFinancialYearsType : Borland.Vcl.TXMLNode, IXMLFinancialYearsType, Borland.Vcl.IXMLNode {
        [System.Runtime.InteropServices.ComVisibleAttribute(false)]
        [System.CLSCompliant(false)]
        public partial class MetaClass : Borland.Vcl.TXMLNode.__n17bedd6b75175d1b5022f6ee {
            /// <summary>
            /// Records the root node class's type handle and links the metaclass to the one for
            /// TXMLNode.
            /// </summary>
            public MetaClass() {
                FInstanceTypeHandle = typeof(TXMLFinancialYearsType).TypeHandle;
                FClassParent = Borland.Vcl.TXMLNode.__n17bedd6b75175d1b5022f6ee.__nb235c1e93c71e7796b98d39c;
            }
            
            static MetaClass() {
                Instance = new TXMLFinancialYearsType.MetaClass();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TXMLFinancialYearsType).TypeHandle);
            }
            
            /// <summary>
            /// Builds the root node object from an existing DOM node, its parent node and the
            /// owning document, passing all three on unchanged.
            /// </summary>
            public override object __n44d8890f883820620ec58307([System.Runtime.InteropServices.InAttribute()] Borland.Vcl.IDOMNode ADOMNode, [System.Runtime.InteropServices.InAttribute()] Borland.Vcl.TXMLNode AParentNode, [System.Runtime.InteropServices.InAttribute()] Borland.Vcl.TXMLDocument OwnerDoc) {
                return new TXMLFinancialYearsType(ADOMNode, AParentNode, OwnerDoc);
            }
            
            /// <summary>
            /// Builds the node against HostNode. Where defaults to the zero value of its enum type
            /// when the caller leaves it to the recorded default.
            /// </summary>
            public override object __nf13772e5a09d564c03722dfc(Borland.Vcl.TXMLNode HostNode, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.DefaultParameterValueAttribute(default(Borland.Vcl.TXMLNode.__n067d0dea821bcc8cf9e4e63a))] Borland.Vcl.TXMLNode.__n067d0dea821bcc8cf9e4e63a Where) {
                return new TXMLFinancialYearsType(HostNode, Where);
            }
        }
    }
}

namespace FinancialYearsXml {
    [Borland.Delphi.TUnitNameAttribute("FinancialYearsXml")]
    public partial class TXMLYearsType : Borland.Vcl.TXMLNodeCollection, IXMLYearsType, Borland.Vcl.IXMLNode, Borland.Vcl.IXMLNodeCollection {
        [System.Runtime.InteropServices.ComVisibleAttribute(false)]
        [System.CLSCompliant(false)]
        public partial class MetaClass : Borland.Vcl.TXMLNodeCollection.__n571777957b6ffe8ddc66c3be {
            /// <summary>
            /// Same pattern as the root's metaclass, but the parent link comes from
            /// TXMLNodeCollection's metaclass, matching the collection base class.
            /// </summary>
            public MetaClass() {
                FInstanceTypeHandle = typeof(TXMLYearsType).TypeHandle;
                FClassParent = Borland.Vcl.TXMLNodeCollection.__n571777957b6ffe8ddc66c3be.__nb235c1e93c71e7796b98d39c;
            }
            
            static MetaClass() {
                Instance = new TXMLYearsType.MetaClass();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TXMLYearsType).TypeHandle);
            }
            
            public override object __n44d8890f883820620ec58307([System.Runtime.InteropServices.InAttribute()] Borland.Vcl.IDOMNode ADOMNode, [System.Runtime.InteropServices.InAttribute()] Borland.Vcl.TXMLNode AParentNode, [System.Runtime.InteropServices.InAttribute()] Borland.Vcl.TXMLDocument OwnerDoc) {
                return new TXMLYearsType(ADOMNode, AParentNode, OwnerDoc);
            }
            
            /// <summary>
            /// Overrides the collection base's host-node factory, so collection nodes made through
            /// a base metaclass reference come out as TXMLYearsType.
            /// </summary>
            public override object __nf13772e5a09d564c03722dfc(Borland.Vcl.TXMLNode HostNode, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.DefaultParameterValueAttribute(default(Borland.Vcl.TXMLNode.__n067d0dea821bcc8cf9e4e63a))] Borland.Vcl.TXMLNode.__n067d0dea821bcc8cf9e4e63a Where) {
                return new TXMLYearsType(HostNode, Where);
            }
        }
    }
}

namespace FinancialYearsXml {
    [Borland.Delphi.TUnitNameAttribute("FinancialYearsXml")]
    public partial class TXMLYearType : Borland.Vcl.TXMLNode, IXMLYearType, Borland.Vcl.IXMLNode {
        [System.Runtime.InteropServices.ComVisibleAttribute(false)]
        [System.CLSCompliant(false)]
        public partial class MetaClass : Borland.Vcl.TXMLNode.__n17bedd6b75175d1b5022f6ee {
            /// <summary>
            /// Each year node's metaclass links to TXMLNode's metaclass, like the root's, because
            /// TXMLYearType is a plain node.
            /// </summary>
            public MetaClass() {
                FInstanceTypeHandle = typeof(TXMLYearType).TypeHandle;
                FClassParent = Borland.Vcl.TXMLNode.__n17bedd6b75175d1b5022f6ee.__nb235c1e93c71e7796b98d39c;
            }
            
            static MetaClass() {
                Instance = new TXMLYearType.MetaClass();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TXMLYearType).TypeHandle);
            }
            
            public override object __n44d8890f883820620ec58307([System.Runtime.InteropServices.InAttribute()] Borland.Vcl.IDOMNode ADOMNode, [System.Runtime.InteropServices.InAttribute()] Borland.Vcl.TXMLNode AParentNode, [System.Runtime.InteropServices.InAttribute()] Borland.Vcl.TXMLDocument OwnerDoc) {
                return new TXMLYearType(ADOMNode, AParentNode, OwnerDoc);
            }
            
            /// <summary>
            /// Where is handed on as given, so the caller alone decides where the new year node
            /// goes relative to HostNode.
            /// </summary>
            public override object __nf13772e5a09d564c03722dfc(Borland.Vcl.TXMLNode HostNode, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.DefaultParameterValueAttribute(default(Borland.Vcl.TXMLNode.__n067d0dea821bcc8cf9e4e63a))] Borland.Vcl.TXMLNode.__n067d0dea821bcc8cf9e4e63a Where) {
                return new TXMLYearType(HostNode, Where);
            }
        }
    }
}
