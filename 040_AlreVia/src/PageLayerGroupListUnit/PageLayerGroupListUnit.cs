/*
 * Keeps a page's layer groups in an id-keyed list and decides from them whether layers should be
 * treated as active. TPageLayerGroupList owns its TPageLayerGroup objects, gives unnamed groups a
 * free id on insertion, and finds entries by a linear ordinal scan of their Id. A group's Active
 * value combines a stored inactive flag with an optional data address, read through the group's
 * IDataProvider and resolved through TFormLayout.ExistingFormAddressList. Groups are read from and
 * written to XML as "layer-group" elements, the list handling the loop and each group its own
 * element.
 */
namespace PageLayerGroupListUnit
{
    using System;
    using System.ComponentModel;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using Borland.Delphi;
    using Borland.Vcl;
    using Borland.Vcl.Units;
    using FormLayoutUnit;
    using IdAddressListUnit;
    using IxreVo;
    using DataProviderInterfaceUnit;
    using ReportCommonUnit;
    using SortedIdObjectListUnit;

    [TUnitName("PageLayerGroupListUnit")]
    public class TPageLayerGroupList : IDisposable
    {
        /// <summary>
        /// Backing store; items are keyed by their Id, and the list frees them in Remove.
        /// </summary>
        internal TSortedIdObjectList FList;
        protected internal bool Disposed_;

        public TPageLayerGroupList()
        {
            this.FList = new TSortedIdObjectList("LG");
        }

        /// <summary>
        /// Runs once because Disposed_ guards it; later calls do nothing.
        /// </summary>
        public virtual void Dispose()
        {
            if (!this.Disposed_)
            {
                this.FList.Free();
                this.Disposed_ = true;
            }
        }

        internal int GetCount()
        {
            return this.FList.Count;
        }

        internal TPageLayerGroup GetItem(int I)
        {
            // The "as" cast yields null for a stored object that is not a TPageLayerGroup.
            return this.FList.get_Objects(I) as TPageLayerGroup;
        }

        public void Add(TPageLayerGroup LayerGroup)
        {
            // A group with a null or empty Id is given the list's first free id before insertion,
            // so a stored group always goes in under a non-empty key.
            if (string.IsNullOrEmpty(LayerGroup.Id))
            {
                LayerGroup.FId = this.GetFirstFreeId();
            }
            this.FList.AddObject(LayerGroup.Id, LayerGroup);
        }

        /// <summary>
        /// Scans for a group with the same Id (see Equal). On a match the argument is freed and the
        /// stored group is returned, so the caller must continue with the returned reference and
        /// never touch the argument again. Otherwise the argument is added (getting a free id if it
        /// has none) and returned.
        /// </summary>
        public TPageLayerGroup AddIfNotExists(TPageLayerGroup LayerGroup)
        {
            int num = 0;
            int index;
            int num3 = this.FList.Count - 1;
            index = num;
            TPageLayerGroup result;
            if (num3 >= index)
            {
                num3++;
                do
                {
                    if (this[index].Equal(LayerGroup))
                    {
                        result = this[index];
                        LayerGroup.Free();
                        return result;
                    }
                    index++;
                }
                while (index != num3);
            }
            result = LayerGroup;
            this.Add(LayerGroup);
            return result;
        }

        /// <summary>
        /// Each source group is copied before insertion, so the source list keeps its own objects;
        /// copies whose Id is already present are freed inside the single-group overload.
        /// </summary>
        public void AddIfNotExists(TPageLayerGroupList LayerGroupList)
        {
            int num = 0;
            int num3 = LayerGroupList.Count - 1;
            int index = num;
            if (num3 >= index)
            {
                num3++;
                do
                {
                    TPageLayerGroup LayerGroup = new TPageLayerGroup(LayerGroupList[index]);
                    this.AddIfNotExists(LayerGroup);
                    index++;
                }
                while (index != num3);
            }
        }

        /// <summary>
        /// Frees and deletes only the first group whose Id matches; a null Id matches an empty one,
        /// and an unknown Id leaves the list unchanged.
        /// </summary>
        public void Remove([In] string Id)
        {
            int num = 0;
            int num2;
            int num4 = this.FList.Count - 1;
            num2 = num;
            if (num4 >= num2)
            {
                num4++;
                do
                {
                    if (string.Equals(this[num2].Id ?? "", Id ?? "", StringComparison.Ordinal))
                    {
                        TObjectHelper.Free(this.FList.get_Objects(num2));
                        this.FList.Delete(num2);
                        break;
                    }
                    num2++;
                }
                while (num2 != num4);
            }
        }

        public void Clear()
        {
            this.FList.Clear();
        }

        public string GetFirstFreeId()
        {
            return this.FList.GetFirstFreeId();
        }

        /// <summary>
        /// Linear ordinal search on Id, with null treated as empty; returns null when nothing
        /// matches.
        /// </summary>
        public TPageLayerGroup Find([In] string Id)
        {
            int num2;
            int num3;
            TPageLayerGroup result = null;
            int num = 0;
            num3 = this.FList.Count - 1;
            num2 = num;
            if (num3 >= num2)
            {
                num3++;
                do
                {
                    if (string.Equals(this[num2].Id ?? "", Id ?? "", StringComparison.Ordinal))
                    {
                        result = this[num2];
                        break;
                    }
                    num2++;
                }
                while (num2 != num3);
            }
            return result;
        }

        /// <summary>
        /// Same scan as Find but returns the position, or -1 when no group has that Id.
        /// </summary>
        public int IndexOf([In] string Id)
        {
            int num2;
            int num3;
            int result = -1;
            int num = 0;
            num3 = this.FList.Count - 1;
            num2 = num;
            if (num3 >= num2)
            {
                num3++;
                do
                {
                    if (string.Equals(this[num2].Id ?? "", Id ?? "", StringComparison.Ordinal))
                    {
                        result = num2;
                        break;
                    }
                    num2++;
                }
                while (num2 != num3);
            }
            return result;
        }

        /// <summary>
        /// Returns true outright when the list has no groups, or when AlwaysRenderLayerWithoutGroup
        /// is set and no references are given. Otherwise true as soon as one referenced group
        /// exists with Active equal to ActiveValue; references naming no group are skipped.
        /// Example: refs ["A","X"], A active, X unknown, ActiveValue true gives true.
        /// </summary>
        public bool IsAnyActive(TStringList LayerGroupRefList, [DefaultParameterValue(true)] bool ActiveValue)
        {
            TPageLayerGroup Group;
            int num2;
            int num3;
            bool result = true;
            if ((this.Count != 0) && (!TFormLayout.AlwaysRenderLayerWithoutGroup || (LayerGroupRefList.Count != 0)))
            {
                int num = 0;
                num3 = LayerGroupRefList.Count - 1;
                num2 = num;
                if (num3 >= num2)
                {
                    num3++;
                    do
                    {
                        Group = this.Find(LayerGroupRefList.get_Strings(num2));
                        if ((Group != null) && (Group.Active == ActiveValue))
                        {
                            return result;
                        }
                        num2++;
                    }
                    while (num2 != num3);
                }
                // Reached when no reference matched, including the case of an empty reference list
                // with AlwaysRenderLayerWithoutGroup off.
                result = false;
            }
            return result;
        }

        /// <summary>
        /// Same early true as IsAnyActive, but otherwise every reference must name an existing
        /// group whose Active equals ActiveValue; one unknown reference gives false. Unlike
        /// IsAnyActive, an empty reference list with AlwaysRenderLayerWithoutGroup off gives true
        /// here, because the loop never runs.
        /// </summary>
        public bool IsAllActive(TStringList LayerGroupRefList, [DefaultParameterValue(true)] bool ActiveValue)
        {
            TPageLayerGroup Group;
            int num2;
            int num3;
            bool result = true;
            if ((this.Count != 0) && (!TFormLayout.AlwaysRenderLayerWithoutGroup || (LayerGroupRefList.Count != 0)))
            {
                result = true;
                int num = 0;
                num3 = LayerGroupRefList.Count - 1;
                num2 = num;
                if (num3 >= num2)
                {
                    num3++;
                    do
                    {
                        Group = this.Find(LayerGroupRefList.get_Strings(num2));
                        if ((Group == null) || (Group.Active != ActiveValue))
                        {
                            result = false;
                            break;
                        }
                        num2++;
                    }
                    while (num2 != num3);
                }
            }
            return result;
        }

        /// <summary>
        /// Appends to the current contents without clearing them; if ParentNode has no child named
        /// ListNodeName nothing is loaded.
        /// </summary>
        public void LoadFromXml(IDataProvider DataProvider, IXMLNode ParentNode, string ListNodeName)
        {
            int num;
            TPageLayerGroup Group;
            IXMLNode Node;
            IXMLNode Node2 = ParentNode.GetChildNodes().FindNode(ListNodeName);
            if (Node2 != null)
            {
                int num2 = 0;
                int num4 = Node2.GetChildNodes().GetCount() - 1;
                num = num2;
                if (num4 >= num)
                {
                    num4++;
                    do
                    {
                        Node = Node2.GetChildNodes().GetNode(num);
                        // Only element children whose local name is "layer-group" become groups;
                        // text, comments and other elements are ignored.
                        if ((Node.GetNodeType() == TNodeType.ntElement) && string.Equals(Node.GetLocalName(), "layer-group", StringComparison.Ordinal))
                        {
                            Group = new TPageLayerGroup(DataProvider);
                            Group.LoadFromMetadata(Node);
                            // Add assigns a free id when the element's id attribute was empty.
                            this.Add(Group);
                        }
                        num++;
                    }
                    while (num != num4);
                }
            }
        }

        /// <summary>
        /// The caller passes the list node itself, unlike LoadFromXml, which looks it up under a
        /// parent; groups are written in list order.
        /// </summary>
        public void SaveToXml(IXMLNode ListNode)
        {
            int num = 0;
            int num3 = this.Count - 1;
            int Index = num;
            if (num3 >= Index)
            {
                num3++;
                do
                {
                    this[Index].SaveToMetadata(ListNode);
                    Index++;
                }
                while (Index != num3);
            }
        }

        [Browsable(false), IndexerName("Items")]
        public TPageLayerGroup this[int I]
        {
            get
            {
                return this.GetItem(I);
            }
        }

        [Browsable(false)]
        public int Count
        {
            get
            {
                return this.GetCount();
            }
        }

        /// <summary>
        /// Releases this object through TObjectHelper.
        /// </summary>
        public void Free()
        {
            TObjectHelper.Free(this);
        }
    }

    [TUnitName("PageLayerGroupListUnit")]
    public class TPageLayerGroup : IDisposable
    {
        internal string FId;
        internal string FDescription;
        internal string FActiveAddressRef;
        internal TBooleanPropertyList FProperties;
        protected internal IDataProvider FDataProvider;
        protected internal bool Disposed_;

        /// <summary>
        /// Leaves every field at its default; the IDataProvider constructor is the one that sets
        /// strings to empty and creates FProperties.
        /// </summary>
        public TPageLayerGroup()
        {
        }

        public TPageLayerGroup(IDataProvider DataProvider)
        {
            this.FDataProvider = DataProvider;
            this.FId = "";
            this.FDescription = "";
            this.FActiveAddressRef = "";
            this.FProperties = new TBooleanPropertyList();
        }

        /// <summary>
        /// The copy shares the source's data provider but gets its own property list, filled
        /// through CommaText, so freeing either group leaves the other's properties intact.
        /// </summary>
        public TPageLayerGroup(TPageLayerGroup LayerGroup)
        {
            this.FDataProvider = LayerGroup.FDataProvider;
            this.FId = LayerGroup.Id;
            this.FDescription = LayerGroup.Description;
            this.FActiveAddressRef = LayerGroup.ActiveAddressRef;
            this.FProperties = new TBooleanPropertyList();
            this.FProperties.CommaText = LayerGroup.Properties.CommaText;
        }

        public virtual void Dispose()
        {
            if (!this.Disposed_)
            {
                this.FProperties.Free();
                this.Disposed_ = true;
            }
        }

        /// <summary>
        /// Resolves FActiveAddressRef through the form's address list; an unknown reference, or a
        /// value type not handled below, leaves the group active.
        /// </summary>
        internal bool IsGroupActive()
        {
            bool result = true;
            TIdAddress Address = TFormLayout.ExistingFormAddressList.Find(this.FActiveAddressRef);
            if (Address != null)
            {
                switch (this.FDataProvider.ValueType(Address.Address))
                {
                    case TAddressType.atBoolean:
                        result = this.FDataProvider.ValueAsBoolean(Address.Address);
                        break;

                    // Numeric and date values count as active when non-zero, e.g. an integer value
                    // of 3 gives true and 0 gives false.
                    case TAddressType.atInteger:
                        result = this.FDataProvider.ValueAsInteger(Address.Address) != 0;
                        break;

                    case TAddressType.atFloat:
                        result = this.FDataProvider.ValueAsFloat(Address.Address) != 0.0;
                        break;

                    // A string value activates the group only when it equals this group's Id, e.g.
                    // a value "G2" makes group "G2" active and every other group bound to that
                    // address inactive.
                    case TAddressType.atString:
                        result = string.Equals(this.FDataProvider.ValueAsString(Address.Address) ?? "", this.FId ?? "", StringComparison.Ordinal);
                        break;

                    case TAddressType.atDateTime:
                        result = this.FDataProvider.ValueAsDateTime(Address.Address) != (TDateTime)0.0;
                        break;
                }
            }
            return result;
        }

        /// <summary>
        /// Throws when handed an element whose node name is not "layer-group". Only the id
        /// attribute, description and active-address-ref are read; unknown child elements and the
        /// property list are left untouched.
        /// </summary>
        public virtual void LoadFromMetadata(IXMLNode RootElement)
        {
            if (!string.Equals(RootElement.GetNodeName(), "layer-group", StringComparison.Ordinal))
            {
                throw new Exception(Borland.Delphi.Units.System.LoadResString(typeof(global::ReportGeneratorStrings.Units.ReportGeneratorStrings), "ReportGeneratorStrings:LoadLayerGroup_ErrMsg"));
            }
            this.FId = Convert.ToString(RootElement.GetAttribute("id"));
            int num = 0;
            int num4 = RootElement.GetChildNodes().GetCount() - 1;
            int Index = num;
            if (num4 >= Index)
            {
                num4++;
                do
                {
                    IXMLNode Node = RootElement.GetChildNodes().GetNode(Index);
                    if (Node.GetNodeType() == TNodeType.ntElement)
                    {
                        if (string.Equals(Node.GetLocalName(), "description", StringComparison.Ordinal))
                        {
                            this.Description = TXml.TextValue(Node, "");
                        }
                        else if (string.Equals(Node.GetLocalName(), "active-address-ref", StringComparison.Ordinal))
                        {
                            this.ActiveAddressRef = TXml.TextValue(Node, "");
                        }
                    }
                    Index++;
                }
                while (Index != num4);
            }
        }

        /// <summary>
        /// Description is written even when empty; active-address-ref only when it differs from
        /// SysUtils.EmptyStr, matching what LoadFromMetadata reads back.
        /// </summary>
        public virtual void SaveToMetadata(IXMLNode ParentElement)
        {
            IXMLNode Node = ParentElement.AddChild("layer-group", -1);
            Node.SetAttributeNS("id", "", this.Id);
            TXml.AddStringChild(Node, "description", this.Description);
            if (!string.Equals(this.ActiveAddressRef ?? "", SysUtils.EmptyStr ?? "", StringComparison.Ordinal))
            {
                TXml.AddStringChild(Node, "active-address-ref", this.ActiveAddressRef);
            }
        }

        /// <summary>
        /// Compares Ids alone, ordinally with null treated as empty; description and address are
        /// ignored, which is what AddIfNotExists relies on for duplicates.
        /// </summary>
        public virtual bool Equal(TPageLayerGroup LayerGroup)
        {
            return string.Equals(this.Id ?? "", LayerGroup.Id ?? "", StringComparison.Ordinal);
        }

        [Browsable(false)]
        public bool Active
        {
            // A group marked inactive in its properties is inactive whatever its address holds.
            // Otherwise, with an address reference set, the data value decides via IsGroupActive,
            // and with none the group is active.
            get
            {
                bool result = !this.FProperties.IsSet(global::ReportTypesUnit.Units.ReportTypesUnit.cPropertyInactive, true);
                if (result && !string.Equals(this.FActiveAddressRef ?? "", SysUtils.EmptyStr ?? "", StringComparison.Ordinal))
                {
                    result = this.IsGroupActive();
                }
                return result;
            }
            // Only sets or clears the inactive flag, so setting true can still read back false
            // when the bound address value says inactive.
            set
            {
                this.FProperties.SetProperty(global::ReportTypesUnit.Units.ReportTypesUnit.cPropertyInactive, !value);
            }
        }

        [Browsable(false)]
        public string Id
        {
            get
            {
                return this.FId;
            }
            set
            {
                this.FId = value;
            }
        }

        [Browsable(false)]
        public string Description
        {
            get
            {
                return this.FDescription;
            }
            set
            {
                this.FDescription = value;
            }
        }

        [Browsable(false)]
        public string ActiveAddressRef
        {
            get
            {
                return this.FActiveAddressRef;
            }
            set
            {
                this.FActiveAddressRef = value;
            }
        }

        /// <summary>
        /// Shared by reference, not copied; changes through it alter this group's Active result.
        /// </summary>
        [Browsable(false)]
        public TBooleanPropertyList Properties
        {
            get
            {
                return this.FProperties;
            }
        }

        public void Free()
        {
            TObjectHelper.Free(this);
        }
    }
}
