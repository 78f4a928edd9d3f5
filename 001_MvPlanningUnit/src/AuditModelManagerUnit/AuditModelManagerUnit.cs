/*
 * Supplies a creator that returns TAuditModelManager instances, plus several storage read entries.
 * In ReadData, each entry finds the TAuditStorageUnit whose Id matches the PelviZo.TMEPStorageUnit
 * passed as aInfo and loads one archive stream into it. The form archive goes to the audit
 * manager's model and the import history to its ImportHistory. The access archive is parsed as XML
 * into the AccessManager and its item tree, and the client info archive fills PersonId and
 * PeriodId only when FileVersion sorts below "2015.1". Every class here first runs the
 * AuditModelManagerUnit unit initializer from its static constructor.
 */
using System;
using System.Configuration.Assemblies;
using System.Data.SqlTypes;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Xml.XPath;

using Borland.Delphi;
using Borland.Vcl;

namespace AuditModelManagerUnit
{
    internal partial class TAuditModelManagerCreator : NorteTo.IMEPModelManagerCreator
    {
        /// <summary>
        /// Returns a new manager on each call; the creator keeps no reference to it.
        /// </summary>
        internal DataModelTypes.IMEPModelManager CreateModelManager()
        {
            TAuditModelManager Result = new TAuditModelManager();
            return Result;
        }

        /// <summary>
        /// Explicit interface implementation that forwards to the internal CreateModelManager, so
        /// callers through NorteTo.IMEPModelManagerCreator also get a fresh instance each time.
        /// </summary>
        DataModelTypes.IMEPModelManager NorteTo.IMEPModelManagerCreator.CreateModelManager()
        {
            return CreateModelManager();
        }
        
        public void Free()
        {
            TObjectHelper.Free(this);
        }

        public TClass ClassType()
        {
            return TObjectHelper.ClassType(this);
        }

        [TMethodAttribute(4u)]
        public static string ClassName(TAuditModelManagerCreator.ym Self)
        {
            return TObjectHelper.ClassName(Self);
        }

        [TMethodAttribute(4u)]
        public static bool ClassNameIs(TAuditModelManagerCreator.ym Self, [In] string Name)
        {
            return TObjectHelper.ClassNameIs(Self, Name);
        }

        [TMethodAttribute(4u)]
        public static TClass ClassParent(TAuditModelManagerCreator.ym Self)
        {
            return TObjectHelper.ClassParent(Self);
        }

        [TMethodAttribute(4u)]
        public static System.Type ClassInfo(TAuditModelManagerCreator.ym Self)
        {
            return TObjectHelper.ClassInfo(Self);
        }

        [TMethodAttribute(4u)]
        public static bool InheritsFrom(TAuditModelManagerCreator.ym Self, TClass AClass)
        {
            return TObjectHelper.InheritsFrom(Self, AClass);
        }

        [TMethodAttribute(4u)]
        public static System.Reflection.MemberInfo MethodAddress(TAuditModelManagerCreator.ym Self, [In] string AName)
        {
            return TObjectHelper.MethodAddress(Self, AName);
        }

        [TMethodAttribute(4u)]
        public static string MethodName(TAuditModelManagerCreator.ym Self, System.Reflection.MemberInfo ACode)
        {
            return TObjectHelper.MethodName(Self, ACode);
        }

        public object FieldAddress([In] string AName)
        {
            return TObjectHelper.FieldAddress(this, AName);
        }

        public void Dispatch(ref object Message)
        {
            TObjectHelper.Dispatch(this, ref Message);
        }

        /// <summary>
        /// Forces the AuditModelManagerUnit unit class's static constructor to run before this type
        /// is used; every class in this file makes the same call.
        /// </summary>
        static TAuditModelManagerCreator()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(AuditModelManagerUnit.Units.AuditModelManagerUnit).TypeHandle);
        }

        public TAuditModelManagerCreator()
        {
        }
    }

    internal partial class TAuditModelManagerReadEntry : StorageTypes.TStorageReadEntry
    {
        static TAuditModelManagerReadEntry()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(AuditModelManagerUnit.Units.AuditModelManagerUnit).TypeHandle);
        }

        public TAuditModelManagerReadEntry(StorageXmlIndexUnit.IXMLEntryType aIndexNode, StorageTypes.TStorageMetaData MetaData)
            : base(aIndexNode, MetaData)
        {
        }

        /// <summary>
        /// Adds nothing to the base behaviour; the stream is handled entirely by
        /// TStorageReadEntry.ReadData.
        /// </summary>
        public override void ReadData(ref TStream aStream, [In] int aIndex, object aInfo)
        {
            base.ReadData(ref aStream, aIndex, aInfo);
        }
        
    }

    internal partial class TMvXmlFormArchiveReadEntry : StorageTypes.TStorageReadEntry
    {
        static TMvXmlFormArchiveReadEntry()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(AuditModelManagerUnit.Units.AuditModelManagerUnit).TypeHandle);
        }

        public TMvXmlFormArchiveReadEntry(StorageXmlIndexUnit.IXMLEntryType aIndexNode, StorageTypes.TStorageMetaData MetaData)
            : base(aIndexNode, MetaData)
        {
        }

        /// <summary>
        /// aInfo must be a PelviZo.TMEPStorageUnit, because the as-cast otherwise yields null. Its
        /// Id selects the storage unit from the application-wide list, and the whole stream goes to
        /// that unit's AuditManager.
        /// </summary>
        public override void ReadData(ref TStream aStream, [In] int aIndex, object aInfo)
        {
            AuditStorageUnit.TAuditStorageUnit StorageUnit = null;
            StorageUnit = AuditAppUnit.Units.AuditAppUnit.AuditApp.AuditStorageUnitList.Find((aInfo as PelviZo.TMEPStorageUnit).Id);
            StorageUnit.AuditManager.LoadModelToManager(aStream);
        }
    }

    internal partial class TAccessArchiveReadEntry : StorageTypes.TStorageReadEntry
    {
        static TAccessArchiveReadEntry()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(AuditModelManagerUnit.Units.AuditModelManagerUnit).TypeHandle);
        }

        public TAccessArchiveReadEntry(StorageXmlIndexUnit.IXMLEntryType aIndexNode, StorageTypes.TStorageMetaData MetaData)
            : base(aIndexNode, MetaData)
        {
        }

        /// <summary>
        /// Parses the stream as XML and copies the owner, file name and share fields from the root
        /// element into the storage unit's AccessManager. It then walks the root's children as
        /// access items.
        /// </summary>
        public override void ReadData(ref TStream aStream, [In] int aIndex, object aInfo)
        {
            AuditStorageUnit.TAuditStorageUnit StorageUnit = AuditAppUnit.Units.AuditAppUnit.AuditApp.AuditStorageUnitList.Find((aInfo as PelviZo.TMEPStorageUnit).Id);
            ReMultiUser.TAccessManager AccessManager = null;
            IXMLNode TaskNode = null;
            IXMLDocument XMLDoc = new TXMLDocument(null);
            XMLDoc.SetOptions(default(TXMLDocOptions));
            XMLDoc.SetActive(true);
            // Whitespace is preserved both through the wrapper's parse options and directly on the
            // DOM, so text values keep their spaces.
            XMLDoc.SetParseOptions(XMLDoc.GetParseOptions() | TParseOptions.poPreserveWhiteSpace);
            (XMLDoc.GetDOMDocument() as IDOMParseOptions).preserveWhiteSpace = true;
            XMLDoc.LoadFromStream(aStream, TXMLEncodingType.xetUnknown);
            // Rewinds the stream after parsing so later readers of the same stream start at its
            // beginning.
            aStream.Position = 0;
            AccessManager = StorageUnit.AccessManager;
            AccessManager.OwnerGuid = BasicXmlUnit.TXml.GetTextElement(XMLDoc.GetDocumentElement(), "owner-guid");
            AccessManager.OriginalFileName = BasicXmlUnit.TXml.GetTextElement(XMLDoc.GetDocumentElement(), "original-filename");
            AccessManager.ShareGuid = BasicXmlUnit.TXml.GetTextElement(XMLDoc.GetDocumentElement(), "share-guid");
            // A missing or unparsable share-date is not fatal: any exception sets ShareDate to 0
            // and reading continues.
            try
            {
                AccessManager.ShareDate = BasicXmlUnit.TXml.GetDateTimeElement(XMLDoc.GetDocumentElement(), "share-date");
            }
            catch (System.Exception)
            {
                AccessManager.ShareDate = 0;
            }
            // Only the root's direct children are visited here; ReadTask recurses into nested
            // items itself.
            TaskNode = XMLDoc.GetDocumentElement().GetChildNodes().First();
            if (TaskNode != null)
            {
                do
                {
                    ReadTask(StorageUnit, TaskNode);
                    TaskNode = TaskNode.NextSibling();
                }
                while (TaskNode != null);
            }
        }

        /// <summary>
        /// Applies a fixed list of entity replacements one after another, each working on the
        /// previous result; for example "R&amp;amp;D &amp;gt; 0" becomes "R&amp;D &gt; 0".
        /// </summary>
        private static string GetText([In] string S)
        {
            string Result = Borland.Vcl.Units.SysUtils.StringReplace(S, "&amp;", "&", TReplaceFlags.rfReplaceAll);
            Result = Borland.Vcl.Units.SysUtils.StringReplace(Result, "&nbsp;", " ", TReplaceFlags.rfReplaceAll);
            Result = Borland.Vcl.Units.SysUtils.StringReplace(Result, "&lt;;", "<", TReplaceFlags.rfReplaceAll);
            Result = Borland.Vcl.Units.SysUtils.StringReplace(Result, "&gt;", ">", TReplaceFlags.rfReplaceAll);
            Result = Borland.Vcl.Units.SysUtils.StringReplace(Result, "&quot;", "\"", TReplaceFlags.rfReplaceAll);
            return Result;
        }

        /// <summary>
        /// Nodes whose local name is not "item" are skipped along with their subtrees. Each item
        /// adds one TAccessItem to the AccessManager before its attributes are read, so an item
        /// with no recognised attributes still yields an entry.
        /// </summary>
        private static void ReadTask(AuditStorageUnit.TAuditStorageUnit StorageUnit, IXMLNode ANode)
        {
            if ((ANode != null) && (ANode.GetLocalName() == "item"))
            {
                IXMLNode TempNode = null;
                ReMultiUser.TAccessItem Item = null;
                IXMLNode TaskNode = null;
                Item = StorageUnit.AccessManager.Add();
                for (int J = 0; J < ANode.GetAttributeNodes().GetCount(); J++)
                {
                    TempNode = ANode.GetAttributeNodes().GetNode(J);
                    // Empty attribute values are ignored, leaving the item's defaults in place.
                    if (!string.IsNullOrEmpty(TempNode.GetText()))
                    {
                        // AnsiIndexText matches the attribute name against the list
                        // case-insensitively and returns its position, or -1 for an unknown name,
                        // which no case handles.
                        switch (Borland.Vcl.Units.StrUtils.AnsiIndexText(TempNode.GetLocalName(), new string[] { "topic-name", "topic-guid", "user-name", "user-guid", "new-topic", "removed-topic" }))
                        {
                            case 0:
                                Item.TopicName = GetText(TempNode.GetText());
                                break;
                            case 1:
                                Item.TopicGuid = TempNode.GetText();
                                break;
                            case 2:
                                Item.UserName = GetText(TempNode.GetText());
                                break;
                            case 3:
                                Item.UserGuid = TempNode.GetText();
                                break;
                            case 4:
                                // The flag is true only for the exact text "t"; any other
                                // non-empty value, such as "T" or "true", gives false.
                                Item.NewItem = TempNode.GetText() == "t";
                                break;
                            case 5:
                                Item.Removed = TempNode.GetText() == "t";
                                break;
                        }
                    }
                }
                // Child items are read recursively after the parent's attributes, so nested items
                // join the same AccessManager in document order, parent before children.
                TaskNode = ANode.GetChildNodes().First();
                if (TaskNode != null)
                {
                    do
                    {
                        ReadTask(StorageUnit, TaskNode);
                        TaskNode = TaskNode.NextSibling();
                    }
                    while (TaskNode != null);
                }
            }
        }
    }

    internal partial class TClientInfoArchiveReadEntry : StorageTypes.TStorageReadEntry
    {
        static TClientInfoArchiveReadEntry()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(AuditModelManagerUnit.Units.AuditModelManagerUnit).TypeHandle);
        }

        public TClientInfoArchiveReadEntry(StorageXmlIndexUnit.IXMLEntryType aIndexNode, StorageTypes.TStorageMetaData MetaData)
            : base(aIndexNode, MetaData)
        {
        }

        /// <summary>
        /// Reads the client ids only when MetaData is present and its FileVersion compares
        /// ordinally below "2015.1". For example, "2014.2" is read, while "2015.1" and "2016.0"
        /// leave ClientInfo untouched.
        /// </summary>
        public override void ReadData(ref TStream aStream, [In] int aIndex, object aInfo)
        {
            AuditStorageUnit.TAuditStorageUnit StorageUnit = null;
            StorageTypes.TStorageMetaData MetaData = null;
            IXMLDocument XMLDoc = null;
            StorageUnit = AuditAppUnit.Units.AuditAppUnit.AuditApp.AuditStorageUnitList.Find((aInfo as PelviZo.TMEPStorageUnit).Id);
            MetaData = base.MetaData;
            string FileVersion = MetaData["FileVersion"];
            if ((MetaData != null) && string.CompareOrdinal(FileVersion, "2015.1") < 0)
            {
                XMLDoc = new TXMLDocument(null);
                XMLDoc.SetOptions(default(TXMLDocOptions));
                XMLDoc.SetActive(true);
                XMLDoc.SetParseOptions(XMLDoc.GetParseOptions() | TParseOptions.poPreserveWhiteSpace);
                (XMLDoc.GetDOMDocument() as IDOMParseOptions).preserveWhiteSpace = true;
                XMLDoc.LoadFromStream(aStream, TXMLEncodingType.xetUnknown);
                // The stream is rewound after loading so its position is back at the start for the
                // caller.
                aStream.Position = 0;
                StorageUnit.ClientInfo.PersonId = BasicXmlUnit.TXml.GetTextElement(XMLDoc.GetDocumentElement(), "personid");
                StorageUnit.ClientInfo.PeriodId = BasicXmlUnit.TXml.GetTextElement(XMLDoc.GetDocumentElement(), "periodid");
            }
        }
    }

    internal partial class TImportHistoryArchiveReadEntry : StorageTypes.TStorageReadEntry
    {
        static TImportHistoryArchiveReadEntry()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(AuditModelManagerUnit.Units.AuditModelManagerUnit).TypeHandle);
        }

        public TImportHistoryArchiveReadEntry(StorageXmlIndexUnit.IXMLEntryType aIndexNode, StorageTypes.TStorageMetaData MetaData)
            : base(aIndexNode, MetaData)
        {
        }

        /// <summary>
        /// Finds the audit storage unit by the Id of the TMEPStorageUnit in aInfo and lets its
        /// ImportHistory read the stream.
        /// </summary>
        public override void ReadData(ref TStream aStream, [In] int aIndex, object aInfo)
        {
            AuditStorageUnit.TAuditStorageUnit StorageUnit = null;
            StorageUnit = AuditAppUnit.Units.AuditAppUnit.AuditApp.AuditStorageUnitList.Find((aInfo as PelviZo.TMEPStorageUnit).Id);
            StorageUnit.AuditManager.ImportHistory.Read(aStream);
        }
    }
}
