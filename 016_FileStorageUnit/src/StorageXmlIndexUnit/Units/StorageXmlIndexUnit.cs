/*
 * Loads or creates an XML document and returns its root element bound as IXMLFileType, using
 * GetDocBinding with the tag "file" and the implementation class TXMLFileType. The entry points
 * differ only in where the document comes from: an existing IXMLDocument, a file name, a stream,
 * or a new version 1.0 document. The stream and new-document paths also turn on whitespace
 * preservation, both in the VCL parse options and directly on the DOM parser.
 */
namespace StorageXmlIndexUnit.Units
{
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using Borland.Vcl;

    public sealed class StorageXmlIndexUnit
    {
        public const string TargetNamespace = "";

        static StorageXmlIndexUnit()
        {
            RuntimeHelpers.RunClassConstructor(typeof(StorageXmlIndexUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.XmlDom).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.XmlDoc).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.XmlIntf).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Variants).TypeHandle);
            Initialization();
        }

        public static IXMLFileType Getfile(IXMLDocument Doc)
        {
            // Binds the document's root as it is; no parse options are changed here.
            return (IXMLFileType) Doc.GetDocBinding("file", typeof(TXMLFileType), "");
        }

        public static IXMLFileType Loadfile([In] string FileName)
        {
            // No whitespace option is set, so the file is parsed with LoadXMLDocument's default
            // options.
            return (IXMLFileType) Borland.Vcl.Units.XmlDoc.LoadXMLDocument(FileName).GetDocBinding("file", typeof(TXMLFileType), "");
        }

        public static IXMLFileType Loadstream([In] TStream Stream)
        {
            IXMLFileType TmpResult;
            IXMLDocument Doc = new TXMLDocument(null);
            // The document is activated before its parse options are set and before anything is
            // loaded into it.
            Doc.SetActive(true);
            // This assignment replaces all parse options with poPreserveWhiteSpace alone, whereas
            // Newfile adds the flag to the existing options.
            Doc.SetParseOptions(TParseOptions.poPreserveWhiteSpace);
            ((IDOMParseOptions) Doc.GetDOMDocument()).preserveWhiteSpace = true;
            // xetUnknown leaves detection of the stream's encoding to the parser.
            Doc.LoadFromStream(Stream, TXMLEncodingType.xetUnknown);
            TmpResult = (IXMLFileType) Doc.GetDocBinding("file", typeof(TXMLFileType), "");
            return TmpResult;
        }

        public static IXMLFileType Newfile()
        {
            IXMLFileType TmpResult;
            // Starts an empty document whose XML declaration has version "1.0".
            IXMLDocument Doc = Borland.Vcl.Units.XmlDoc.NewXMLDocument("1.0");
            Doc.SetActive(true);
            // The flag is ORed in, so the document's other parse options are kept.
            Doc.SetParseOptions(Doc.GetParseOptions() | TParseOptions.poPreserveWhiteSpace);
            ((IDOMParseOptions) Doc.GetDOMDocument()).preserveWhiteSpace = true;
            TmpResult = (IXMLFileType) Doc.GetDocBinding("file", typeof(TXMLFileType), "");
            return TmpResult;
        }

        public static void Initialization()
        {
        }

        private class UnitTypes
        {
            private IXMLFileType IXMLFileType;
            private IXMLEntryType IXMLEntryType;
            private IXMLChildEntriesType IXMLChildEntriesType;
            private IXMLNamesType IXMLNamesType;
            private TXMLFileType TXMLFileType;
            private TXMLEntryType TXMLEntryType;
            private TXMLChildEntriesType TXMLChildEntriesType;
            private TXMLNamesType TXMLNamesType;
        }
    }
}
