/*
 * Reads one document-generator model from a storage entry described by an XML index node.
 * ReadFromIndex first takes the version, identifier, comma-separated attribute ID list and data
 * file name from the index. ReadData is then called per stream index: index 0 inserts the model
 * into the manager passed as aInfo, and later indices fill its metadata, history and attributes.
 * The input stream for index 1 and ReadData for indices 2 and up use the model created at index 0,
 * so index 0 has to be read first.
 */
namespace DocumentGeneratorModelUnit
{
    using Borland.Vcl;
    using DocumentGeneratorModelManagerUnit;
    using CyveviaSystemUtils;
    using StorageTypes;
    using StorageXmlIndexUnit;
    using System.Drawing;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using SysUtils = Borland.Vcl.Units.SysUtils;
    using TemplateMetadataUnit;
    using WordProcessorAttributes;

    internal partial class TDocumentGeneratorModelReadEntry : TStorageReadEntry
    {
        internal int FVersion;
        internal int FIdentifier;
        /// <summary>
        /// IDs of attributes still to be read; ReadData's default case consumes them front to back.
        /// </summary>
        internal TStringList FAttributeIds;
        internal TDocumentGeneratorModel FModel;
        /// <summary>
        /// Taken from the index; when empty, the model gets "data.dgd" once metadata is read.
        /// </summary>
        internal string FDataFileName_In_MetaData;

        protected internal override void ReadFromIndex(IXMLNode aNode)
        {
            // The list is reused and cleared, so a second ReadFromIndex does not append to earlier
            // IDs.
            if (this.FAttributeIds == null)
            {
                this.FAttributeIds = new TStringList();
            }
            else
            {
                this.FAttributeIds.Clear();
            }
            // StrToInt raises an exception on non-integer text, so a malformed version or ID
            // attribute stops the read here.
            this.FVersion = SysUtils.StrToInt((string)aNode.GetAttribute("version"));
            this.FIdentifier = SysUtils.StrToInt((string)aNode.GetAttribute("ID"));
            this.FAttributeIds.CommaText = aNode.GetChildNodes().GetNode("attributes").GetText();
            this.FDataFileName_In_MetaData = aNode.GetChildNodes().GetNode("DataFileName_In_MetaData").GetText();
        }

        public override void Dispose()
        {
            // The flag makes repeated Dispose calls release the list and base resources only once.
            if (!Disposed_)
            {
                this.FAttributeIds.Free();
                base.Dispose();
                Disposed_ = true;
            }
        }

        public override TStream GetInputStream([In] int aIndex, object aInfo)
        {
            TStream stream;
            if (aIndex == 1)
            {
                // Index 1 opens the model's own data file instead of the storage entry's stream.
                stream = new TFileStream(this.FModel.FDgdFileName, 0xffff);
            }
            else
            {
                stream = base.GetInputStream(aIndex, aInfo);
            }
            return stream;
        }

        public override void ReadData(ref TStream aStream, [In] int aIndex, object aInfo)
        {
            switch (aIndex)
            {
                case 0:
                    this.FModel = ((TDocumentGeneratorModelManager)aInfo).InsertModel(this.FIdentifier, "");
                    // An empty stream leaves the newly inserted model without misc data.
                    if (aStream.Size > 0L)
                    {
                        this.FModel.ReadMiscData(aStream);
                    }
                    break;

                case 1:
                    {
                        // The file stream opened by GetInputStream for index 1 is released and the
                        // caller's reference set to null; nothing is read from it here.
                        object obj = aStream;
                        SysUtils.FreeAndNil(ref obj);
                        aStream = obj as TStream;
                        break;
                    }
                case 2:
                    {
                        object obj2;
                        // Any previous metadata is freed first, so an empty stream leaves the
                        // model with null metadata instead of stale content.
                        obj2 = FModel.FMetaData;
                        SysUtils.FreeAndNil(ref obj2);
                        FModel.FMetaData = obj2 as TTemplateMetadata;
                        if (aStream.Size > 0L)
                        {
                            FModel.FMetaData = new TTemplateMetadata(TTemplateKind.tkFile, "");
                            FModel.FMetaData.Read(aStream, true);
                            if (string.IsNullOrEmpty(FDataFileName_In_MetaData))
                            {
                                FModel.FDataFileName_In_MetaData = "data.dgd";
                            }
                            else
                            {
                                FModel.FDataFileName_In_MetaData = FDataFileName_In_MetaData;
                            }
                        }
                        break;
                    }

                case 3:
                    this.FModel.FDgdHistory.ReadData(aStream);
                    break;

                default:
                    {
                        // Each call takes the first remaining ID, so attribute streams must arrive
                        // in the order of the comma list; for example with "a,b", the first
                        // default-case call reads "a" and leaves "b".
                        TStringList strList = this.FAttributeIds;
                        string aId = strList[0];
                        strList.Delete(0);
                        IWordProcessorAttribute attribute = this.FModel.GetAttribute(aId);
                        // An existing attribute is read in place; a new one comes from the factory
                        // and is added only after it reads its data. If the factory returns null
                        // the stream is left unread, but the ID is still consumed.
                        bool isNewAttribute = attribute == null;
                        if (isNewAttribute)
                        {
                            attribute = TWordProcessorAttributeFactory.CreateAttribute(aId);
                        }
                        if (attribute != null)
                        {
                            attribute.Read(aStream);
                            if (isNewAttribute)
                            {
                                this.FModel.Attributes.Add(attribute);
                            }
                        }
                        break;
                    }
            }
        }

        public TDocumentGeneratorModelReadEntry(IXMLEntryType aIndexNode, TStorageMetaData MetaData) : base(aIndexNode, MetaData)
        {
        }
    }
}
