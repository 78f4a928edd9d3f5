/*
 * Reads, creates and extends XML documents bound to typed row-manager element interfaces. The two
 * LoadDataRowManager overloads and NewDataRowManager return a typed binding of a document's
 * datarowmanager root, taken from a file, a stream or a fresh document. The three GetUnknown
 * methods each parse an XML fragment into a temporary document and bind its root to the expected
 * type. They then append a deep imported copy of that root under a node of an existing document.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Vcl;
using AccountRowManagerTypes;
using AccountRowManagerTypes.Units;
using AccountRows;
using AccountRows.Units;

namespace AccountRowManagerXml.Units {
	/// <summary>
	/// Unit AccountRowManagerXml
	/// </summary>
	public sealed class AccountRowManagerXml {
		/// <summary>Constant TargetNamespace</summary>
		public const string TargetNamespace = "";
		/// <summary>Constant DefaultVisualSettingsElement</summary>
		public const string DefaultVisualSettingsElement = "default-visual-settings";
		/// <summary>Constant ARMXmlVersion</summary>
		public const string ARMXmlVersion = "1.7";
		/// <summary>Constant ARMFirstVersionToRead</summary>
		public const string ARMFirstVersionToRead = "1.3";
		/// <summary>Constant ARMKindXmlStr</summary>
		public static readonly string[] ARMKindXmlStr;
		#region Constructors
		static AccountRowManagerXml()
		{
			RuntimeHelpers.RunClassConstructor(typeof(AccountRowManagerXml).TypeHandle);
			// Filled before the dependency units below start, so the three strings are in place
			// when they initialize.
			ARMKindXmlStr = new string[] {"Other", "IS", "BS"};
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.XmlDom).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.XmlDoc).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.XmlIntf).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(AccountRowManagerTypes.Units.AccountRowManagerTypes).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Variants).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(AccountRows.Units.AccountRows).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.StrUtils).TypeHandle);
			__init__();
		}
		#endregion
		public static IXMLDataRowManagerType LoadDataRowManager([In] System.String FileName)
		{
			// LoadXMLDocument reads and parses the file; its root is then bound as datarowmanager
			// under TargetNamespace and cast to the typed interface.
			IXMLDocument Doc = Borland.Vcl.Units.XmlDoc.LoadXMLDocument(FileName);
			return (IXMLDataRowManagerType) Doc.GetDocBinding("datarowmanager", TXMLDataRowManagerType.ClassMeta.Instance, TargetNamespace);
		}
		public static IXMLDataRowManagerType LoadDataRowManager([In] TStream Stream)
		{
			IXMLDocument Doc = new TXMLDocument(null);
			// Unlike the file overload, this builds an empty document and loads the stream into
			// it; xetUnknown leaves the encoding to be taken from the data.
			Doc.LoadFromStream(Stream, TXMLEncodingType.xetUnknown);
			return (IXMLDataRowManagerType) Doc.GetDocBinding("datarowmanager", TXMLDataRowManagerType.ClassMeta.Instance, TargetNamespace);
		}
		public static IXMLDataRowManagerType NewDataRowManager()
		{
			// Binds an empty 1.0 document to the datarowmanager root, giving the caller a typed
			// root to fill.
			return (IXMLDataRowManagerType) Borland.Vcl.Units.XmlDoc.NewXMLDocument("1.0").GetDocBinding("datarowmanager", TXMLDataRowManagerType.ClassMeta.Instance, TargetNamespace);
		}
		public static void GetUnknownRowAttribute(System.String Xml, IXMLRowAttributesType XMLRowAttributes)
		{
			IXMLDocument IntfDoc;
			IXMLRowAttributeType RowAttribute;
			IDOMNode NewNode;
			IntfDoc = new TXMLDocument(null);
			// Setting the text and then activating the document parses Xml. Activation must follow
			// the assignment, because GetDocBinding below needs the parsed tree.
			IntfDoc.GetXML().Text = Xml;
			IntfDoc.SetActive(true);
			RowAttribute = (IXMLRowAttributeType) IntfDoc.GetDocBinding("row-attribute", TXMLRowAttributeType.ClassMeta.Instance, TargetNamespace);
			// A DOM node belongs to the document that created it, so the fragment's root is
			// imported into the target's owner document before being appended as the last child of
			// XMLRowAttributes. The import is deep (true), so child nodes and attributes come with
			// it.
			NewNode = XMLRowAttributes.GetOwnerDocument().GetDOMDocument().importNode(RowAttribute.GetDOMNode(), true);
			XMLRowAttributes.GetDOMNode().appendChild(NewNode);
		}
		public static void GetUnknownRowAttributeMetaData(System.String Xml, IXMLAttributesMetaData XMLAttributesMetaData)
		{
			IXMLDocument IntfDoc;
			IXMLAttributeMetaData AttributeMetaData;
			IDOMNode NewNode;
			IntfDoc = new TXMLDocument(null);
			IntfDoc.GetXML().Text = Xml;
			IntfDoc.SetActive(true);
			// Same steps as GetUnknownRowAttribute, but the fragment's root is bound as
			// attribute-meta-data and appended under XMLAttributesMetaData.
			AttributeMetaData = (IXMLAttributeMetaData) IntfDoc.GetDocBinding("attribute-meta-data", TXMLAttributeMetaData.ClassMeta.Instance, TargetNamespace);
			NewNode = XMLAttributesMetaData.GetOwnerDocument().GetDOMDocument().importNode(AttributeMetaData.GetDOMNode(), true);
			XMLAttributesMetaData.GetDOMNode().appendChild(NewNode);
		}
		public static void GetUnknownRowAttributeSetting(System.String Xml, IXMLAttributeSettings XMLAttributeSettings)
		{
			IXMLDocument IntfDoc;
			IXMLAttributeSetting Setting;
			IntfDoc = new TXMLDocument(null);
			IntfDoc.GetXML().Text = Xml;
			IntfDoc.SetActive(true);
			// Bound as attribute-setting; the imported copy goes under XMLAttributeSettings, and
			// the temporary document itself is not modified.
			Setting = (IXMLAttributeSetting) IntfDoc.GetDocBinding("attribute-setting", TXMLAttributeSetting.ClassMeta.Instance, TargetNamespace);
			IDOMNode NewNode = XMLAttributeSettings.GetOwnerDocument().GetDOMDocument().importNode(Setting.GetDOMNode(), true);
			XMLAttributeSettings.GetDOMNode().appendChild(NewNode);
		}
		/// <summary>Unit initialization.</summary>
		public static void __init__()
		{
		}
	}
}
