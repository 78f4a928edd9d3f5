/*
 * Holds an ordered, owned list of row attributes and wires each one's notifier back to the list,
 * which passes notifications on to a single OnNotify handler. Read rebuilds the list from XML
 * through a factory, wrapping entries the factory does not recognise in TUnknownRowAttribute so
 * that Write can later emit their stored XML again. Most public methods forward one call to every
 * attribute in list order. Clear and Dispose both drop entries, but only Dispose detaches
 * notifiers, and Count reports zero while Clear is running.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

using AccountRowManagerTypes;
using AccountRowManagerXml;

namespace RowAttributeUnit
{
    /// <summary>
    /// Implements a collection of attached RowAttributes.
    /// </summary>
    public class TRowAttributeList : IDisposable
    {
        /// <summary>
        /// Backing store; entries are read back with an `as IRowAttribute` cast, so an item of any
        /// other type reads as null.
        /// </summary>
        internal Borland.Vcl.IInterfaceList FList;
        /// <summary>
        /// True only inside Clear, where it forces Count to zero.
        /// </summary>
        internal bool FClearInProgress;
        /// <summary>
        /// The single notification handler; the OnNotify accessors below replace it rather than
        /// combining handlers.
        /// </summary>
        internal TRowAttributeNotifier FOnNotify;
        /// <summary>
        /// Guards Dispose so a second call does nothing.
        /// </summary>
        protected internal bool Disposed_;

        public TRowAttributeList() => FList = new Borland.Vcl.TInterfaceList();

        public virtual void Dispose()
        {
             // The first call detaches and disposes every entry, then drops the list.
             if (!Disposed_)
             {
                ClearList(true);
                FList = null;
                Disposed_ = true;
             }
        }

        /// <summary>
        /// Ordinal, case-sensitive comparison in which null and the empty string count as equal.
        /// </summary>
        internal static bool SameString(string S1, string S2) => string.CompareOrdinal(S1 ?? string.Empty, S2 ?? string.Empty) == 0;

        internal IRowAttribute GetRowAttribute(int Index) => FList.Get(Index) as IRowAttribute;

        /// <summary>
        /// Unlike the getter, this also attaches the list's notifier, so a replaced entry reports
        /// back through RowAttributeNotify.
        /// </summary>
        internal void SetRowAttribute(int Index, [In] IRowAttribute Value)
        {
             FList.Put(Index, Value);
             Value.SetNotifier(new TRowAttributeNotifier(RowAttributeNotify));
        }

        internal int GetCount()
        {
            // While Clear runs, every loop bounded by Count sees zero, including the one in
            // ClearList that Clear itself calls.
            if (FClearInProgress)
                return 0;
            else
                return FList.GetCount();
        }

        /// <summary>
        /// Bridges attribute notifications to OnNotify; it returns 0 when no handler is set.
        /// </summary>
        internal int RowAttributeNotify([In] IRowAttribute Sender, TRowAttributeCommand Command, ref object Data)
        {
            if (FOnNotify != null)
                 return FOnNotify(Sender, Command, ref Data);
             else
                 return 0;
        }

        /// <summary>
        /// Each enum option is a bit position in the flag set. With options 0 and 2 set, the result
        /// is description[0] + "," + description[2], because the trailing comma is cut off at the
        /// end.
        /// </summary>
        internal string OptionsToString([In] TRowAttributeOptions Options)
        {
            string result = string.Empty;
            foreach (TRowAttributeOption option in Enum.GetValues(typeof(TRowAttributeOption)))
            {
                if ((Options & (TRowAttributeOptions) (1 << (int) option)) != 0)
                    result = result + RowAttributeUnit.Units.RowAttributeUnit.RowAttributeOptionsDescription[(int) option] + ",";
            }
            if (result.Length > 0)
                result = result.Substring(0, result.Length - 1);
            return result;
        }

        /// <summary>
        /// Sets the bit for each option whose description occurs anywhere in Str as a substring, so
        /// the order and separators in the string do not matter.
        /// </summary>
        internal static TRowAttributeOptions StringToOptions([In] string Str)
        {
            TRowAttributeOptions result = default(TRowAttributeOptions);
            foreach (TRowAttributeOption option in Enum.GetValues(typeof(TRowAttributeOption)))
            {
                if (Borland.Delphi.Units.System.Pos(RowAttributeUnit.Units.RowAttributeUnit.RowAttributeOptionsDescription[(int) option], Str) > 0)
                    result = result | (TRowAttributeOptions) (1 << (int) option);
            }
            return result;
        }

        /// <summary>
        /// Every entry that implements IDisposable is disposed here, so the list owns its
        /// attributes. ClearNotifier = false leaves each entry's notifier in place.
        /// </summary>
        internal void ClearList(bool ClearNotifier)
        {
            // Count is read once; when called from Clear it is zero, so no entry is disposed and
            // only the underlying list is emptied.
            int count = Count;
            for (int index = 0; index < count; index++)
            {
                IRowAttribute attribute = this[index];
                if (ClearNotifier)
                    attribute.SetNotifier(null);
                if (attribute is IDisposable)
                    ((IDisposable) attribute).Dispose();
            }
            FList.Clear();
        }

        /// <summary>
        /// Replaces the contents, disposing the old entries. Each node's Id and Kind pick the
        /// attribute class through the factory.
        /// </summary>
        public void Read(IXMLRowAttributesType XMLRowAttributes)
        {
            ClearList(false);
            int count = XMLRowAttributes.GetCount();
            for (int index = 0; index < count; index++)
            {
                IXMLRowAttributeType node = XMLRowAttributes[index];
                IRowAttribute attribute = RowAttributeFactoryUnit.TRowAttributeFactory.GetAttribute(node.Id, node.Kind);
                if (attribute != null)
                {
                    // The entry is added before ReadData, so its notifier is already attached
                    // while it reads its own data.
                    Add(attribute);
                    attribute.ReadData(node);
                }
                else
                    Add(new TUnknownRowAttribute(node));
            }
        }

        /// <summary>
        /// Appends one node per saved attribute to XMLRowAttributes; unknown attributes are handed
        /// to a helper along with their stored XML.
        /// </summary>
        public void Write(IXMLRowAttributesType XMLRowAttributes, [In] TDataRowManagerStates State, bool SaveDescription = false)
        {
            int count = Count;
            for (int index = 0; index < count; index++)
            {
                IRowAttribute attribute = this[index];
                if (attribute.GetInstance() is TUnknownRowAttribute)
                    AccountRowManagerXml.Units.AccountRowManagerXml.GetUnknownRowAttribute(((TUnknownRowAttribute) attribute.GetInstance()).FXml, XMLRowAttributes);
                else
                {
                    TRowAttributeOptions options = attribute.GetOptions();
                    // && binds tighter than ||, so an entry is skipped if it is never saved, or if
                    // it is excluded from templates and this save is a template save.
                    if ((options & TRowAttributeOptions.raoDontSave) != 0 || (State & TDataRowManagerStates.drmsSaveAsTemplate) != 0 && (options & TRowAttributeOptions.raoDontSaveAsTemplate) != 0)
                        continue;

                    IXMLRowAttributeType node = XMLRowAttributes.Add();
                    // WriteData runs first; the header fields set after it overwrite any of the
                    // same fields it may have written.
                    attribute.WriteData(node, State);
                    node.Id = attribute.GetId();
                    node.Kind = attribute.Kind;
                    node.EqualString = attribute.GetEqualString();
                    // AccountId is written only when it is non-empty (null counts as empty).
                    if (!SameString(attribute.GetAccountId(), string.Empty))
                        node.AccountId = attribute.GetAccountId();
                    if (SaveDescription)
                        node.Description = attribute.GetDescription();
                    node.Options = OptionsToString(attribute.GetOptions());
                }
            }
        }

        /// <summary>
        /// Clears the list, then adds a copy of each source entry whose kind bit is set in Include.
        /// By default all four kinds are included, so the copy is complete.
        /// </summary>
        public void Assign(TRowAttributeList Source, TRowAttributeKinds Include = TRowAttributeKinds.rakRow | TRowAttributeKinds.rakInterval | TRowAttributeKinds.rakAccount | TRowAttributeKinds.rakSum)
        {
            Clear();
            int count = Source.Count;
            for (int index = 0; index < count; index++)
            {
                TRowAttributeKind kind = Source[index].Kind;
                // A kind with ordinal 2 is tested against the bit value 4.
                if ((Include & (TRowAttributeKinds) (1 << (int) kind)) != 0)
                    Add(Source[index].CreateCopy());
            }
        }

        public TRowAttributeList CreateCopy()
        {
            TRowAttributeList copy = new TRowAttributeList();
            copy.Assign(this, TRowAttributeKinds.rakRow | TRowAttributeKinds.rakInterval | TRowAttributeKinds.rakAccount | TRowAttributeKinds.rakSum);
            return copy;
        }

        /// <summary>
        /// Convenience overload that returns the first attribute with a matching Id and discards
        /// its position.
        /// </summary>
        public IRowAttribute ContainsId(string aId)
        {
            int index;
            return ContainsId(aId, out index);
        }

        /// <summary>
        /// Linear search in list order; on a miss it returns null with Index set to -1.
        /// </summary>
        public IRowAttribute ContainsId(string aId, out int Index)
        {
            IRowAttribute result = null;
            Index = -1;
            int count = Count;
            for (int index = 0; index < count; index++)
            {
                if (SameString(this[index].GetId(), aId))
                {
                    result = this[index];
                    Index = index;
                    break;
                }
            }
            return result;
        }

        /// <summary>
        /// The non-short-circuit &amp; makes every attribute run its check even after one fails;
        /// the result is true only if all of them pass.
        /// </summary>
        public bool CheckAccount([In] TBaseRowAccount Account, TARMValues AdjustValues, object RowManager)
        {
            bool result = true;
            int count = Count;
            for (int index = 0; index < count; index++)
                result = this[index].CheckAccount(Account, AdjustValues, RowManager) & result;
            return result;
        }

        /// <summary>
        /// Each attribute in turn may rewrite Caption, so later entries see the changes made by
        /// earlier ones.
        /// </summary>
        public void CheckAccountCaption([In] TBaseRowAccount Account, ref string Caption, object RowManager)
        {
            int count = Count;
            for (int index = 0; index < count; index++)
                this[index].CheckAccountCaption(Account, ref Caption, RowManager);
        }

        /// <summary>
        /// Brings the presence of an Id in line with ShouldExist: it adds a copy, deletes every
        /// entry with that Id, or assigns DefaultKind to an existing entry whose Kind is still the
        /// enum's first value. It returns false only when nothing changed.
        /// </summary>
        public bool ValidateRowAttribute([In] IRowAttribute aRowAttribute, [In] bool ShouldExist, [In] TRowAttributeKind DefaultKind)
        {
            bool result = true;
            IRowAttribute existing = ContainsId(aRowAttribute.GetId());
            if (ShouldExist && existing == null)
                Add(RowAttributeUnit.Units.RowAttributeUnit.CreateAttrCopy(aRowAttribute, DefaultKind));
            else if (!ShouldExist && existing != null)
                Delete(aRowAttribute.GetId());
            else if (existing != null && existing.Kind == default(TRowAttributeKind))
                existing.Kind = DefaultKind;
            else
                result = false;
            return result;
        }

        /// <summary>
        /// An empty aId visits every entry. The walk stops at the first callback that returns
        /// false, and the result is true when no callback was reached.
        /// </summary>
        public bool IterateAttributes([In] object aOwner, [In] string aId, [In] TIterateAttributeCallback Proc, [In] object Data)
        {
            bool result = true;
            int count = Count;
            for (int index = 0; index < count; index++)
            {
                if (SameString(aId, string.Empty) || SameString(this[index].GetId(), aId))
                {
                    result = Proc(aOwner, this[index], Data);
                    if (!result)
                        break;
                }
            }
            return result;
        }

        /// <summary>
        /// Attaches the list's notifier so the new entry's notifications go through
        /// RowAttributeNotify.
        /// </summary>
        public void Add(IRowAttribute RowAttribute)
        {
            FList.Add(RowAttribute);
            RowAttribute.SetNotifier(new TRowAttributeNotifier(RowAttributeNotify));
        }

        /// <summary>
        /// Shares the source's entries without copying them and leaves each entry's existing
        /// notifier unchanged.
        /// </summary>
        public void Add(TRowAttributeList RowAttributes)
        {
            int count = RowAttributes.Count;
            for (int index = 0; index < count; index++)
                FList.Add(RowAttributes[index]);
        }

        public void InitAfterAddNewRow()
        {
            int count = Count;
            for (int index = 0; index < count; index++)
                this[index].InitAfterAddNewRow();
        }

        /// <summary>
        /// Detaches the notifier before removing the entry; the entry is not disposed, so the
        /// caller keeps it.
        /// </summary>
        public void Remove(IRowAttribute RowAttribute)
        {
            RowAttribute.SetNotifier(null);
            FList.Remove(RowAttribute);
        }

        public void Delete(string aId)
        {
            // The loop walks backwards so removing an entry does not shift the indices still to be
            // visited.
            for (int index = Count - 1; index >= 0; index--)
            {
                if (SameString(this[index].GetId(), aId))
                    Remove(this[index]);
            }
        }

        public void NewFinancialYear()
        {
            int count = Count;
            for (int index = 0; index < count; index++)
                this[index].NewFinancialYear();
        }

        /// <summary>
        /// Moves every entry whose AccountId matches into ToRowAttributes, which attaches its own
        /// notifier. The loop walks backwards so deleting at index does not skip any entry.
        /// </summary>
        public void ExtractAccounts(string aAccountId, TRowAttributeList ToRowAttributes)
        {
            for (int index = Count - 1; index >= 0; index--)
            {
                if (SameString(this[index].GetAccountId(), aAccountId))
                {
                    ToRowAttributes.Add(this[index]);
                    FList.Delete(index);
                }
            }
        }

        public void UpdateAttributeObservers(object Sender, [In] string AttributeId, [In] TValueChangedNotification Observer, TARMValues OldValues, TARMValues NewValues)
        {
            int count = Count;
            for (int index = 0; index < count; index++)
                this[index].UpdateAttributeObservers(Sender, AttributeId, Observer, OldValues, NewValues);
        }

        public void SeekErrors(object Sender, TARMTimePoint TimePoint)
        {
            int count = Count;
            for (int index = 0; index < count; index++)
                this[index].SeekErrors(Sender, TimePoint);
        }

        /// <summary>
        /// The finally block resets the flag even if disposing an entry throws, so Count cannot
        /// stay stuck at zero.
        /// </summary>
        public void Clear()
        {
            FClearInProgress = true;
            try
            {
                ClearList(false);
            }
            finally
            {
                FClearInProgress = false;
            }
        }

        /// <summary>
        /// Compares the two lists as multisets: each entry here must match a different, still
        /// unmatched entry in the other list, found greedily in order. Two empty lists compare as
        /// equal, since found starts as true.
        /// </summary>
        public bool Equal(TRowAttributeList RowAttributeList)
        {
            bool result = (Count == RowAttributeList.Count);
            if (result)
            {
                bool found = true;
                // Indexed by positions in the other list; that is valid only because the counts
                // have already been checked to be equal.
                bool[] matched = new bool[Count];
                int count = Count;
                for (int index = 0; index < count; index++)
                {
                    found = false;
                    int otherCount = RowAttributeList.Count;
                    for (int otherIndex = 0; otherIndex < otherCount; otherIndex++)
                    {
                        if (!matched[otherIndex])
                        {
                            found = this[index].Equal(RowAttributeList[otherIndex]);
                            if (found)
                            {
                                matched[otherIndex] = true;
                                break;
                            }
                        }
                    }
                    if (!found)
                        break;
                }
                result = found;
            }
            return result;
        }

        /// <summary>
        /// Searches from the end, so it returns the last matching index, or -1 when there is none.
        /// </summary>
        public int FindEqual(IRowAttribute aRowAttribute)
        {
            int result = -1;
            for (int index = Count - 1; index >= 0; index--)
            {
                if (this[index].Equal(aRowAttribute))
                {
                    result = index;
                    break;
                }
            }
            return result;
        }

        /// <summary>
        /// aAccountItemPos is passed by reference through every attribute, so each one continues
        /// from the position the previous one left.
        /// </summary>
        public void RebuildRow(RowUnit.TRow aRow, TRowAttributeRebuildState aState, ref int aAccountItemPos)
        {
            int count = Count;
            for (int index = 0; index < count; index++)
                this[index].RebuildRow(aRow, aState, ref aAccountItemPos);
        }

        public void AccountAdded(TBaseRowAccount aRowAccount, TBaseRowAccountList aRowAccountList)
        {
            int count = Count;
            for (int index = 0; index < count; index++)
                this[index].AccountAdded(aRowAccount, aRowAccountList);
        }

        public void HandleExclusion(TExclusionCommand Command, [In] TExclusionData Data)
        {
            int count = Count;
            for (int index = 0; index < count; index++)
                this[index].HandleExclusion(Command, Data);
        }

        [IndexerName("RowAttribute")]
        [Browsable(false)]
        public IRowAttribute this[int Index]
        {
            get { return GetRowAttribute(Index); }
            set { SetRowAttribute(Index, value); }
        }

        [Browsable(false)]
        public int Count
        {
            get { return GetCount(); }
        }

        [Browsable(false)]
        public event TRowAttributeNotifier OnNotify
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { FOnNotify = value; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                // A handler is cleared only if it is the one currently stored; removing any other
                // delegate does nothing.
                if (FOnNotify == value)
                    FOnNotify = null;
            }
        }
    }

    internal partial class TUnknownRowAttribute : TCustomRowAttribute
    {
        /// <summary>
        /// The raw XML of an attribute the factory did not recognise, kept so that Write can
        /// reproduce it.
        /// </summary>
        internal string FXml;
        internal string FId;
        internal string FEqualString;
        internal string FAccountId;
        internal string FDescription;
        internal TRowAttributeOptions FOptions;

        /// <summary>
        /// Full constructor used by CreateCopy to carry every stored field over to the copy.
        /// </summary>
        public TUnknownRowAttribute([In] string aXml, [In] string aId, [In] string aEqualString, [In] string aAccountId, [In] string aDescription, TRowAttributeOptions aOptions, TRowAttributeKind aKind) : base(aKind)
        {
            FXml = aXml;
            FId = aId;
            FEqualString = aEqualString;
            FAccountId = aAccountId;
            FDescription = aDescription;
            FOptions = aOptions;
        }

        public TUnknownRowAttribute(TRowAttributeKind aKind) : base(aKind)
        {
        }

        public override string GetAccountId() => FAccountId;
         
        public override string GetId() => FId;
 
        /// <summary>
        /// Falls back to the Id when no description is stored (null or empty).
        /// </summary>
        public override string GetDescription()
        {
           if (TRowAttributeList.SameString(FDescription, string.Empty)) 
               return FId; 
           else return FDescription;
        }

        public override string GetEqualString() => FEqualString;

        public override TRowAttributeOptions GetOptions() => FOptions;

        public override IRowAttribute CreateCopy() => new TUnknownRowAttribute(FXml, FId, FEqualString, FAccountId, FDescription, FOptions, FKind);

        /// <summary>
        /// An entry with an empty equal-string is never equal to anything, not even to itself.
        /// Otherwise the Ids must match, and only then are the two equal-strings compared through
        /// the other entry's instance.
        /// </summary>
        public override bool Equal(IRowAttribute CompareInfo)
        {
            bool result;
            if (TRowAttributeList.SameString(FEqualString, string.Empty))
                result = false;
            else
            {
                result = TRowAttributeList.SameString(CompareInfo.GetId(), GetId());
                if (result)
                    result = TRowAttributeList.SameString(((TUnknownRowAttribute) CompareInfo.GetInstance()).FEqualString, FEqualString);
            }
            return result;
        }

        /// <summary>
        /// Read and Write never call this: Read builds unknown entries from the node, and Write
        /// sends them to the XML helper.
        /// </summary>
        public override void ReadData(IXMLRowAttributeType XMLNode) => throw new Exception("TUnknownRowAttribute.ReadData should not be used");
      
        public override void WriteData(IXMLRowAttributeType XMLNode, [In] TDataRowManagerStates State) => throw new Exception("TUnknownRowAttribute.WriteData should not be used");
    }
}
