/*
 * Keeps an in-memory catalogue of directory entries, each a TFileArchiveMetaDataItem holding a
 * file list, in a sorted string list keyed by directory name, plus a list of boolean properties.
 * Entries come in through AddOrFree, which merges a same-named item into the existing one and
 * frees the newcomer, so a name is stored at most once. Load clears the catalogue and rebuilds it
 * from a "filearchive-metadata" XML stream through AddOrFree. Save writes the properties and every
 * entry back in the same shape. Clear, Remove, RemoveFiles and Dispose free the attached item
 * objects themselves before the strings are dropped.
 */
using Borland.Delphi.Units;
using ReportCommonUnit;

namespace FileArchiveInterface
{
    [Borland.Delphi.TUnitName("FileArchiveInterface")]
    public partial class TFileArchiveMetaData : System.IDisposable
    {
        /// <summary>
        /// Each string is a directory name and its attached object is the item for that name; this
        /// class frees those objects itself. Because the list is sorted, indexes follow
        /// alphabetical name order, not insertion order, and Save writes entries in that order.
        /// </summary>
        internal Borland.Vcl.TStringList FFileDirList;
        internal ReportCommonUnit.TBooleanPropertyList FProperties;
        internal string FFileName;
        protected internal bool Disposed_;
        public TFileArchiveMetaData(string FileName)
        {
            FFileDirList = new Borland.Vcl.TStringList();
            // Sorted is set before anything is added, so every later AddObject keeps the list
            // ordered.
            FFileDirList.Sorted = true;
            FProperties = new ReportCommonUnit.TBooleanPropertyList();
            // Assigned through the property so that a null or empty name falls back to the default
            // file name.
            this.FileName = FileName;
        }

        /// <summary>
        /// Frees every attached item, then the list and the property list; Disposed_ makes a second
        /// call do nothing.
        /// </summary>
        public virtual void Dispose()
        {
            if (!Disposed_)
            {
                int first = 0;
                int last = unchecked(FFileDirList.Count - 1);
                int index = first;
                // The loop pattern used throughout: last starts at Count - 1, so an empty list
                // gives -1 and the loop is skipped; otherwise last is raised to Count and the
                // do-while visits indexes 0 to Count - 1.
                if (last >= index)
                {
                    last++;
                    do
                    {
                        Borland.Delphi.TObjectHelper.Free(FFileDirList.get_Objects(index));
                        index++;
                    }
                    while (index != last);
                }

                FFileDirList.Free();
                FProperties.Free();
                Disposed_ = true;
            }
        }

        [System.Runtime.CompilerServices.IndexerName("Items")]
        [System.ComponentModel.Browsable(false)]
        public TFileArchiveMetaDataItem this[int Index]
        {
            get
            {
                TFileArchiveMetaDataItem item = null;
                // An index at or past Count yields null instead of raising.
                if (Index < FFileDirList.Count)
                {
                    // The as cast yields null if the attached object is not an item.
                    item = FFileDirList.get_Objects(Index) as TFileArchiveMetaDataItem;
                }

                return item;
            }
        }

        [System.ComponentModel.Browsable(false)]
        public int Count
        {
            get
            {
                return FFileDirList.Count;
            }
        }

        [System.ComponentModel.Browsable(false)]
        public Borland.Vcl.TStrings FileDirList
        {
            get
            {
                // Returns the internal list itself, so changes made through it act on this
                // catalogue directly.
                return FFileDirList;
            }
        }

        [System.ComponentModel.Browsable(false)]
        public string FileName
        {
            get
            {
                return FFileName;
            }

            set
            {
                if (string.IsNullOrEmpty(value))
                {
                    FFileName = "filearchive_metadata.xml";
                }
                else
                {
                    FFileName = value;
                }
            }
        }

        public void Clear()
        {
            int first = 0;
            int last = unchecked(FFileDirList.Count - 1);
            int index = first;
            if (last >= index)
            {
                last++;
                do
                {
                    Borland.Delphi.TObjectHelper.Free(FFileDirList.get_Objects(index));
                    index++;
                }
                while (index != last);
            }

            // The objects were freed above, so only the strings remain to remove; Properties is
            // left as it is.
            FFileDirList.Clear();
        }

        public TFileArchiveMetaDataItem Find(string FileDirName)
        {
            int index;
            TFileArchiveMetaDataItem item = null;
            index = FFileDirList.IndexOf(FileDirName);
            if (index >= 0)
            {
                item = FFileDirList.get_Objects(index) as TFileArchiveMetaDataItem;
            }

            return item;
        }

        /// <summary>
        /// For a new name, Item itself is stored and returned, and the list now owns it. For a
        /// known name, Item's files are merged into the existing entry through comma text, Item is
        /// freed, and the existing entry is returned, so the caller must not use Item afterwards. A
        /// null Item returns null.
        /// </summary>
        public TFileArchiveMetaDataItem AddOrFree(TFileArchiveMetaDataItem Item)
        {
            TFileArchiveMetaDataItem result;
            if (Item == null)
            {
                result = null;
            }
            else
            {
                result = Find(Item.FileDirName);
                if (result != null)
                {
                    result.AddFiles(Item.Files.CommaText);
                    Item.Free();
                }
                else
                {
                    result = Item;
                    FFileDirList.AddObject(Item.FileDirName, Item);
                }
            }

            return result;
        }

        public void Remove(string FileDirName)
        {
            int index = FFileDirList.IndexOf(FileDirName);
            if (index >= 0)
            {
                Borland.Delphi.TObjectHelper.Free(FFileDirList.get_Objects(index));
                FFileDirList.Delete(index);
            }
        }

        /// <summary>
        /// Takes Item's files away from the stored entry of the same name. If that leaves the entry
        /// with no files, it is freed and deleted and null is returned. Otherwise the remaining
        /// entry is returned. The result is also null when Item is null or its name is unknown.
        /// Item itself is neither stored nor freed.
        /// </summary>
        public TFileArchiveMetaDataItem RemoveFiles(TFileArchiveMetaDataItem Item)
        {
            int index;
            TFileArchiveMetaDataItem existing;
            TFileArchiveMetaDataItem result = null;
            if (Item != null)
            {
                index = FFileDirList.IndexOf(Item.FileDirName);
                if (index >= 0)
                {
                    existing = FFileDirList.get_Objects(index) as TFileArchiveMetaDataItem;
                    existing.RemoveFiles(Item.Files.CommaText);
                    if (existing.Files.Count == 0)
                    {
                        Borland.Delphi.TObjectHelper.Free(FFileDirList.get_Objects(index));
                        FFileDirList.Delete(index);
                    }
                    else
                    {
                        result = FFileDirList.get_Objects(index) as TFileArchiveMetaDataItem;
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Returns true once parsing completes, including when the root element has another name,
        /// in which case the catalogue is left empty. Any exception, such as malformed XML, is
        /// caught and false is returned.
        /// </summary>
        public bool Load([System.Runtime.InteropServices.In]
        Borland.Vcl.TStream InputStream)
        {
            int last, index;
            TFileArchiveMetaDataItem item;
            bool result = false;
            if (InputStream != null)
            {
                // Clearing happens before parsing, so a failed load still leaves the old entries
                // gone, and some new ones may already have been added.
                Clear();
                Borland.Vcl.IXMLDocument document = new Borland.Vcl.TXMLDocument(null);
                try
                {
                    document.SetOptions(0);
                    document.LoadFromStream(InputStream, Borland.Vcl.TXMLEncodingType.xetUnknown);
                    if (document.GetDocumentElement().GetLocalName() == "filearchive-metadata")
                    {
                        FProperties.CommaText = ReportCommonUnit.TXml.ChildTextValue(
                            document.GetDocumentElement(),
                            "properties",
                            "");
                        Borland.Vcl.IXMLNode listNode = document.GetDocumentElement().GetChildNodes().FindNode("filedir-list");
                        int first = 0;
                        last = unchecked(listNode.GetChildNodes().GetCount() - 1);
                        index = first;
                        if (last >= index)
                        {
                            last++;
                            do
                            {
                                Borland.Vcl.IXMLNode node = listNode.GetChildNodes().GetNode(Borland.Vcl.OleVariantHelper.op_Implicit(index));
                                // Each child node becomes one item built from its "name" attribute
                                // and its text, which holds the comma-separated file list that
                                // Save writes. AddOrFree merges repeated names into one entry.
                                item = new TFileArchiveMetaDataItem(Borland.Vcl.OleVariantHelper.op_Implicit(node.GetAttribute("name")), node.GetText());
                                AddOrFree(item);
                                index++;
                            }
                            while (index != last);
                        }
                    }

                    result = true;
                }
                catch (System.Exception)
                {
                }
            }

            return result;
        }

        /// <summary>
        /// Builds the whole document in memory and writes it to the stream only as the last step,
        /// so an exception before SaveToStream leaves the stream untouched and returns false.
        /// </summary>
        public bool Save([System.Runtime.InteropServices.In]
        Borland.Vcl.TStream OutputStream)
        {
            int index, last;
            bool result = false;
            if (OutputStream != null)
            {
                Borland.Vcl.IXMLNode node;
                Borland.Vcl.IXMLDocument document = new Borland.Vcl.TXMLDocument(null);
                try
                {
                    document.SetOptions(0);
                    document.SetParseOptions(Borland.Vcl.TParseOptions.poPreserveWhiteSpace);
                    document.SetActive(true);
                    document.SetEncoding("ISO-8859-1");
                    // This call replaces the options set above, leaving only auto-indent in
                    // effect.
                    document.SetOptions(Borland.Vcl.TXMLDocOptions.doNodeAutoIndent);
                    Borland.Vcl.IXMLNode parentNode = document.AddChild("filearchive-metadata");
                    ReportCommonUnit.TXml.AddStringChild(parentNode, "properties", FProperties.CommaText);
                    parentNode = parentNode.AddChild("filedir-list", -1);
                    int first = 0;
                    last = unchecked(Count - 1);
                    index = first;
                    if (last >= index)
                    {
                        last++;
                        do
                        {
                            // One "filedir" element per entry, in the list's sorted order.
                            node = parentNode.AddChild("filedir", -1);
                            node.SetAttributeNS(
                                "name",
                                "",
                                Borland.Vcl.OleVariantHelper.op_Implicit(this[index].FileDirName));
                            // Quote characters that CommaText places around entries are removed
                            // before the text is written.
                            node.SetText(Borland.Vcl.Units.StrUtils.ReplaceStr(this[index].Files.CommaText, "\"", ""));
                            index++;
                        }
                        while (index != last);
                    }

                    document.SaveToStream(OutputStream);
                    result = true;
                }
                catch (System.Exception)
                {
                }
            }

            return result;
        }

        [System.ComponentModel.Browsable(false)]
        public ReportCommonUnit.TBooleanPropertyList Properties
        {
            get
            {
                return FProperties;
            }
        }

        /// <summary>
        /// Runs the unit's class initializer before the type is first used.
        /// </summary>
        static TFileArchiveMetaData()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(FileArchiveInterface.Units.FileArchiveInterface).TypeHandle);
        }
    }
}
