/*
 * Binds the "history-data" root element of an XML document to the TXMLHistorydataType class. It
 * gets that binding in three ways: from an open document, from a file loaded from disk, or from a
 * newly created document. All three use the same tag, class and TargetNamespace, so they yield the
 * same kind of node. Two helpers convert between multi-line text and a single comma-separated
 * string through a TStringList with StrictDelimiter set. CommaTextAsText reverses TextAsCommaText.
 */
using DelphiSystem = Borland.Delphi.Units.System;
using XmlDom = Borland.Vcl.Units.XmlDom;
using XmlDoc = Borland.Vcl.Units.XmlDoc;
using XmlIntf = Borland.Vcl.Units.XmlIntf;
using Variants = Borland.Vcl.Units.Variants;
using Classes = Borland.Vcl.Units.Classes;
using StrUtils = Borland.Vcl.Units.StrUtils;
using Borland.Delphi;
using Borland.Vcl;
using NetRuntimeSystem = System;
namespace DgdHistoryXml.Units
{   // unit DgdHistoryXml
    public sealed class DgdHistoryXml
    {
        /// <summary>
        /// Passed as the namespace to every GetDocBinding call below. Changing it changes what all
        /// three accessors bind.
        /// </summary>
        public const string TargetNamespace = "";
        static DgdHistoryXml()
        {
            NetRuntimeSystem.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(DgdHistoryXml).TypeHandle);
            NetRuntimeSystem.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(DelphiSystem).TypeHandle);
            NetRuntimeSystem.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(XmlDom).TypeHandle);
            NetRuntimeSystem.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(XmlDoc).TypeHandle);
            NetRuntimeSystem.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(XmlIntf).TypeHandle);
            NetRuntimeSystem.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Variants).TypeHandle);
            NetRuntimeSystem.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Classes).TypeHandle);
            NetRuntimeSystem.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(StrUtils).TypeHandle);
        }
        
        //
        // * Description:XML bindings for dgd history metadata
        //
        public static IXMLHistoryDataType Gethistorydata(IXMLDocument Doc)
        {
            // Uses an existing document, so whatever the caller has already loaded or built is
            // what gets bound.
            return (IXMLHistoryDataType)Doc.GetDocBinding("history-data", typeof(TXMLHistorydataType), TargetNamespace);
        }

        public static IXMLHistoryDataType Loadhistorydata(string FileName)
        {
            // The file is loaded and parsed by LoadXMLDocument before any binding is made. A load
            // or parse failure is raised from that call, and no binding is returned.
            return (IXMLHistoryDataType)XmlDoc.LoadXMLDocument(FileName).GetDocBinding("history-data", typeof(TXMLHistorydataType), TargetNamespace);
        }

        public static IXMLHistoryDataType Newhistorydata()
        {
            // Builds a document declared as XML version "1.0" and binds its root. Nothing is
            // written to disk here.
            return (IXMLHistoryDataType)XmlDoc.NewXMLDocument("1.0").GetDocBinding("history-data", typeof(TXMLHistorydataType), TargetNamespace);
        }
        
        /// <summary>
        /// Joins lines into one comma text. Example: the lines "a" and "b,c" become a,"b,c". The
        /// item containing the delimiter is quoted, so it will not be split when read back.
        /// </summary>
        internal static string TextAsCommaText(string Str)
        {
            string RESULT;
            TStringList StringList = default(TStringList);
            // When this call yields zero, no list is built and the literal "" is returned.
            if (DelphiSystem.__n5c13c701d68c16d38d30a747(Str, "") != 0)
            {
                StringList = new TStringList();
                StringList.StrictDelimiter = true;
                StringList.Text = Str;
                // Reading CommaText quotes any item that contains a comma or a quote character, so
                // the lines can be recovered exactly.
                RESULT = StringList.CommaText;
                StringList.Free();
            }
            else
            {
                RESULT = "";
            }
            return RESULT;
        }
        
        /// <summary>
        /// Splits comma text into items and returns them as lines. Example: a,"b,c" parses into the
        /// items "a" and "b,c". Text then gives "a", LineBreak, "b,c", LineBreak.
        /// </summary>
        internal static string CommaTextAsText(string Str)
        {
            string RESULT;
            TStringList StringList = default(TStringList);
            if (DelphiSystem.__n5c13c701d68c16d38d30a747(Str, "") != 0)
            {
                StringList = new TStringList();
                // With StrictDelimiter set, only commas separate items on parsing. A space inside
                // an unquoted item stays part of that item instead of starting a new one.
                StringList.StrictDelimiter = true;
                StringList.CommaText = Str;
                RESULT = StringList.Text;
                // Text ends every item, including the last, with LineBreak. The count passed here,
                // Length(RESULT) minus Length(LineBreak), is therefore the length without the
                // final break. With a two-character LineBreak, "a" LineBreak "b" LineBreak is 6
                // characters, and the count is 4. The null-conditional lengths count a null string
                // as zero.
                RESULT = DelphiSystem.__n96faef23f3f411bd0cf79c45(RESULT, 1, (RESULT?.Length ?? 0) - (StringList.LineBreak?.Length ?? 0));
                StringList.Free();
            }
            else
            {
                RESULT = "";
            }
            return RESULT;
        }
    }
}
