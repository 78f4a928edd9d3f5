/*
 * Declares read-only typed XML node interfaces for certificate restrictions at application and
 * module level, plus class-reference types for their node classes. Both interfaces expose an
 * expiry as TDateTime and maximum user and case counts, and only the application-level one adds
 * AllowNetwork. Each node class gets a metaclass that stores one instance from its static
 * constructor. Its two factory overrides build the node either from a DOM node with its parent and
 * owning document or from a host node.
 */
using System;
using System.Runtime.CompilerServices;
using Borland.Delphi;
using Borland.Vcl;
using Borland.VclXmlRtl;

namespace CertificateRightsXml {
    /// <summary>
    /// Every member has only a getter, so code holding this interface can read the limits but
    /// cannot change them through it; Browsable(false) keeps them out of design-time property
    /// lists.
    /// </summary>
    [TUnitName("CertificateRightsXml")]
    [System.Runtime.InteropServices.Guid("3D5E15E3-AF21-4724-8B0C-9DF666EF5DC3")]
    public interface IXMLAppRestrictionsType : IXMLNode {
        // Property Accessors:
        [System.ComponentModel.Browsable(false)]
        bool AllowNetwork
        {
            get;
        }
        [System.ComponentModel.Browsable(false)]
        TDateTime ExpiryDate
        {
            get;
        }
        [System.ComponentModel.Browsable(false)]
        int MaxUserCount
        {
            get;
        }
        [System.ComponentModel.Browsable(false)]
        int MaxCasesCount
        {
            get;
        }
    }
    
    /// <summary>
    /// Has the same limits as IXMLAppRestrictionsType except AllowNetwork, and is likewise
    /// get-only; TCertificateModuleInfo can be built from a node of this type.
    /// </summary>
    [TUnitName("CertificateRightsXml")]
    [System.Runtime.InteropServices.Guid("A7467D03-0A09-4633-BC28-190C32765CE8")]
    public interface IXMLModuleRestrictionsType : IXMLNode {
        // Property Accessors:
        [System.ComponentModel.Browsable(false)]
        TDateTime ExpiryDate
        {
            get;
        }
        [System.ComponentModel.Browsable(false)]
        int MaxUserCount
        {
            get;
        }
        [System.ComponentModel.Browsable(false)]
        int MaxCasesCount
        {
            get;
        }
    }
    
    [TUnitName("CertificateRightsXml")]
    public partial class TXMLAppRestrictionsType : TXMLNode, IXMLAppRestrictionsType {
        [System.Runtime.InteropServices.ComVisible(false)]
        [System.CLSCompliant(false)]
        public class TXMLAppRestrictionsTypeClass : TXMLNode.__n17bedd6b75175d1b5022f6ee {
            /// <summary>
            /// Points FInstanceTypeHandle at TXMLAppRestrictionsType and takes FClassParent from
            /// the TXMLNode metaclass's static __nb235c1e93c71e7796b98d39c, chaining this class
            /// reference to TXMLNode's.
            /// </summary>
            public TXMLAppRestrictionsTypeClass() {
                FInstanceTypeHandle = typeof(TXMLAppRestrictionsType).TypeHandle;
                FClassParent = TXMLNode.__n17bedd6b75175d1b5022f6ee.__nb235c1e93c71e7796b98d39c;
            }
            /// <summary>
            /// Stores the metaclass instance on the node class first and then forces that class's
            /// type initializer, which the runtime runs no more than once.
            /// </summary>
            static TXMLAppRestrictionsTypeClass() {
                TXMLAppRestrictionsType.ae = new TXMLAppRestrictionsType.TXMLAppRestrictionsTypeClass();
                RuntimeHelpers.RunClassConstructor(typeof(TXMLAppRestrictionsType).TypeHandle);
            }
            public override object __n44d8890f883820620ec58307(IDOMNode ADOMNode, TXMLNode AParentNode, TXMLDocument OwnerDoc) {
                return new TXMLAppRestrictionsType(ADOMNode, AParentNode, OwnerDoc);
            }
            public override object __nf13772e5a09d564c03722dfc(TXMLNode HostNode, TXMLNode.__n067d0dea821bcc8cf9e4e63a Env = default(TXMLNode.__n067d0dea821bcc8cf9e4e63a)) {
                return new TXMLAppRestrictionsType(HostNode, Env);
            }
        }
    }
    
    [TUnitName("CertificateRightsXml")]
    public partial class TXMLModuleRestrictionsType : TXMLNode, IXMLModuleRestrictionsType {
        [System.CLSCompliant(false)]
        [System.Runtime.InteropServices.ComVisible(false)]
        public class TXMLModuleRestrictionsTypeClass : TXMLNode.__n17bedd6b75175d1b5022f6ee {
            /// <summary>
            /// Uses the same wiring as the application-level metaclass, here for
            /// TXMLModuleRestrictionsType.
            /// </summary>
            public TXMLModuleRestrictionsTypeClass() {
                FInstanceTypeHandle = typeof(TXMLModuleRestrictionsType).TypeHandle;
                FClassParent = TXMLNode.__n17bedd6b75175d1b5022f6ee.__nb235c1e93c71e7796b98d39c;
            }
            static TXMLModuleRestrictionsTypeClass() {
                TXMLModuleRestrictionsType.af = new TXMLModuleRestrictionsType.TXMLModuleRestrictionsTypeClass();
                RuntimeHelpers.RunClassConstructor(typeof(TXMLModuleRestrictionsType).TypeHandle);
            }
            public override object __n44d8890f883820620ec58307(IDOMNode ADOMNode, TXMLNode AParentNode, TXMLDocument OwnerDoc) {
                return new TXMLModuleRestrictionsType(ADOMNode, AParentNode, OwnerDoc);
            }
            /// <summary>
            /// Env defaults to its zero value, so this factory can be called with the host node
            /// alone.
            /// </summary>
            public override object __nf13772e5a09d564c03722dfc(TXMLNode HostNode, TXMLNode.__n067d0dea821bcc8cf9e4e63a Env = default(TXMLNode.__n067d0dea821bcc8cf9e4e63a)) {
                return new TXMLModuleRestrictionsType(HostNode, Env);
            }
        }
    }
}
