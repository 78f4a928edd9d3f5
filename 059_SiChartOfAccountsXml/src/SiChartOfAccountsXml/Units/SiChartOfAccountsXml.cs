/*
 * Thin wrappers that return a typed XML binding for chart-of-accounts documents, taken from an
 * existing document, a string, a file, a stream or a new document. Each one binds the root
 * element, "structured-info" for chart data or "meta-data" for the metadata string, and casts the
 * result to the matching interface.
 */
namespace SiChartOfAccountsXml.Units
{
    using System.IO;
    using System.ComponentModel;
    using Borland.Delphi;
    using Borland.Vcl;
    using Borland.Vcl.Units;
    
    public sealed class SiChartOfAccountsXml
    {
        public const string TargetNamespace = "";
        
        public const string COATypeStandard = "STANDARD";
        
        public const string COATypeUser = "USER";
        
        public static IXMLStructuredinfoType GetChartOfAccountsXml(Borland.Vcl.IXMLDocument Doc) {
            return ((IXMLStructuredinfoType)(Doc.GetDocBinding("structured-info", TXMLStructuredinfoType.b.x, "")));
        }
        
        public static IXMLMetadataType GetChartOfAccountsMetaData(string XmlStr) {
            Borland.Vcl.IXMLDocument XmlDoc = new Borland.Vcl.TXMLDocument(null);
            // The text is assigned before SetActive(true), so the binding on the next lines reads
            // this parsed string.
            XmlDoc.GetXML().Text = XmlStr;
            XmlDoc.SetActive(true);
            return ((IXMLMetadataType)(XmlDoc.GetDocBinding("meta-data", TXMLMetadataType.c.y, "")));
        }
        
        public static IXMLStructuredinfoType LoadChartOfAccountsXml([System.Runtime.InteropServices.InAttribute] string FileName) {
            // No local has this name, so XmlDoc here resolves to the XmlDoc unit's LoadXMLDocument
            // and not to a document variable as in the neighbouring methods.
            return ((IXMLStructuredinfoType)(XmlDoc.LoadXMLDocument(FileName).GetDocBinding("structured-info", TXMLStructuredinfoType.b.x, "")));
        }
        
        public static IXMLStructuredinfoType LoadStreamChartOfAccountsXml([System.Runtime.InteropServices.InAttribute] TStream Stream) {
            Borland.Vcl.IXMLDocument XmlDoc = new Borland.Vcl.TXMLDocument(null);
            // xetUnknown passes no fixed encoding to the loader.
            XmlDoc.LoadFromStream(Stream, TXMLEncodingType.xetUnknown);
            return ((IXMLStructuredinfoType)(XmlDoc.GetDocBinding("structured-info", TXMLStructuredinfoType.b.x, "")));
        }
        
        /// <summary>
        /// Creates an empty document declared as XML version 1.0 and binds its structured-info
        /// root.
        /// </summary>
        public static IXMLStructuredinfoType NewChartOfAccountsXml() {
            return ((IXMLStructuredinfoType)(XmlDoc.NewXMLDocument("1.0").GetDocBinding("structured-info", TXMLStructuredinfoType.b.x, "")));
        }
        
        public static void Initialization() {
        }
        
        static SiChartOfAccountsXml() {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(SiChartOfAccountsXml).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.XmlDom).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.XmlDoc).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.XmlIntf).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Variants).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
            SiChartOfAccountsXml.Initialization();
        }
    }
}
