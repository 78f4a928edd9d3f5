/*
 * Binds a key-ratio XML document to typed node interfaces. GetKeyRatioDefault binds a document the
 * caller already has. LoadKeyRatioDefault creates a TXMLDocument without an owner, loads it from a
 * stream and then binds it. NewKeyRatioDefault starts a fresh XML 1.0 document. All three bind the
 * root element named KeyRatioDefault, with an empty namespace, to the node class in
 * TXMLKeyRatioDefaultTypeClass.Instance, and return the result as IXMLKeyRatioDefaultType.
 */
using System.Runtime.CompilerServices;
using Borland.Delphi;
using Borland.Delphi.Units;
using Borland.Vcl;
using Borland.Vcl.Units;
using Borland.Vcl.Design;
using Borland.Vcl.Samples;
using Borland.Vcl.Units;

namespace KeyRatioXml.Units
{
    public sealed class KeyRatioXml
    {
        /// <summary>
        /// Empty, so the root binding uses no namespace URI.
        /// </summary>
        public const string TargetNamespace = "";

        /// <summary>
        /// The only public node interface here, and the return type of all three factory methods.
        /// </summary>
        public interface IXMLKeyRatioDefaultType
            : Borland.Vcl.IXMLNode
        {
        }

        private interface IXMLKeyRatioType
            : Borland.Vcl.IXMLNode
        {
        }

        private interface IXMLNamesType
            : Borland.Vcl.IXMLNode
        {
        }

        private interface IXMLDefinitionsType
            : Borland.Vcl.IXMLNode
        {
        }

        private interface IXMLLangType
            : Borland.Vcl.IXMLNode
        {
        }

        /// <summary>
        /// Implements IXMLKeyRatioDefaultType. The nested class below supplies the node class that
        /// every factory passes to GetDocBinding.
        /// </summary>
        private sealed class TXMLKeyRatioDefaultType
            : Borland.Vcl.TXMLNode
            , IXMLKeyRatioDefaultType
        {
            internal sealed class TXMLKeyRatioDefaultTypeClass
                : __n8e972a2598e87547d4d28bf6
            {
                /// <summary>
                /// One shared instance, created when the nested type is initialized and reused by
                /// all three factory methods.
                /// </summary>
                internal static TXMLKeyRatioDefaultTypeClass Instance = new TXMLKeyRatioDefaultTypeClass();
            }
        }

        private sealed class TXMLKeyRatioType
            : Borland.Vcl.TXMLNode
            , IXMLKeyRatioType
        {
        }

        private sealed class TXMLNamesType
            : Borland.Vcl.TXMLNode
            , IXMLNamesType
        {
        }

        private sealed class TXMLDefinitionsType
            : Borland.Vcl.TXMLNode
            , IXMLDefinitionsType
        {
        }

        private sealed class TXMLLangType
            : Borland.Vcl.TXMLNode
            , IXMLLangType
        {
        }

        static KeyRatioXml()
        {
RuntimeHelpers.RunClassConstructor(typeof(KeyRatioXml).TypeHandle);
RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.XmlDom).TypeHandle);
RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.XmlDoc).TypeHandle);
RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.XmlIntf).TypeHandle);
RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Variants).TypeHandle);
RuntimeHelpers.RunClassConstructor(typeof(KeyRatioVarAndConstUnit.Units.KeyRatioVarAndConstUnit).TypeHandle);
Initialize();}
        public static void Initialize() {}
        public static IXMLKeyRatioDefaultType GetKeyRatioDefault(Borland.Vcl.IXMLDocument Doc)
        {
            // Binds whatever document the caller passes in, using the literal root name
            // KeyRatioDefault, the same text as cXmlKeyRatioDefault.
            return (IXMLKeyRatioDefaultType)(object)Doc.GetDocBinding("KeyRatioDefault", (__na21253d601aa31a4612b438b )TXMLKeyRatioDefaultType.TXMLKeyRatioDefaultTypeClass.Instance, TargetNamespace);
        }

        public static IXMLKeyRatioDefaultType LoadKeyRatioDefault(Borland.Vcl.TStream Stream)
        {
            IXMLKeyRatioDefaultType Result;
            global::Borland.Vcl.IXMLDocument Doc;
            // Created with no owner component, so the document is held only through this
            // IXMLDocument reference and the node returned from it.
            Doc = new Borland.Vcl.TXMLDocument((global::System.ComponentModel.Component)null);
            // xetUnknown states no encoding, so the encoding is taken from the stream's own
            // content.
            Doc.LoadFromStream(Stream, Borland.Vcl.TXMLEncodingType.xetUnknown);
            Result = (IXMLKeyRatioDefaultType)(object)Doc.GetDocBinding("KeyRatioDefault", (__na21253d601aa31a4612b438b )TXMLKeyRatioDefaultType.TXMLKeyRatioDefaultTypeClass.Instance, TargetNamespace);
            return Result;
        }

        public static IXMLKeyRatioDefaultType NewKeyRatioDefault()
        {
            // Creates an empty XML 1.0 document; the binding gives it a KeyRatioDefault root,
            // because the document has no root element yet.
            return (IXMLKeyRatioDefaultType)(object)Borland.Vcl.Units.XmlDoc.NewXMLDocument("1.0").GetDocBinding("KeyRatioDefault", (__na21253d601aa31a4612b438b )TXMLKeyRatioDefaultType.TXMLKeyRatioDefaultTypeClass.Instance, TargetNamespace);
        }
    }
}
