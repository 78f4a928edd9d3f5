/*
 * Models one node of a print selection tree. Each node is a list of child nodes with a caption, a
 * headline flag, a requested number of printouts and a group id. A NumberOfPrintOuts of -1 or
 * lower means the node offers no count selection, while 0 means selectable but not chosen. The
 * queries walk the subtree recursively: each checks the node itself first, then the children, and
 * stops at the first child that answers true. Parent links are set only through Add(TPrintNode),
 * and GetTopMostNode relies on them. Subclasses can override Print, GetGroupId, the
 * settings-dialog methods and the additional-settings hooks, whose base versions do nothing or
 * return false.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Delphi.Classes;
using Borland.Delphi.Sets;
using Borland.Delphi.System;
using Borland.Vcl;
using Borland.Vcl.Units;

namespace PrintTreeUnit
{
    [TUnitName("PrintTreeUnit")]
    public partial class TPrintNode : TObjectList
    {
        internal bool FIsHeadline;
        internal int FNumberOfPrintOuts;
        internal string FCaption;
        internal bool FNodeDefaultExpanded;
        internal bool FPreviewPossible;
        /// <summary>
        /// Set by Add; null for a root node.
        /// </summary>
        internal TPrintNode FParentNode;
        internal bool FIsDraft;
        internal string FGroupId;

        /// <summary>
        /// Initialised to -1 by the main constructor and otherwise only stored and returned here.
        /// </summary>
        internal int FStateIndex;

        /// <summary>
        /// Empty after the main constructor and exposed read-only, so only subclasses and this
        /// assembly change it.
        /// </summary>
        protected internal string FSettingsString;


        /// <summary>
        /// Calls Print on this node when its group id matches aGroupId ignoring case. It then
        /// recurses into every child regardless of whether this node matched, so matching nodes
        /// anywhere in the subtree print in pre-order.
        /// </summary>
        internal void ExecutePrint([In] string aGroupId, bool Preview)
        {
            if (SysUtils.CompareText(this.GroupId, aGroupId) == 0)
            {
                this.Print(Preview);
            }
            int i = 0;
            // The Delphi-style loop fixes the upper bound before starting and skips the body when
            // Count is 0. Every child must be a TPrintNode, because the as-cast result is used
            // directly.
            int _to = base.Count - 1;
            int i1 = i;
            if (_to >= i1)
            {
                _to++;
                do
                {
                    (this.get_Items(i1) as TPrintNode).ExecutePrint(aGroupId, Preview);
                    i1++;
                }
                while (i1 != _to);
            }
        }


        /// <summary>
        /// True when this node offers a count and it is 0, or when any descendant does. Example: a
        /// headline with -1 whose children hold 2 and 0 returns true from the second child; nodes
        /// with -1 never count as unselected.
        /// </summary>
        internal bool NotAllPrintoutsSelected()
        {
            int i;
            if (!this.HasNumberOfPrintOutsSelection() || this.NumberOfPrintOuts != 0)
            {
                i = 0;
            }
            else
            {
                i = 1;
            }
            int i1;
            bool flag = i != 0;
            // The condition tests flag before each child, so the walk stops at the first true
            // result.
            for (i1 = 0; !flag && i1 < base.Count; flag = (this.get_Items(i1) as TPrintNode).NotAllPrintoutsSelected(), i1++)
            {
            }
            return flag;
        }


        /// <summary>
        /// Assigning through the IsDraft property on each child calls this method again, so the
        /// flag spreads to the whole subtree.
        /// </summary>
        internal void SetIsDraft([In] bool Value)
        {
            this.FIsDraft = Value;
            int i = 0;
            int _to = base.Count - 1;
            int i1 = i;
            if (_to >= i1)
            {
                _to++;
                do
                {
                    (this.get_Items(i1) as TPrintNode).IsDraft = Value;
                    i1++;
                }
                while (i1 != _to);
            }
        }



        /// <summary>
        /// GroupId reads through this virtual method, so a subclass can compute its group instead
        /// of using the stored value.
        /// </summary>
        protected internal virtual string GetGroupId()
        {
            return this.FGroupId;
        }

        /// <summary>
        /// Chains to a headline with an empty caption and no count selection (-1).
        /// </summary>
        public TPrintNode()
            : this("")
        {
        }



        public TPrintNode([In] string aCaption)
            : this(aCaption, true, -1)
        {
        }



        /// <summary>
        /// Defaults the count to 0, which makes the node selectable but unselected.
        /// </summary>
        public TPrintNode([In] string aCaption, bool aIsHeadline)
            : this(aCaption, aIsHeadline, 0)
        {
        }



        /// <summary>
        /// Takes the group id from TReportGeneratorPrintTreeGroupManager.GroupId().
        /// </summary>
        public TPrintNode([In] string aCaption, bool aIsHeadline, int aNumberOfPrintOuts)
            : this(aCaption, aIsHeadline, aNumberOfPrintOuts, TReportGeneratorPrintTreeGroupManager.GroupId())
        {
        }



        /// <summary>
        /// Passing true makes the base list own its children. Preview is allowed, nodes start
        /// expanded and StateIndex starts at -1.
        /// </summary>
        public TPrintNode([In] string aCaption, bool aIsHeadline, int aNumberOfPrintOuts, [In] string aGroupId)
            : base(true)
        {
            this.FParentNode = null;
            this.FCaption = aCaption;
            this.FIsHeadline = aIsHeadline;
            this.FNumberOfPrintOuts = aNumberOfPrintOuts;
            this.FGroupId = aGroupId;
            this.FSettingsString = "";
            this.FNodeDefaultExpanded = true;
            this.FPreviewPossible = true;
            this.FStateIndex = -1;
            this.FIsDraft = false;
        }


        public bool HasNumberOfPrintOutsSelection()
        {
            return this.FNumberOfPrintOuts > -1;
        }


        /// <summary>
        /// Gibt true zurück, wenn in irgendeinem Knoten dieses Zweiges von TPrintTree
        /// eine Auswählbarkeit der Anzahl gegeben ist und != 0 erfolgt ist.
        /// </summary>
        public bool AnyPrintoutSelected()
        {
            int i;
            // Only a node that offers a count and holds a positive number matches. A node with -1
            // or 0 does not match, but its children are still checked.
            if (!this.HasNumberOfPrintOutsSelection() || this.NumberOfPrintOuts <= 0)
            {
                i = 0;
            }
            else
            {
                i = 1;
            }
            int i1;
            bool flag = i != 0;
            for (i1 = 0; !flag && i1 < base.Count; flag = (this.get_Items(i1) as TPrintNode).AnyPrintoutSelected(), i1++)
            {
            }
            return flag;
        }


        /// <summary>
        /// Gibt true zurück, wenn in irgendeinem Knoten dieses Zweiges von TPrintTree
        /// eine Auswählbarkeit der Anzahl gegeben ist und != 0 erfolgt ist.
        /// </summary>
        public bool AnyPreviewSelected()
        {
            int i;
            // Besides the printout check, the node must allow preview and have a non-empty group
            // id; the comparison with the empty string ignores case.
            if (!this.HasNumberOfPrintOutsSelection() || !this.PreviewPossible || this.NumberOfPrintOuts <= 0 || SysUtils.CompareText(this.GroupId, "") == 0)
            {
                i = 0;
            }
            else
            {
                i = 1;
            }
            int i1;
            bool flag = i != 0;
            for (i1 = 0; !flag && i1 < base.Count; flag = (this.get_Items(i1) as TPrintNode).AnyPreviewSelected(), i1++)
            {
            }
            return flag;
        }



        public virtual bool AnyPrintoutInGroup([In] string SearchedGroupId)
        {
            int i;
            // Headlines never match, even with a positive count, and the group id comparison
            // ignores case.
            if (this.IsHeadline || SysUtils.CompareText(this.GroupId, SearchedGroupId) != 0 || !this.HasNumberOfPrintOutsSelection() || this.NumberOfPrintOuts <= 0)
            {
                i = 0;
            }
            else
            {
                i = 1;
            }
            int i1;
            bool flag = i != 0;
            for (i1 = 0; !flag && i1 < base.Count; flag = (this.get_Items(i1) as TPrintNode).AnyPrintoutInGroup(SearchedGroupId), i1++)
            {
            }
            return flag;
        }



        public virtual bool AnyPreviewInGroup([In] string SearchedGroupId)
        {
            int i;
            // Same test as AnyPrintoutInGroup, with PreviewPossible also required.
            if (this.IsHeadline || SysUtils.CompareText(this.GroupId, SearchedGroupId) != 0 || !this.HasNumberOfPrintOutsSelection() || !this.PreviewPossible || this.NumberOfPrintOuts <= 0)
            {
                i = 0;
            }
            else
            {
                i = 1;
            }
            int i1;
            bool flag = i != 0;
            for (i1 = 0; !flag && i1 < base.Count; flag = (this.get_Items(i1) as TPrintNode).AnyPreviewInGroup(SearchedGroupId), i1++)
            {
            }
            return flag;
        }



        /// <summary>
        /// Negation of NotAllPrintoutsSelected, so a tree in which no node offers a count returns
        /// true.
        /// </summary>
        public bool AllPrintoutsSelected()
        {
            return !this.NotAllPrintoutsSelected();
        }



        /// <summary>
        /// Gbt die groesste Anzahl von Audrucken zurück.
        /// </summary>
        public int MaxOccuringNumberOfPrintouts()
        {
            // Nodes without a count selection contribute 0, so the result is never negative.
            // Example: a root with -1 and children holding 2 and 5 returns 5; a tree of only -1
            // nodes returns 0.
            int i, _to, i1, Result;
            if (this.HasNumberOfPrintOutsSelection())
            {
                Result = this.NumberOfPrintOuts;
            }
            else
            {
                Result = 0;
            }
            int i2 = 0;
            _to = base.Count - 1;
            i1 = i2;
            if (_to >= i1)
            {
                _to++;
                do
                {
                    i = (this.get_Items(i1) as TPrintNode).MaxOccuringNumberOfPrintouts();
                    if (i > Result)
                    {
                        Result = i;
                    }
                    i1++;
                }
                while (i1 != _to);
            }
            return Result;
        }



        /// <summary>
        /// Liefert vom angegannenen Knoten den obersten Knoten im Baum.
        /// </summary>
        /// <returns>Der oberste Knoten.</returns>
        public TPrintNode GetTopMostNode()
        {
            // Follows ParentNode links, which only Add sets, so a node put into a list by other
            // means is treated as its own root.
            TPrintNode Node = this;
            while (Node.ParentNode != null)
            {
                Node = Node.ParentNode;
            }
            return Node;
        }



        /// <summary>
        /// A null node is ignored, and the parent link is set before the node joins the list.
        /// </summary>
        public void Add(TPrintNode Node)
        {
            if (Node != null)
            {
                Node.FParentNode = this;
                base.Add(Node);
            }
        }


        /// <summary>
        /// Entfernt leere Überschriftsknoten.
        /// </summary>
        public void RemoveEmptyHeadlines()
        {
            // Cleans children first, so a headline that has only empty headlines below it is also
            // removed. The index is not advanced after a deletion because Delete shifts the later
            // items down. A null item is skipped and left in place.
            int i = 0;
            while (i < base.Count)
            {
                if (this.get_Items(i) != null)
                {
                    (this.get_Items(i) as TPrintNode).RemoveEmptyHeadlines();
                    // Count here is the child's own number of children, read after its cleanup
                    // above.
                    if ((this.get_Items(i) as TPrintNode).FIsHeadline && (this.get_Items(i) as TPrintNode).Count == 0)
                    {
                        this.Delete(i);
                    }
                    else
                    {
                        i++;
                    }
                }
                else
                {
                    i++;
                }
            }
        }



        /// <summary>
        /// Only nodes that offer a count receive No, and nodes with -1 keep it. Passing -1 would
        /// make them all non-selectable for later calls, because HasNumberOfPrintOutsSelection then
        /// returns false.
        /// </summary>
        public void SelectAll([In,Optional, DefaultParameterValue(1)] int No)
        {
            if (this.HasNumberOfPrintOutsSelection())
            {
                this.NumberOfPrintOuts = No;
            }
            int i = 0;
            int _to = base.Count - 1;
            int i1 = i;
            if (_to >= i1)
            {
                _to++;
                do
                {
                    (this.get_Items(i1) as TPrintNode).SelectAll(No);
                    i1++;
                }
                while (i1 != _to);
            }
        }


        /// <summary>
        /// Uses 0 rather than -1, so the nodes stay selectable.
        /// </summary>
        public void UnSelectAll()
        {
            this.SelectAll(0);
        }


        /// <summary>
        /// Writes a PrintNode element under aTopNode with ClassName, Caption and NumberOfPrintouts,
        /// then lets the subclass add to that element. ClassName holds the runtime type name, so
        /// subclasses record their own class. Children are also saved to aTopNode rather than into
        /// this node's element, so the tree is written as a flat pre-order sequence of sibling
        /// elements.
        /// </summary>
        public void Save(IXMLNode aTopNode)
        {
            int i, _to;
            IXMLNode Node = aTopNode.AddChild("PrintNode", -1);
            IXMLNode Child = Node.AddChild("ClassName", -1);
            Child.SetNodeValue(this.GetType().Name);
            Child = Node.AddChild("Caption", -1);
            Child.SetNodeValue(this.Caption);
            Child = Node.AddChild("NumberOfPrintouts", -1);
            Child.SetNodeValue(SysUtils.IntToStr(this.NumberOfPrintOuts));

            this.SaveAdditionalSettings(Node);

            int i1 = 0;
            _to = base.Count - 1;
            i = i1;
            if (_to >= i)
            {
                _to += 1;
                do
                {
                    (this.get_Items(i) as TPrintNode).Save(aTopNode);
                    i += 1;
                }
                while (i != _to);
            }
        }


        /// <summary>
        /// Abrufen, ob der Konten eine Settingsmoeglichkeit hat.
        /// </summary>
        public virtual bool HasSettingsDialog()
        {
            // Base nodes have no settings dialog; subclasses override both this and
            // OpenSettingsDialog.
            return false;
        }


        /// <summary>
        /// Sprint in den momentanen Settingsdilaog expliziet ausfuehren.
        /// </summary>
        public virtual bool OpenSettingsDialog()
        {
            return false;
        }


        /// <summary>
        /// Does nothing here; ExecutePrint calls it for each node whose group matches.
        /// </summary>
        public virtual void Print(bool aPreview)
        {
        }


        /// <summary>
        /// Called by Save with this node's PrintNode element.
        /// </summary>
        public virtual void SaveAdditionalSettings(IXMLNode aParentNode)
        {
        }


        public virtual void LoadAdditionalSettings(IXMLNode aParentNode)
        {
        }

        [Browsable(false)]
        public TPrintNode ParentNode
        {
            get
            {
                return this.FParentNode;
            }
        }

        [Browsable(false)]
        public string Caption
        {
            get
            {
                return this.FCaption;
            }
            set
            {
                this.FCaption = value;
            }
        }

        [Browsable(false)]
        public bool IsHeadline
        {
            get
            {
                return this.FIsHeadline;
            }
            set
            {
                this.FIsHeadline = value;
            }
        }
        
        [Browsable(false)]
        public int NumberOfPrintOuts
        {
            get
            {
                return this.FNumberOfPrintOuts;
            }
            set
            {
                this.FNumberOfPrintOuts = value;
            }
        }

        [Browsable(false)]
        public string SettingsString
        {
            get
            {
                return this.FSettingsString;
            }
        }


        [Browsable(false)]
        public bool NodeDefaultExpanded
        {
            get
            {
                return this.FNodeDefaultExpanded;
            }
            set
            {
                this.FNodeDefaultExpanded = value;
            }
        }


        [Browsable(false)]
        public bool PreviewPossible
        {
            get
            {
                return this.FPreviewPossible;
            }
            set
            {
                this.FPreviewPossible = value;
            }
        }

        [Browsable(false)]
        public string GroupId
        {
            get
            {
                return this.GetGroupId();
            }
        }

        [Browsable(false)]
        public int StateIndex
        {
            get
            {
                return this.FStateIndex;
            }
            set
            {
                this.FStateIndex = value;
            }
        }

        [Browsable(false)]
        public bool IsDraft
        {
            get
            {
                return this.FIsDraft;
            }
            set
            {
                this.SetIsDraft(value);
            }
        }

        /// <summary>
        /// Only sets list ownership, so the other fields keep language defaults: NumberOfPrintOuts
        /// 0, StateIndex 0, NodeDefaultExpanded and PreviewPossible false, and Caption and GroupId
        /// null.
        /// </summary>
        public TPrintNode(bool AOwnsObjects)
        : base(AOwnsObjects)
        {
        }
    }

}
