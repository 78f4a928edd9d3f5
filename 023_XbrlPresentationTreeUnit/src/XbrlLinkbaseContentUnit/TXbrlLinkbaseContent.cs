/*
 * Holds one extended link of a linkbase: its role, its arcs, and the locators and resources those
 * arcs connect. Construction parses the link element's children into an arc list and an item list.
 * ResolveReferences then binds the role to a role type and ties each arc to its two end items.
 * That binding is what lets FindLabel walk from a locator through its arcs to label resources.
 * IterateAll hands the content, its items and its arcs to a callback set, while RemoveReferences
 * and Dispose clear the links and free both lists.
 */
using System;
using System.ComponentModel;
using Borland.Delphi;
using Borland.Vcl;
using Borland.Vcl.Units;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

namespace XbrlLinkbaseContentUnit
{
    /// <summary>
    /// Implements the linkbase-content interface on top of the base object; its state is the role
    /// string, the resolved role type, the arc and item lists and the dispose flag.
    /// </summary>
    [TUnitName("XbrlLinkbaseContentUnit")]
    public class TXbrlLinkbaseContent : XbrlPackageTypes.TXbrlBaseObject, XbrlPackageTypes.IXbrlLinkbaseContent, IDisposable
    {
        /// <summary>
        /// Both lists must exist before Load, which appends into them; ArcName is the local element
        /// name that Load treats as an arc.
        /// </summary>
        public TXbrlLinkbaseContent([In] IXMLNode ParentNode, [In] string ArcName)
        {
            FArcList = new XbrlArcUnit.TXbrlArcList();
            FLinkbaseItemList = new XbrlLinkbaseItemUnit.TXbrlLinkbaseItemList();
            Load(ParentNode, ArcName);
        }

        /// <summary>
        /// Raw role attribute of the link element; ResolveRole maps it through the owning
        /// linkbase's roleRef entries to a role type.
        /// </summary>
        internal string FRole;
        internal XbrlArcUnit.TXbrlArcList FArcList;
        /// <summary>
        /// Holds locators, references, labels and other resources; arcs refer into it by name until
        /// ResolveArcs binds them to the actual items.
        /// </summary>
        internal XbrlLinkbaseItemUnit.TXbrlLinkbaseItemList FLinkbaseItemList;
        /// <summary>
        /// Set by Dispose so that a second call frees nothing.
        /// </summary>
        protected internal bool Disposed_;
        /// <summary>
        /// Finds a label caption for a concept reference in one language. FindLocator collects the
        /// matching items into a temporary list, and each item's attached arcs are scanned in
        /// order. The first arc ending in a label whose Lang equals Language ordinally supplies the
        /// caption, so "en" does not match "en-US". Returns false with Caption null when nothing
        /// matches; it depends on ResolveArcs having already attached arcs to items.
        /// </summary>
        internal bool FindLabel([In] string Reference, [In] string Language, out string Caption)
        {
            XbrlArcUnit.TXbrlArc arc = default(XbrlArcUnit.TXbrlArc);
            int j = 0;
            XbrlLinkbaseItemUnit.TXbrlLinkbaseItem locator = default(XbrlLinkbaseItemUnit.TXbrlLinkbaseItem);
            bool result = false;
            XbrlLabelUnit.TXbrlLabel label = default(XbrlLabelUnit.TXbrlLabel);
            int k = 0;
            Caption = null;
            // Built with ownership off, so freeing it in the finally block releases only the list
            // and not the items it borrowed from the item list.
            TObjectList labelList = new TObjectList(false);
            try
            {
                if (FLinkbaseItemList.FindLocator(Reference, labelList))
                {
                    {
                        k = 0;
                        // _stop is Count - 1, so an empty list gives -1 and the body is skipped;
                        // the while test compares before incrementing, so the loop ends after
                        // index _stop.
                        int _stop = labelList.Count - 1;
                        if (k <= _stop)
                        {
                            do
                            {
                                locator = ((XbrlLinkbaseItemUnit.TXbrlLinkbaseItem)(labelList[k]));
                                {
                                    j = 0;
                                    int _stop1 = locator.ArcsCount - 1;
                                    if (j <= _stop1)
                                    {
                                        do
                                        {
                                            // Arcs stored on an item come back through GetInstance
                                            // and are cast to the concrete arc type to reach
                                            // ToLink.
                                            arc = ((XbrlArcUnit.TXbrlArc)(locator[j].GetInstance()));
                                            if (arc.ToLink is XbrlLabelUnit.TXbrlLabel)
                                            {
                                                label = ((XbrlLabelUnit.TXbrlLabel)(arc.ToLink));
                                                // result is overwritten for each label arc, so
                                                // reaching the final return means no label matched
                                                // and result is false.
                                                result = System.String.CompareOrdinal(label.Lang, Language) == 0;
                                                if (result)
                                                {
                                                    Caption = label.Caption;
                                                    return result;
                                                }
                                            }
                                        } while (j++ != _stop1);
                                    }
                                }
                            } while (k++ != _stop);
                        }
                    }
                }
            }
            finally
            {
                labelList.Free();
            }
            return result;
        }

        /// <summary>
        /// Reads one extended link element: its role attribute, then each child element, sorted
        /// into arcs or items by local name. Any element that is not the arc name, an arc-typed
        /// node, or one of loc, reference, label, existenceAssertion, factVariable, conceptName or
        /// message raises an exception naming that element.
        /// </summary>
        internal void Load([In] IXMLNode ParentNode, [In] string ArcName)
        {
            // The item list is unsorted while items are appended and marked sorted again once the
            // last child has been added.
            FLinkbaseItemList.Sorted = false;

            FRole = XbrlUtilsUnit.TXbrlUtils.GetAttributeStr(ParentNode, "role");
            {
                int i1 = 0;
                // The child count is read once, so i runs from 0 to count - 1.
                int _stop = ParentNode.GetChildNodes().GetCount() - 1;
                int i = i1;
                if (i <= _stop)
                {
                    do
                    {
                        IXMLNode node = ParentNode.GetChildNodes().Get(i);
                        // Comments and other non-element children carry no link content.
                        if (node.GetNodeType() != TNodeType.ntElement)
                        {
                            // In a do-while, continue jumps to the while test, so i still advances
                            // past the skipped node.
                            continue;
                        }
                        // A child counts as an arc either when its local name equals ArcName or
                        // when its type attribute is "arc", so arcs with other element names are
                        // still collected.
                        if ((System.String.CompareOrdinal(node.GetLocalName(), ArcName) == 0) || (System.String.CompareOrdinal(XbrlUtilsUnit.TXbrlUtils.GetAttributeStr(node, "type"), "arc") == 0))
                        {
                            FArcList.Add(new XbrlArcUnit.TXbrlArc(node));
                        }
                        else
                        {
                            if (System.String.CompareOrdinal(node.GetLocalName(), "loc") == 0)
                            {
                                FLinkbaseItemList.Add(new XbrlLocatorUnit.TXbrlLocator(node));
                            }
                            else
                            {
                                if (System.String.CompareOrdinal(node.GetLocalName(), "reference") == 0)
                                {
                                    FLinkbaseItemList.Add(new XbrlReferenceUnit.TXbrlReference(node));
                                }
                                else
                                {
                                    if (System.String.CompareOrdinal(node.GetLocalName(), "label") == 0)
                                    {
                                        FLinkbaseItemList.Add(new XbrlLabelUnit.TXbrlLabel(node));
                                    }
                                    else
                                    {
                                        if (System.String.CompareOrdinal(node.GetLocalName(), "existenceAssertion") == 0)
                                        {
                                            // existenceAssertion, factVariable, conceptName and
                                            // message all become the same generic item type.
                                            FLinkbaseItemList.Add(new XbrlMiscLinkItemUnit.TXbrlMiscLinkItem(node));
                                        }
                                        else
                                        {
                                            if (System.String.CompareOrdinal(node.GetLocalName(), "factVariable") == 0)
                                            {
                                                FLinkbaseItemList.Add(new XbrlMiscLinkItemUnit.TXbrlMiscLinkItem(node));
                                            }
                                            else
                                            {
                                                if (System.String.CompareOrdinal(node.GetLocalName(), "conceptName") == 0)
                                                {
                                                    FLinkbaseItemList.Add(new XbrlMiscLinkItemUnit.TXbrlMiscLinkItem(node));
                                                }
                                                else
                                                {
                                                    if (System.String.CompareOrdinal(node.GetLocalName(), "message") == 0)
                                                    {
                                                        FLinkbaseItemList.Add(new XbrlMiscLinkItemUnit.TXbrlMiscLinkItem(node));
                                                    }
                                                    else
                                                    {
                                                        throw new System.Exception(SysUtils.Format("TXbrlLinkbase.LoadLinks: Element:\"%s\" not valid.", new object[]
			{
				node.GetNodeName()}));
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    } while (i++ != _stop);
                }
            }

            FLinkbaseItemList.Sorted = true;
        }

        /// <summary>
        /// For each arc, finds its from and to items by reference name, lets each locate its target
        /// in the schema relative to BasePath, and registers the arc on both ends. An arc with a
        /// target role has that role mapped to an href through the linkbase's roleRefs. When the
        /// href yields a valid file name, the arc is linked to the matching content in the
        /// taxonomy. Items are made searchable only after every arc has been attached.
        /// </summary>
        internal void ResolveArcs([In] XbrlPackageTypes.IXbrlSchema Schema, [In] XbrlPackageTypes.IXbrlLinkBase LinkBase, [In] string BasePath)
        {
            {
                int i = 0;
                XbrlArcUnit.TXbrlArc arc = default(XbrlArcUnit.TXbrlArc);
                int _stop = FArcList.Count - 1;
                int i1 = i;
                if (i1 <= _stop)
                {
                    do
                    {
                        arc = FArcList[i1];
                        arc.FromLink = FLinkbaseItemList.Find(arc.FromRef);
                        arc.FromLink.Locate(Schema, BasePath);
                        arc.FromLink.AddArc(arc);
                        arc.ToLink = FLinkbaseItemList.Find(arc.ToRef);
                        arc.ToLink.Locate(Schema, BasePath);
                        arc.ToLink.AddArc(arc);
                        // An empty TargetRoleRef means no target content is looked up for this
                        // arc.
                        if (System.String.CompareOrdinal(arc.TargetRoleRef, "") != 0)
                        {
                            string Href = LinkBase.GetRoleRef(arc.TargetRoleRef);
                            string RefFileName = default(string), RefPath = default(string);
                            // SplitXPath separates the href into a file name and a path part; only
                            // the file name is used here.
                            XbrlUtilsUnit.TXbrlUtils.SplitXPath(Href, out RefFileName, out RefPath);
                            string LinkFileName = XbrlUtilsUnit.TXbrlUtils.ValidateFilename(RefFileName, BasePath);

                            // An empty validated name leaves TargetRoleLink unset.
                            if (System.String.CompareOrdinal(LinkFileName, "") != 0)
                            {
                                arc.TargetRoleLink = Schema.GetTaxonomy().FindLinkbaseContent(LinkFileName, arc.TargetRoleRef);
                            }
                        }
                    } while (i1++ != _stop);
                }
            }

            FLinkbaseItemList.MakeElementsSearchable();
        }

        /// <summary>
        /// Maps the link's role through the linkbase's roleRef list to an href, splits it into file
        /// name and path, and asks the schema for the role type at that file and path. If the file
        /// name validates to empty, FRoleType keeps its previous value.
        /// </summary>
        internal void ResolveRole([In] XbrlPackageTypes.IXbrlSchema Schema, [In] XbrlPackageTypes.IXbrlLinkBase LinkBase, [In] string BasePath)
        {
            string Href = LinkBase.GetRoleRef(FRole);
            string RefFileName = default(string), RefPath = default(string);
            XbrlUtilsUnit.TXbrlUtils.SplitXPath(Href, out RefFileName, out RefPath);
            string LinkFileName = XbrlUtilsUnit.TXbrlUtils.ValidateFilename(RefFileName, BasePath);

            if (System.String.CompareOrdinal(LinkFileName, "") != 0)
            {
                FRoleType = Schema.FindRoleType(LinkFileName, RefPath);
            }
        }
        /// <summary>
        /// Visits this content first, then all items, then all arcs, so callbacks see items before
        /// the arcs that join them.
        /// </summary>
        internal void IterateAll(XbrlPackageTypes.TXbrlIterateCallbacks IterateCallbacks)
        {
            IterateCallbacks.HandleLinkbaseContent(this);
            FLinkbaseItemList.IterateAll(IterateCallbacks);
            FArcList.IterateAll(IterateCallbacks);
        }
        /// <summary>
        /// Clears the role type and frees both lists on the first call only.
        /// </summary>
        public virtual void Dispose()
        {
            if (!Disposed_)
            {
                FRoleType = null;
                FLinkbaseItemList.Free();
                FArcList.Free();
                Disposed_ = true;
            }
        }
        internal XbrlPackageTypes.IXbrlRoleType FRoleType;
        /// <summary>
        /// Drops the role type and lets arcs and items drop their own cross-links, while the lists
        /// themselves stay allocated.
        /// </summary>
        public void RemoveReferences()
        {
            FRoleType = null;
            FArcList.RemoveReferences();
            FLinkbaseItemList.RemoveReferences();
        }

        /// <summary>
        /// The role is resolved before the arcs; both steps use the owning linkbase for roleRef
        /// lookups and the base path for relative file names.
        /// </summary>
        public void ResolveReferences([In] XbrlPackageTypes.IXbrlSchema Schema, [In] XbrlPackageTypes.IXbrlLinkBase LinkBase, [In] string BasePath)
        {
            ResolveRole(Schema, LinkBase, BasePath);
            ResolveArcs(Schema, LinkBase, BasePath);
        }
        [Browsable(false)]
        public XbrlPackageTypes.IXbrlRoleType RoleType
        {
            get
            {
                return FRoleType;
            }

        }

        [Browsable(false)]
        public XbrlArcUnit.TXbrlArcList Arcs
        {
            get
            {
                return FArcList;
            }

        }
        /// <summary>
        /// Forces the unit's class initialization to run before this type is first used.
        /// </summary>
        static TXbrlLinkbaseContent()
        {
            RuntimeHelpers.RunClassConstructor(typeof(XbrlLinkbaseContentUnit.Units.XbrlLinkbaseContentUnit).TypeHandle);
        }
        protected internal object GetInstance()
        {
            return base.GetInstance();
        }

        /// <summary>
        /// Interface member that forwards to the inherited GetInstance.
        /// </summary>
        object XbrlPackageTypes.IXbrlLinkbaseContent.GetInstance()
        {
            return this.GetInstance();
        }
    }
}
