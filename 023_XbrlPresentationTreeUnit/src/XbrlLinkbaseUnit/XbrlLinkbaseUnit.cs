/*
 * Models a set of XBRL linkbase files and the lookups run across them. Each linkbase is created
 * from a reference node, which fixes its kind from the role attribute. Load then parses the file
 * into roleRef, arcroleRef and extended-link content lists. Once all are loaded, ResolveReferences
 * on the list resolves each linkbase's roles before its contents, using the file's directory as
 * base path. FindLabel and FindLinkbaseContent then search the loaded contents in list order.
 */
using System;
using System.ComponentModel;
using Borland.Delphi;
using Borland.Vcl;
using Borland.Vcl.Units;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

namespace XbrlLinkbaseUnit
{
    /// <summary>
    /// Owning list of linkbases: a TObjectList built with the default constructor owns its items,
    /// so freeing FList also frees each linkbase.
    /// </summary>
    [TUnitName("XbrlLinkbaseUnit")]
    public class TXbrlLinkbaseList : IDisposable
    {
        public TXbrlLinkbaseList()
        {
            FList = new TObjectList();
        }
        internal TObjectList FList;
        protected internal bool Disposed_;
        internal int GetCount()
        {
            return FList.Count;
        }

        internal TXbrlLinkbase GetItems(int Index)
        {
            return ((TXbrlLinkbase)(FList[Index]));
        }

        /// <summary>
        /// Frees the list, and through ownership its linkbases, on the first call only.
        /// </summary>
        public virtual void Dispose()
        {
            if (!Disposed_)
            {
                FList.Free();
                Disposed_ = true;
            }
        }

        /// <summary>
        /// Asks each linkbase, in index order, to drop its cross-references.
        /// </summary>
        public void RemoveReferences()
        {
            {
                int i = 0;
                int _stop = FList.Count - 1;
                int i1 = i;
                if (i1 <= _stop)
                {
                    do
                    {
                        this[i1].RemoveReferences();
                    } while (i1++ != _stop);
                }
            }
        }

        public void Add(TXbrlLinkbase Item)
        {
            FList.Add(Item);
        }

        /// <summary>
        /// Returns true as soon as a stored linkbase's file name matches aFileName under
        /// EqualFilenames; an empty list or no match gives false.
        /// </summary>
        public bool Find(string aFileName)
        {
            int i = 0;
            int _stop = FList.Count - 1;
            bool result = false;
            int i1 = i;
            if (i1 <= _stop)
            {
                do
                {
                    result = XbrlUtilsUnit.TXbrlUtils.EqualFilenames(aFileName, ((TXbrlLinkbase)(FList[i1])).Filename);
                    if (result)
                    {
                        return result;
                    }
                } while (i1++ != _stop);
            }
            result = false;
            return result;
        }

        /// <summary>
        /// Searches only label-kind linkbases, in list order, and stops at the first one that
        /// yields a caption for Reference in Language. Other kinds are skipped even if they hold
        /// label resources.
        /// </summary>
        public bool FindLabel([In] string Reference, [In] string Language, out string Caption)
        {
            TXbrlLinkbase linkBase = default(TXbrlLinkbase);
            int i = 0;
            bool result = false;
            Caption = null;
            {
                i = 0;
                int _stop = Count - 1;
                if (i <= _stop)
                {
                    do
                    {
                        linkBase = this[i];
                        if (linkBase.Kind == TXbrlLinkbaseKind.lbLabel)
                        {
                            result = linkBase.FLinkbaseContentList.FindLabel(Reference, Language, out Caption);
                            if (result)
                            {
                                break;
                            }
                        }
                    } while (i++ != _stop);
                }
            }
            return result;
        }
        /// <summary>
        /// Returns the first non-null content found for Role across the linkbases in list order, or
        /// null when none has it.
        /// </summary>
        public XbrlPackageTypes.IXbrlLinkbaseContent FindLinkbaseContent([In] string Role)
        {
            {
                int i = 0;
                int _stop = Count - 1;
                int i1 = i;
                XbrlPackageTypes.IXbrlLinkbaseContent result;
                if (i1 <= _stop)
                {
                    do
                    {
                        result = this[i1].FLinkbaseContentList.FindLinkbaseContent(Role);
                        if (result != null)
                        {
                            return result;
                        }
                    } while (i1++ != _stop);
                }
                result = null;
                return result;
            }
        }

        public void IterateAll(XbrlPackageTypes.TXbrlIterateCallbacks IterateCallbacks)
        {
            {
                int i = 0;
                int _stop = FList.Count - 1;
                int i1 = i;
                if (i1 <= _stop)
                {
                    do
                    {
                        this[i1].IterateAll(IterateCallbacks);
                    } while (i1++ != _stop);
                }
            }
        }

        /// <summary>
        /// Resolves each linkbase in index order; each must already be loaded so that its roleRef
        /// and content lists are filled.
        /// </summary>
        public void ResolveReferences([In] XbrlPackageTypes.IXbrlSchema Schema)
        {
            {
                int i = 0;
                int _stop = FList.Count - 1;
                int i1 = i;
                if (i1 <= _stop)
                {
                    do
                    {
                        this[i1].ResolveReferences(Schema);
                    } while (i1++ != _stop);
                }
            }
        }
        [Browsable(false)]
        public int Count
        {
            get
            {
                return GetCount();
            }

        }

        [Browsable(false)]
        [IndexerName("Items")]
        public TXbrlLinkbase this[int Index]
        {
            get
            {
                return GetItems(Index);
            }

        }
        public void Free()
        {
            TObjectHelper.Free(this);
        }

        /// <summary>
        /// Forces the unit's class initialization to run before this type is first used.
        /// </summary>
        static TXbrlLinkbaseList()
        {
            RuntimeHelpers.RunClassConstructor(typeof(XbrlLinkbaseUnit.Units.XbrlLinkbaseUnit).TypeHandle);
        }
    }

    /// <summary>
    /// One linkbase file: its kind, file name and title, plus the roleRef, arcroleRef and content
    /// lists parsed from it.
    /// </summary>
    [TUnitName("XbrlLinkbaseUnit")]
    public class TXbrlLinkbase : XbrlPackageTypes.TXbrlBaseObject, XbrlPackageTypes.IXbrlLinkBase, IDisposable
    {
        /// <summary>
        /// Records the file name and title, then derives Kind from the role attribute with
        /// case-insensitive substring tests in this order: label, reference, presentation,
        /// calculation, definition. For example, a role ending in presentationLinkbaseRef gives
        /// lbPresentation. A role containing /linkbaseRef, or an empty role, gives lbExtended, and
        /// any other role throws. The file itself is not read here; Load does that.
        /// </summary>
        public TXbrlLinkbase([In] IXMLNode aNode, [In] string aFileName)
        {
            FRoleRefList = new XbrlRoleRefUnit.TXbrlRoleRefList();
            FArcRoleList = new XbrlArcRoleRefUnit.TXbrlArcRoleRefList();
            FLinkbaseContentList = new XbrlLinkbaseContentUnit.TXbrlLinkbaseContentList();
            FFilename = aFileName;
            FTitle = XbrlUtilsUnit.TXbrlUtils.GetAttributeStr(aNode, "title");

            string Role = XbrlUtilsUnit.TXbrlUtils.GetAttributeStr(aNode, "role");
            if (StrUtils.ContainsText(Role, "labelLinkbaseRef"))
            {
                FKind = TXbrlLinkbaseKind.lbLabel;
            }
            else
            {
                if (StrUtils.ContainsText(Role, "referenceLinkbaseRef"))
                {
                    FKind = TXbrlLinkbaseKind.lbReference;
                }
                else
                {
                    if (StrUtils.ContainsText(Role, "presentationLinkbaseRef"))
                    {
                        FKind = TXbrlLinkbaseKind.lbPresentation;
                    }
                    else
                    {
                        if (StrUtils.ContainsText(Role, "calculationLinkbaseRef"))
                        {
                            FKind = TXbrlLinkbaseKind.lbCalculation;
                        }
                        else
                        {
                            if (StrUtils.ContainsText(Role, "definitionLinkbaseRef"))
                            {
                                FKind = TXbrlLinkbaseKind.lbDefinition;
                            }
                            else
                            {
                                // Reached only when no specific kind matched, so a role containing
                                // both a specific name and /linkbaseRef keeps the specific kind.
                                if ((StrUtils.ContainsText(Role, "/linkbaseRef")) || (System.String.CompareOrdinal(Role, "") == 0))
                                {
                                    FKind = TXbrlLinkbaseKind.lbExtended;
                                }
                                else
                                {
                                    throw new System.Exception(SysUtils.Format("TXbrlLinkbase.Create: Not a valid role:%s", new object[]
		{
			Role}));
                                }
                            }
                        }
                    }
                }
            }
        }

        internal TXbrlLinkbaseKind FKind;
        internal string FFilename;
        internal string FTitle;
        internal XbrlRoleRefUnit.TXbrlRoleRefList FRoleRefList;
        internal XbrlArcRoleRefUnit.TXbrlArcRoleRefList FArcRoleList;
        internal XbrlLinkbaseContentUnit.TXbrlLinkbaseContentList FLinkbaseContentList;
        protected internal bool Disposed_;
        /// <summary>
        /// Linear search of this file's roleRef entries for an ordinal URI match; returns the first
        /// match's HRef, or an empty string when no entry matches.
        /// </summary>
        internal string GetRoleRef([In] string Role)
        {
            int i = 0;
            int _stop = FRoleRefList.Count - 1;
            string result = "";
            int i1 = i;
            if (i1 <= _stop)
            {
                do
                {
                    if (System.String.CompareOrdinal(FRoleRefList[i1].URI, Role) == 0)
                    {
                        result = FRoleRefList[i1].HRef;
                        break;
                    }
                } while (i1++ != _stop);
            }
            return result;
        }

        string XbrlPackageTypes.IXbrlLinkBase.GetRoleRef(string Role)
        {
            return this.GetRoleRef(Role);
        }

        /// <summary>
        /// Each extended-link element becomes its own content object. The arc element name it looks
        /// for is picked from XbrlArcNameStr by Kind, so Kind must already be set, as the
        /// constructor does.
        /// </summary>
        internal void LoadLinks([In] IXMLNode ParentNode)
        {
            FLinkbaseContentList.Add(new XbrlLinkbaseContentUnit.TXbrlLinkbaseContent(ParentNode, XbrlLinkbaseUnit.Units.XbrlLinkbaseUnit.XbrlArcNameStr[(int)(Kind)]));
        }

        /// <summary>
        /// BasePath is the directory part of the file name and is used to resolve relative file
        /// names in roleRefs and arcs. The roleRefs are resolved before the contents.
        /// </summary>
        internal void ResolveReferences([In] XbrlPackageTypes.IXbrlSchema Schema)
        {
            string BasePath = SysUtils.ExtractFilePath(FFilename);
            ResolveRoles(Schema, BasePath);
            FLinkbaseContentList.ResolveReferences(Schema, this, BasePath);
        }

        internal void ResolveRoles([In] XbrlPackageTypes.IXbrlSchema Schema, [In] string BasePath)
        {
            int i = 0;
            int _stop = FRoleRefList.Count - 1;
            int i1 = i;
            if (i1 <= _stop)
            {
                do
                {
                    XbrlRoleRefUnit.TXbrlRoleRef role = FRoleRefList[i1];
                    role.ResolveReferences(Schema, BasePath);
                } while (i1++ != _stop);
            }
        }

        /// <summary>
        /// Reports this linkbase first, then its roleRefs, arcroleRefs and contents, with each list
        /// visiting its own members.
        /// </summary>
        internal void IterateAll(XbrlPackageTypes.TXbrlIterateCallbacks IterateCallbacks)
        {
            IterateCallbacks.HandleLinkbase(this);
            FRoleRefList.IterateAll(IterateCallbacks);
            FArcRoleList.IterateAll(IterateCallbacks);
            FLinkbaseContentList.IterateAll(IterateCallbacks);
        }
        /// <summary>
        /// Frees the three lists in reverse order of creation, on the first call only.
        /// </summary>
        public virtual void Dispose()
        {
            if (!Disposed_)
            {
                FLinkbaseContentList.Free();
                FArcRoleList.Free();
                FRoleRefList.Free();
                Disposed_ = true;
            }
        }
        /// <summary>
        /// Forwards only to the content list; the roleRef and arcroleRef lists are not touched.
        /// </summary>
        public void RemoveReferences()
        {
            FLinkbaseContentList.RemoveReferences();
        }

        /// <summary>
        /// Parses the linkbase file named at construction by walking the root's top-level children.
        /// arcroleRef and roleRef nodes go to their lists. Each element whose local name equals
        /// this Kind's entry in XbrlLinkbaseKindStr becomes a content object through LoadLinks.
        /// Every other child is skipped without error, and a root with no children leaves all lists
        /// empty.
        /// </summary>
        public void Load()
        {
            IXMLDocument doc = default(IXMLDocument);
            IXMLNode node = default(IXMLNode);
            string linkBaseName = XbrlLinkbaseUnit.Units.XbrlLinkbaseUnit.XbrlLinkbaseKindStr[(int)(Kind)];
            doc = XmlDoc.LoadXMLDocument(FFilename);
            node = doc.GetDocumentElement().GetChildNodes().First();
            if (node != null)
            {
                do
                {
                    if (System.String.CompareOrdinal(node.GetLocalName(), "arcroleRef") == 0)
                    {
                        FArcRoleList.Add(node);
                    }
                    else
                    {
                        if (System.String.CompareOrdinal(node.GetLocalName(), "roleRef") == 0)
                        {
                            FRoleRefList.Add(node);
                        }
                        else
                        {
                            if (System.String.CompareOrdinal(node.GetLocalName(), linkBaseName) == 0)
                            {
                                LoadLinks(node);
                            }
                        }
                    }
                    // Advances through the sibling chain rather than by index; the loop ends when
                    // NextSibling returns null.
                    node = node.NextSibling();
                }
                while (node != null);
            }
        }
        [Browsable(false)]
        public TXbrlLinkbaseKind Kind
        {
            get
            {
                return FKind;
            }

        }

        [Browsable(false)]
        public string Filename
        {
            get
            {
                return FFilename;
            }

        }

        [Browsable(false)]
        public string Title
        {
            get
            {
                return FTitle;
            }

        }

        [Browsable(false)]
        public XbrlRoleRefUnit.TXbrlRoleRefList Roles
        {
            get
            {
                return FRoleRefList;
            }

        }

        [Browsable(false)]
        public XbrlArcRoleRefUnit.TXbrlArcRoleRefList ArcRoles
        {
            get
            {
                return FArcRoleList;
            }

        }

        [Browsable(false)]
        public XbrlLinkbaseContentUnit.TXbrlLinkbaseContentList LinkbaseContents
        {
            get
            {
                return FLinkbaseContentList;
            }

        }
        /// <summary>
        /// Forces the unit's class initialization to run before this type is first used.
        /// </summary>
        static TXbrlLinkbase()
        {
            RuntimeHelpers.RunClassConstructor(typeof(XbrlLinkbaseUnit.Units.XbrlLinkbaseUnit).TypeHandle);
        }
        protected internal object GetInstance()
        {
            return base.GetInstance();
        }

        /// <summary>
        /// Interface member that forwards to the inherited GetInstance.
        /// </summary>
        object XbrlPackageTypes.IXbrlLinkBase.GetInstance()
        {
            return this.GetInstance();
        }
    }
}
