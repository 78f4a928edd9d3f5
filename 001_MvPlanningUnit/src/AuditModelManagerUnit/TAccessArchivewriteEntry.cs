/*
 * Serializes the access manager's sharing state into an XML document held in a memory stream, for
 * use as an archive entry. WriteFirst creates an "items" root with whitespace preservation and
 * ISO-8859-1 encoding. It writes four header elements (owner GUID, original file name, share GUID,
 * share date), then calls AddItem once per access item. AddItem turns each item into an "item"
 * element, escaping the two name attributes with PrepStr.
 */
using Borland.Delphi;
using System.Runtime.CompilerServices;
using StorageTypes;
using ReMultiUser;
using BasicXmlUnit;
using Borland.Vcl;
using Borland.Vcl.Units;

namespace AuditModelManagerUnit {
    internal class TAccessArchivewriteEntry: TAuditCustomWriteEntry {
        /// <summary>
        /// Wraps the document so AddItem can reach it by ref. AddItem creates its nodes through
        /// Struct.Document, not through its ADocument parameter, though in the only call both are
        /// the same object.
        /// </summary>
        private struct XmlDoc {
            internal IXMLDocument Document;
        }

        public TAccessArchivewriteEntry(TAuditModelManager AuditModelManager, string aType, string aDescription): base(AuditModelManager, aType, aDescription) {}

        protected internal override TStream WriteFirst(TWriteSettings aSettings) {
            TStream result = null;
            XmlDoc xmlDoc = default;
            int i1 = 0;

            result = new TMemoryStream();
            xmlDoc.Document = new TXMLDocument(null);
            xmlDoc.Document.SetOptions(default(TXMLDocOptions));
            xmlDoc.Document.SetActive(true);
            // Whitespace preservation is set on both the wrapper's parse options and the
            // underlying DOM, so the setting holds at both layers.
            xmlDoc.Document.SetParseOptions(xmlDoc.Document.GetParseOptions() | TParseOptions.poPreserveWhiteSpace);
            ((IDOMParseOptions) xmlDoc.Document.GetDOMDocument()).preserveWhiteSpace = true;
            xmlDoc.Document.SetEncoding("ISO-8859-1");
            xmlDoc.Document.SetDocumentElement(xmlDoc.Document.CreateElement("items", ""));

            TXml.AddTextElement(xmlDoc.Document.GetDocumentElement(), "owner-guid", FAuditModelManager.AccessManager.OwnerGuid);
            TXml.AddTextElement(xmlDoc.Document.GetDocumentElement(), "original-filename", FAuditModelManager.AccessManager.OriginalFileName);
            TXml.AddTextElement(xmlDoc.Document.GetDocumentElement(), "share-guid", FAuditModelManager.AccessManager.ShareGuid);
            TXml.AddDateTimeElement(xmlDoc.Document.GetDocumentElement(), "share-date", FAuditModelManager.AccessManager.ShareDate);

            // Indexes run from 0 to Count - 1. An empty access manager yields a document holding
            // only the four header elements.
            for (i1 = 0;i1 <= FAuditModelManager.AccessManager.Count - 1;i1++) {
                AddItem(ref xmlDoc, xmlDoc.Document, xmlDoc.Document.GetDocumentElement(), FAuditModelManager.AccessManager[i1]);
            }

            xmlDoc.Document.SaveToStream(result);
            return result;
        }
        /// <summary>
        /// Forces the unit class's static initialization to run before this type is used.
        /// </summary>
        static TAccessArchivewriteEntry() {
            RuntimeHelpers.RunClassConstructor(typeof(AuditModelManagerUnit.Units.AuditModelManagerUnit).TypeHandle);
        }

        /// <summary>
        /// The ampersand is replaced first so the ampersands inside the entities added later are
        /// not escaped again. Example: "A &lt;b&gt;" becomes "A&amp;nbsp;&lt;b&gt;", then
        /// "A&amp;nbsp;&amp;lt;b&gt;", then "A&amp;nbsp;&amp;lt;b&amp;gt;".
        /// </summary>
        private static string PrepStr(string S) {
            string result = SysUtils.StringReplace(S, "&", "&amp;", TReplaceFlags.rfReplaceAll);
            result = SysUtils.StringReplace(result, " ", "&nbsp;", TReplaceFlags.rfReplaceAll);
            result = SysUtils.StringReplace(result, "<", "&lt;", TReplaceFlags.rfReplaceAll);
            result = SysUtils.StringReplace(result, ">", "&gt;", TReplaceFlags.rfReplaceAll);
            result = SysUtils.StringReplace(result, "\"", "&quot;", TReplaceFlags.rfReplaceAll);
            return result;
        }

        private static void AddItem(ref XmlDoc Struct, IXMLDocument ADocument, IXMLNode AParentElement, TAccessItem AAccessItem) {
            IXMLNode ItemRef = null;

            ItemRef = Struct.Document.CreateElement("item", "");
            ItemRef.SetText("");
            ItemRef.SetAttribute("topic-name", PrepStr(AAccessItem.TopicName));
            ItemRef.SetAttribute("topic-guid", AAccessItem.TopicGuid);
            ItemRef.SetAttribute("user-name", PrepStr(AAccessItem.UserName));
            ItemRef.SetAttribute("user-guid", AAccessItem.UserGuid);
            // Booleans are stored as "t" or "f", for both the new and the removed flags.
            ItemRef.SetAttribute("new-topic", StrUtils.IfThen(AAccessItem.NewItem, "t", "f"));
            ItemRef.SetAttribute("removed-topic", StrUtils.IfThen(AAccessItem.Removed, "t", "f"));
            // Items are appended in call order, so element order follows the access manager's
            // index order.
            AParentElement.GetChildNodes().Add(ItemRef);
        }
    }
}
