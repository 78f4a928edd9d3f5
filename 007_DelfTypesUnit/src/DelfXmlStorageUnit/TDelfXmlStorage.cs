/*
 * Converts a root's attribute values to and from an XML document. WriteRoot starts at the root's
 * bin path, and WalkMetadata follows the interface's metadata tree. The walk emits form, instance
 * and page elements, and for each kept attribute an "a" element holding its path without the root
 * id plus a "v" child holding its value; endless sections are expanded row by row. ReadToRoot
 * loads the XML, and HandleNodeList walks it depth first, tracking the current form, instance and
 * path in a TDcReadAssemblage, creating forms and setting values under the given root id. Each
 * static entry point builds, uses and frees its own instance, so the F fields hold state for one
 * call only.
 */
namespace DelfXmlStorageUnit
{
    using System;
    using Borland.Delphi;
    using Borland.Vcl;
    using Borland.Vcl.Units;
    using DelfAddressUnit;
    using DelfAttributesUnit;
    using DelfFormsUnit;
    using DelfInterfaceUnit;
    using DelfTypesUnit;

    [TUnitName("DelfXmlStorageUnit")]
    public class TDelfXmlStorage : System.IDisposable
    {
        internal IXMLDocument FXMLDocument;
        /// <summary>
        /// Scratch object reused for every entry: each metadata entry is cracked into it, and
        /// nested calls overwrite it, so its fields describe only the entry being handled right
        /// now.
        /// </summary>
        internal TCrackedBinpath FCrackedBinpath;
        /// <summary>
        /// Decimal root id placed in front of every path read back. InternalReadToDOM sets it
        /// before the walk.
        /// </summary>
        internal string FRootIdStr;
        /// <summary>
        /// When false, only locked attributes are written; only the three-argument string WriteRoot
        /// can turn it on.
        /// </summary>
        internal bool FWriteUnLockedAttributes;
        internal TDcXmlArchiveMetadata FDcXmlArchiveMetadata;
        /// <summary>
        /// The constructor sets this false and nothing in this class sets it true, so RootNo is
        /// always left out of written XML.
        /// </summary>
        internal bool FWriteRootAttribues;

        protected internal bool Disposed_;
        /// <summary>
        /// Writes one metadata level and recurses into the levels below. The return value comes
        /// from the last step that assigned it. An attribute gives false; a form, instance, page or
        /// unnamed tag gives the nested walk's result; an endless section leaves the value
        /// unchanged. An empty level gives true.
        /// </summary>
        internal bool WalkMetadata(TBinPath Binpath, IXMLNode ParentElement)
        {
            bool Result = true;
            TBinMsgArgObj msg;
            IXMLNode LastElement = null;
            msg = new TBinMsgArgObj();
            msg.BinPath.AssignFrom( Binpath );
            try 
            {
                if( TDelfInterface.GetInstance(0).GetMetaData(msg) )
                {
                    {
                        int i = 0;
                        while( i < msg.BinDataList.Count )
                        {
                            TMetaTag tag = msg.BinDataList[i].Meta.MetaTag;
                            // Every tag reaches the switch; tags it does not name are only
                            // recursed into.
                            if( (tag < TMetaTag.MetaForm) || (tag >= TMetaTag.MetaForm) )
                            {
                                TBinPath newBinpath = msg.BinDataList[i].Meta.BinPath.ToBinPath();
                                // The entry is cracked first so the element text and attribute
                                // path below come from this entry, not from a sibling or a nested
                                // call.
                                FCrackedBinpath.CrackBinpath( newBinpath, tag );
                                IXMLNode NewParentElement;
                                switch( tag )
                                {
                                    case TMetaTag.MetaForm:
                                        NewParentElement = FXMLDocument.CreateNode("form", TNodeType.ntElement, "");
                                        NewParentElement.SetText(FCrackedBinpath.FormName);
                                        ParentElement.GetChildNodes().Add(NewParentElement);
                                        LastElement = NewParentElement;
                                        break;
                                    case TMetaTag.MetaInstance:
                                        NewParentElement = FXMLDocument.CreateNode("instance", TNodeType.ntElement, "");
                                        NewParentElement.SetText(FCrackedBinpath.Instance);
                                        ParentElement.GetChildNodes().Add(NewParentElement);
                                        LastElement = NewParentElement;
                                        break;
                                    case TMetaTag.MetaPage:
                                        NewParentElement = FXMLDocument.CreateNode("page", TNodeType.ntElement, "");
                                        NewParentElement.SetText(FCrackedBinpath.Page);
                                        // The page element is filled before it is attached. It is
                                        // added to ParentElement only if its child count is above
                                        // zero after the nested walk.
                                        Result = WalkMetadata(newBinpath, NewParentElement);
                                        if (NewParentElement.GetChildNodes().GetCount() > 0)
                                            ParentElement.GetChildNodes().Add(NewParentElement);
                                        break;
                                    case TMetaTag.MetaEndless:
                                        // Rows 0 to RowCount-1 are walked, with Row set in the bin
                                        // path and output placed straight under ParentElement. A
                                        // RowCount of 3 walks rows 0, 1 and 2, and a count of 0 or
                                        // less writes nothing.
                                        int EndlessRowCount = GetEndlessRowcount(FCrackedBinpath);
                                        if( EndlessRowCount > 0 )
                                        {
                                            int rowNo = 0;
                                            for( int n = rowNo; n <= EndlessRowCount - 1; n++ )
                                            {
                                                newBinpath.Row = n;
                                                FCrackedBinpath.CrackBinpath(newBinpath);
                                                WalkMetadata(newBinpath, ParentElement);
                                            }
                                        }
                                        break;
                                    case TMetaTag.MetaAttribute:
                                        Result = false;
                                        WriteAttributeElement(ParentElement, FCrackedBinpath);
                                        break;
                                }
                                // Attributes are leaves and pages and endless rows were already
                                // recursed above, so only the remaining tags descend here. Children
                                // go under the most recent form or instance element, otherwise
                                // under the current parent.
                                if (tag != TMetaTag.MetaAttribute && tag != TMetaTag.MetaPage && tag != TMetaTag.MetaEndless)
                                {
                                    if (LastElement != null)
                                        Result = WalkMetadata(newBinpath, LastElement);
                                    else
                                        Result = WalkMetadata(newBinpath, ParentElement);
                                }
                            }
                            i++;
                        }
                    }
                }
            }
            finally
            {msg.Free();}
            return Result;
        }

        /// <summary>
        /// Reads the integer RowCount attribute beside the endless section by appending " RowCount"
        /// to its string path, so path "P" becomes "P RowCount".
        /// </summary>
        internal int GetEndlessRowcount(TCrackedBinpath CrackedBinpath)
        {
            TBinPathObj binPath;
            string attributeString = CrackedBinpath.StringPath + " " + "RowCount";
            binPath = new TBinPathObj(attributeString);
            try 
            {
                return TDelfAttributes.GetIntAttribute(TDelfAddressFactory.New(binPath, true));
            }
            finally
            {binPath.Free();}
        }

        /// <summary>
        /// Writes an "a" element with a "v" child when the attribute is locked or unlocked writing
        /// is on, and it is not excluded; returns true only if it wrote. Undefined and nothing
        /// values are written as the words "undefined" and "nothing", and DoHandleValue reads both
        /// back as nothing. The stored path omits the root id, so XML written from one root can be
        /// read into another.
        /// </summary>
        internal bool WriteAttributeElement(IXMLNode ParentElement, TCrackedBinpath CrackedBinpath)
        {
            bool Result = false;
            if (TDelfAttributes.IsLocked(TDelfAddressFactory.New("", CrackedBinpath.bp)) || FWriteUnLockedAttributes)
            {
                if (ExcludeAttribute(CrackedBinpath) == false)
                {
                    IXMLNode AttributeElement, AttributeValueElement;
                    string AttributeValue;
                    if (TDelfAttributes.IsUndefined(TDelfAddressFactory.New("", CrackedBinpath.bp)))
                        AttributeValue = "undefined";
                    else
                    {
                        if (TDelfAttributes.IsNothing(TDelfAddressFactory.New("", CrackedBinpath.bp)))
                            AttributeValue = "nothing";
                        else
                            AttributeValue = TDelfAttributes.GetAllTypesAttribute(TDelfAddressFactory.New("", CrackedBinpath.bp), false);
                    }
                    AttributeElement = ParentElement.AddChild("a", -1);
                    AttributeElement.SetText(ExcludeRoot(CrackedBinpath.StringPath));
                    AttributeValueElement = AttributeElement.AddChild("v", -1);
                    AttributeValueElement.SetText(AttributeValue);
                    Result = true;
                }
            }
            return Result;
        }

        /// <summary>
        /// Walks the DOM depth first in document order and recurses into the children of every
        /// node, element or not. Order matters. An "a" element sets the path before its "v" child
        /// is reached, so each value lands under the nearest preceding "a". A form name must also
        /// come before the instance that creates that form.
        /// </summary>
        internal void HandleNodeList(IXMLNodeList NodeList, TDcReadAssemblage Assemblage)
        {
            int i;
            IXMLNode Node;
            TNodeType NodeType;
            {
                i = 0;
                while (i < NodeList.GetCount())
                {
                    Node = NodeList.Get(i);
                    NodeType = Node.GetNodeType();
                    if (NodeType != TNodeType.ntElement)
                    {
                    }
                    else
                    {
                        if (Node.GetNodeName() == "a")
                            Assemblage.strpath = GetFirstNodeValue(Node.GetChildNodes());
                        else
                        {
                            if (Node.GetNodeName() == "v")
                                HandleValue(Assemblage, GetFirstNodeValue(Node.GetChildNodes()));
                            else
                            {
                                if (Node.GetNodeName() == "page")
                                    Assemblage.page = GetFirstNodeValue(Node.GetChildNodes());
                                else
                                {
                                    if (Node.GetNodeName() == "form")
                                        Assemblage.form = GetFirstNodeValue(Node.GetChildNodes());
                                    else
                                    {
                                        if (Node.GetNodeName() == "instance")
                                        {
                                            // StrToInt raises an exception on non-numeric text,
                                            // which ends the read; InternalReadToDOM still
                                            // restarts evaluation in its finally.
                                            Assemblage.instance = SysUtils.StrToInt(GetFirstNodeValue(Node.GetChildNodes()));

                                            TDelfForms.CreateForm("", Assemblage.rootid, Assemblage.form, Assemblage.instance);
                                        }
                                        else
                                        {
                                            if (Node.GetNodeName() == "presentyearversion")
                                                FDcXmlArchiveMetadata.PresertYearVersion = GetFirstNodeValue(Node.GetChildNodes());
                                            else
                                            {
                                                if (Node.GetNodeName() == "visualversion")
                                                    FDcXmlArchiveMetadata.VisualVersion = GetFirstNodeValue(Node.GetChildNodes());
                                                else
                                                {
                                                    if (Node.GetNodeName() == "application")
                                                        FDcXmlArchiveMetadata.ApplicationTitle = GetFirstNodeValue(Node.GetChildNodes());
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                    if (Node.GetChildNodes() != null)
                        HandleNodeList(Node.GetChildNodes(), Assemblage);
                    i = i + 1;
                }
            }
        }

        /// <summary>
        /// Returns the first child's text only when that child is a text node. A null or empty
        /// list, or an element as first child, gives EmptyStr.
        /// </summary>
        internal string GetFirstNodeValue(IXMLNodeList DomNodeList)
        {
            string Result = SysUtils.EmptyStr;
            if( DomNodeList != null && DomNodeList.GetCount() > 0 )
            {
                if (DomNodeList.Get(0).GetNodeType() == TNodeType.ntText)
                    Result = DomNodeList.Get(0).GetText();
            }
            return Result;
        }

        internal void HandleValue(TDcReadAssemblage ConvertionData, string Value)
        {
            DoHandleValue(ConvertionData.strpath, Value);
        }

        /// <summary>
        /// The root id is prepended before the path is parsed, so root 7 and path "A B" are set at
        /// "7 A B".
        /// </summary>
        internal void DoHandleValue(string Strpath, string Value)
        {
            Strpath = IncludeRoot(Strpath);
            TBinPathObj BinPath;
            BinPath = new TBinPathObj(Strpath);
            try
            {
                if (Value == "nothing" || Value == "undefined")
                    TDelfAttributes.SetNothing(TDelfAddressFactory.New(BinPath, true));
                else
                    TDelfAttributes.SetAllTypesAttribute(TDelfAddressFactory.New(BinPath, true), Value);
            }
            finally
            {
                BinPath.Free();
            }
        }

        /// <summary>
        /// Drops everything up to and including the first space: "7 A B" gives "A B". With no
        /// space, IndexOf returns -1, P becomes 0 and the result is EmptyStr.
        /// </summary>
        internal string ExcludeRoot(string Strpath)
        {
            int P;
            string Result;
            Result = SysUtils.EmptyStr;
            P = Strpath.IndexOf(char.ConvertFromUtf32(32)) + 1;
            if (P > 0)
                Result = Strpath.Substring(P);
            return Result;
        }

        /// <summary>
        /// Reverses ExcludeRoot when reading, using the root id passed to ReadToRoot rather than
        /// the one the XML was written from.
        /// </summary>
        internal string IncludeRoot(string Strpath)
        {
            return FRootIdStr + " " + Strpath;
        }

        /// <summary>
        /// Evaluation on the target root is stopped for the whole walk and restarted in finally,
        /// even if a value fails. FRootIdStr must be set before HandleNodeList because every value
        /// path is built from it. Always returns true; failures surface only as exceptions.
        /// </summary>
        internal bool InternalReadToDOM(int RootId)
        {
            bool Result = true;
            TDcReadAssemblage Assemblage;
            IDelfAddress Address;
            Address = TDelfAddressFactory.New("", RootId);
            TDelfInterface.GetInstance(0).StopEvaluation(Address);
            try 
            {
                Assemblage = new TDcReadAssemblage();
                Assemblage.rootid = RootId;
                FRootIdStr = SysUtils.IntToStr(RootId);
                HandleNodeList(FXMLDocument.GetChildNodes(), Assemblage);
            }
            finally
            {TDelfInterface.GetInstance(0).StartEvaluation(Address);}
            return Result;
        }

        internal bool ExcludeAttribute(TCrackedBinpath CrackedBinpath)
        {
            bool Result = false;
            if (FWriteRootAttribues == false)
            {
                string Attribute;
                // TrimRight keeps a trailing space from making the last word empty; the match
                // against RootNo ignores case.
                Attribute = GetAttributeFromStringPath(SysUtils.TrimRight(CrackedBinpath.StringPath));
                Result = SysUtils.AnsiSameText("RootNo", Attribute);
            }
            return Result;
        }

        /// <summary>
        /// Scans back from the end to the last space and returns the text after it. For "7 A
        /// RootNo" (length 10), P stops at 4 and the result is "RootNo". The path must contain a
        /// space, otherwise the scan reaches index -1 and throws.
        /// </summary>
        internal string GetAttributeFromStringPath(string StringPath)
        {
            int P;
            P = ((StringPath)?.Length ?? 0);
            while (StringPath[P - 1] != ' ')
            {
                P = P - 1;
            }
            return StringPath.Substring(P, ((StringPath)?.Length ?? 0) - P);
        }

        public TDelfXmlStorage()
        {
            FXMLDocument = XmlDoc.NewXMLDocument("1.0");
            FXMLDocument.SetEncoding("UTF-8");
            FXMLDocument.SetActive(true);
            FWriteUnLockedAttributes = false;
            FWriteRootAttribues = false;
            FCrackedBinpath = new TCrackedBinpath();
            FDcXmlArchiveMetadata = new TDcXmlArchiveMetadata();
        }

        /// <summary>
        /// Disposed_ makes a second call do nothing. The document is deactivated before its
        /// reference is dropped.
        /// </summary>
        public virtual void Dispose()
        {
            if (!Disposed_)
            {
                FXMLDocument.SetActive(false);
                FXMLDocument = null;
                FDcXmlArchiveMetadata.Free();
                FCrackedBinpath.Free();
                Disposed_ = true;
            }
        }

        /// <summary>
        /// Loads the whole stream with xetUnknown as the encoding, then applies it to RootId.
        /// version is cleared only if the read did not throw, and the instance is freed in every
        /// case.
        /// </summary>
        public static bool ReadToRoot(int RootId, TStream Stream, ref string version)
        {
            bool Result;
            TDelfXmlStorage DelfXmlStorage = new TDelfXmlStorage();
            try
            {
                DelfXmlStorage.FDcXmlArchiveMetadata.Clear();
                DelfXmlStorage.FXMLDocument.LoadFromStream(Stream, TXMLEncodingType.xetUnknown);
                Result = DelfXmlStorage.InternalReadToDOM(RootId);
                version = "";
            }
            finally
            {DelfXmlStorage.Free();}
            return Result;
        }

        public static bool ReadToRoot(int RootId, string AXMLString, ref string version)
        {
            bool Result;
            TDelfXmlStorage DelfXmlStorage = new TDelfXmlStorage();
            try
            {
                DelfXmlStorage.FDcXmlArchiveMetadata.Clear();
                DelfXmlStorage.FXMLDocument.LoadFromXML(AXMLString);
                Result = DelfXmlStorage.InternalReadToDOM(RootId);
                version = "";
            }
            finally
            {DelfXmlStorage.Free();}
            return Result;
        }

        /// <summary>
        /// Builds a "dcxml" element with an empty "meta" child and a "root" child whose text is
        /// fixed at "0". HandleNodeList has no branch for either name, because paths are stored
        /// without the root id. Root is set to RootId and Form, Attribute, Instance and Row to -1
        /// before the walk. FWriteUnLockedAttributes stays false, so only locked attributes are
        /// written.
        /// </summary>
        public static bool WriteRoot(int RootId, TStream Stream)
        {
            bool Result;
            TDelfXmlStorage DelfXmlStorage = new TDelfXmlStorage();
            try
            {
                TBinPath Binpath = default(TBinPath);
                IXMLNode DCXml = DelfXmlStorage.FXMLDocument.AddChild("dcxml");
                IXMLNode Meta = DCXml.AddChild("meta", -1);
                IXMLNode Root = DCXml.AddChild("root", -1);
                Root.SetText("0");
                Binpath.Root = RootId;
                Binpath.Form = -1;
                Binpath.Attribute = -1;
                Binpath.Instance = -1;
                Binpath.Row = -1;
                DelfXmlStorage.WalkMetadata(Binpath, Root);
                DelfXmlStorage.FXMLDocument.SaveToStream(Stream);
                Result = true;
            }
            finally
            {DelfXmlStorage.Free();}
            return Result;
        }

        public static bool WriteRoot(int RootId, ref string AXMLString)
        {
            return WriteRoot(RootId, ref AXMLString, false);
        }

        /// <summary>
        /// Same layout as the stream overload. WriteUnLockedAttr set to true also writes unlocked
        /// attributes. Returns true unless an exception is thrown.
        /// </summary>
        public static bool WriteRoot(int RootId, ref string AXMLString, bool WriteUnLockedAttr)
        {
            bool Result;
            TDelfXmlStorage DelfXmlStorage = new TDelfXmlStorage();
            try
            {
                DelfXmlStorage.FWriteUnLockedAttributes = WriteUnLockedAttr;
                TBinPath Binpath = default(TBinPath);
                IXMLNode DCXml = DelfXmlStorage.FXMLDocument.AddChild("dcxml");
                IXMLNode Meta = DCXml.AddChild("meta", -1);
                IXMLNode Root = DCXml.AddChild("root", -1);
                Root.SetText("0");
                Binpath.Root = RootId;
                Binpath.Form = -1;
                Binpath.Attribute = -1;
                Binpath.Instance = -1;
                Binpath.Row = -1;
                DelfXmlStorage.WalkMetadata(Binpath, Root);
                DelfXmlStorage.FXMLDocument.SaveToXML(ref AXMLString);
                Result = true;
            }
            finally
            {DelfXmlStorage.Free();}
            return Result;
        }

        public void Free()
        {
            TObjectHelper.Free(this);
        }
    }
}
