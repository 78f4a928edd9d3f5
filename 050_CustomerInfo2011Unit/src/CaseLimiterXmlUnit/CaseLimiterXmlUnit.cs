/*
 * Declares typed XML node interfaces for a list of cases, plus class-reference types for their
 * node classes. IXMLCasesType is a node collection with MaxCases and UsedCases counts and an
 * indexer, Add and Insert that hand back IXMLCaseType items; each item has an integer State and
 * three strings. Each node class gets a metaclass that stores one instance from its static
 * constructor. Its two factories build a node either from a DOM node with its parent and owning
 * document or from a host node.
 */
using System;
using System.Runtime.CompilerServices;
using Borland.Delphi;
using Borland.Vcl;
using Borland.VclXmlRtl;

namespace CaseLimiterXmlUnit {
    /// <summary>
    /// Browsable(false) on each member keeps these properties out of design-time property lists,
    /// and the Guid attribute gives the interface a fixed identifier for COM.
    /// </summary>
    [TUnitName("CaseLimiterXmlUnit")]
    [System.Runtime.InteropServices.Guid("D735FAD8-DCE3-49D3-BE6F-5FFE62ED3A04")]
    public interface IXMLCasesType : IXMLNodeCollection {
        // Property Accessors:
        [System.ComponentModel.Browsable(false)]
        int MaxCases
        {
            get;
            set;
        }
        [System.ComponentModel.Browsable(false)]
        int UsedCases
        {
            get;
            set;
        }
        
        // Methods and Properties:
        [System.Runtime.CompilerServices.IndexerName("Case_")]
        [System.ComponentModel.Browsable(false)]
        IXMLCaseType this[int Index]
        {
            // Because of IndexerName, the indexer is emitted under the name Case_, which is the
            // name other .NET languages see for it.
            get;
        }
        /// <summary>
        /// Add and Insert both return IXMLCaseType, so callers get the typed case node without
        /// casting from the collection's base node type.
        /// </summary>
        IXMLCaseType Add();
        IXMLCaseType Insert([System.Runtime.InteropServices.In] int Index);
    }
    
    /// <summary>
    /// Each of the four members has both a getter and a setter, so case entries can be read and
    /// edited through this interface.
    /// </summary>
    [TUnitName("CaseLimiterXmlUnit")]
    [System.Runtime.InteropServices.Guid("8F503D51-B5E8-4E1D-9DDA-2ACE11F2744A")]
    public interface IXMLCaseType : IXMLNode {
        // Property Accessors:
        [System.ComponentModel.Browsable(false)]
        int State
        {
            get;
            set;
        }
        [System.ComponentModel.Browsable(false)]
        string Key
        {
            get;
            set;
        }
        [System.ComponentModel.Browsable(false)]
        string Description1
        {
            get;
            set;
        }
        [System.ComponentModel.Browsable(false)]
        string Description2
        {
            get;
            set;
        }
    }
    
    [TUnitName("CaseLimiterXmlUnit")]
    public partial class TXMLCasesType : TXMLNodeCollection, IXMLCasesType {
        [System.Runtime.InteropServices.ComVisible(false)]
        [System.CLSCompliant(false)]
        public class TXMLCasesTypeClass : TXMLNodeCollection.__n571777957b6ffe8ddc66c3be {
            public TXMLCasesTypeClass() {
                FInstanceTypeHandle = typeof(TXMLCasesType).TypeHandle;
                FClassParent = TXMLNodeCollection.__n571777957b6ffe8ddc66c3be.__nb235c1e93c71e7796b98d39c;
            }
            static TXMLCasesTypeClass() {
                TXMLCasesType.ah = new TXMLCasesType.TXMLCasesTypeClass();
                RuntimeHelpers.RunClassConstructor(typeof(TXMLCasesType).TypeHandle);
            }
            /// <summary>
            /// Builds the collection node around an existing DOM node, its parent node and the
            /// owning document, forwarding all three unchanged.
            /// </summary>
            public override object __n44d8890f883820620ec58307(IDOMNode ADOMNode, TXMLNode AParentNode, TXMLDocument OwnerDoc) {
                return new TXMLCasesType(ADOMNode, AParentNode, OwnerDoc);
            }
            /// <summary>
            /// Alternative factory taking a host node; Env has a default, so it can be called with
            /// the host alone.
            /// </summary>
            public override object __nf13772e5a09d564c03722dfc(TXMLNode HostNode, TXMLNode.__n067d0dea821bcc8cf9e4e63a Env = default(TXMLNode.__n067d0dea821bcc8cf9e4e63a)) {
                return new TXMLCasesType(HostNode, Env);
            }
        }
    }
    
    [TUnitName("CaseLimiterXmlUnit")]
    public partial class TXMLCaseType : TXMLNode, IXMLCaseType {
        [System.Runtime.InteropServices.ComVisible(false)]
        [System.CLSCompliant(false)]
        public class TXMLCaseTypeClass : TXMLNode.__n17bedd6b75175d1b5022f6ee {
            public TXMLCaseTypeClass() {
                FInstanceTypeHandle = typeof(TXMLCaseType).TypeHandle;
                FClassParent = TXMLNode.__n17bedd6b75175d1b5022f6ee.__nb235c1e93c71e7796b98d39c;
            }
            /// <summary>
            /// As with the collection's metaclass, the instance is stored before
            /// RunClassConstructor forces TXMLCaseType's type initializer.
            /// </summary>
            static TXMLCaseTypeClass() {
                TXMLCaseType.ai = new TXMLCaseType.TXMLCaseTypeClass();
                RuntimeHelpers.RunClassConstructor(typeof(TXMLCaseType).TypeHandle);
            }
            public override object __n44d8890f883820620ec58307(IDOMNode ADOMNode, TXMLNode AParentNode, TXMLDocument OwnerDoc) {
                return new TXMLCaseType(ADOMNode, AParentNode, OwnerDoc);
            }
            public override object __nf13772e5a09d564c03722dfc(TXMLNode HostNode, TXMLNode.__n067d0dea821bcc8cf9e4e63a Env = default(TXMLNode.__n067d0dea821bcc8cf9e4e63a)) {
                return new TXMLCaseType(HostNode, Env);
            }
        }
    }
}
