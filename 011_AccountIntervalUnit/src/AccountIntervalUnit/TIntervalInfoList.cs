/*
 * Holds a sorted set of account ranges and account groups, each of normal, positive or negative
 * kind, and answers whether an account falls inside it. Parse turns text into items through the
 * nested parsing routines. Every insertion goes through Add, which sends ranges to AddInterval and
 * groups to AddGroup; both merge the newcomer with existing items and free whichever object is
 * absorbed. Exclude and DeleteAccount cut ranges apart with CreateInterval and re-add the pieces.
 * The IntervalAdded and IntervalRemoved hooks run around insertions and removals, except when
 * Clear is called without its flag and when Parse clears after an error.
 */
namespace AccountIntervalUnit
{
    using System;
    using System.Runtime.InteropServices;
    using Borland.Delphi;
    using Borland.Vcl;
    using Borland.Vcl.Units;
    using CYVEVIAMessagesUnit;
    using AccountUtils;
    using SortedObjectListUnit;

    [Borland.Delphi.TUnitNameAttribute("AccountIntervalUnit")]
    public partial class TIntervalInfoList : System.IDisposable
    {
        /// <summary>
        /// Kept sorted by IntervalInfoListSortCompare and set to reject duplicates. Whether it
        /// frees the items it drops depends on the constructor's aOwnsObjects.
        /// </summary>
        internal TSortedObjectList FList;
        protected internal IIntervalInfoListOwner FOwner;
        protected internal bool Disposed_;

        internal TCustomIntervalInfo GetIntervalInfo(int Index)
        {
            return (TCustomIntervalInfo)FList[Index];
        }

        internal int GetCount()
        {
            return FList.Count;
        }

        /// <summary>
        /// Takes ownership of aIntervalInfo, which is freed whenever it is merged into or absorbed
        /// by an existing item, so callers must not touch it afterwards. Only ranges with the same
        /// IdLength interact. A merged range is extracted and re-added recursively, so it can keep
        /// absorbing further neighbours.
        /// </summary>
        internal void AddInterval(TIntervalInfo aIntervalInfo)
        {
            int I = 0;
            TIntervalInfo OtherInfo = default(TIntervalInfo);
            TIntervalInfo NewInfo = default(TIntervalInfo);
            string LDecStart = "";
            string LIncStop = "";
            // If TAccountUtils throws while computing the account before the start or after the
            // stop, that neighbour becomes an empty string instead of aborting the add.
            try
            {
                LDecStart = TAccountUtils.DecreaseAccount(aIntervalInfo.FStartId);
            }

            catch (System.Exception)
            {
                LDecStart = "";
            }


            try
            {
                LIncStop = TAccountUtils.IncreaseAccount(aIntervalInfo.FStopId);
            }

            catch (System.Exception)
            {
                LIncStop = "";
            }


            for (I = 0; I <= FList.Count - 1; I++)
            {
                if (this[I] is TIntervalInfo)
                {
                    OtherInfo = (TIntervalInfo)this[I];
                    if (OtherInfo.IdLength == aIntervalInfo.IdLength)
                    {
                        // Tests whether the other range begins right after the new stop or ends
                        // right before the new start. Example: with 2000-2999 stored and 1000-1999
                        // added, if IncreaseAccount("1999") yields "2000", the stored item is
                        // widened to 1000-2999 and re-added.
                        if (SysUtils.CompareStr(OtherInfo.StartId, LIncStop) == 0 || SysUtils.CompareStr(OtherInfo.StopId, LDecStart) == 0)
                        {
                            if (OtherInfo.Kind == aIntervalInfo.Kind)
                            {
                                NewInfo = (TIntervalInfo)FList.Extract(OtherInfo);
                                IntervalRemoved(NewInfo);
                                // If the start matched, the new range lies in front, so the start
                                // moves outward; otherwise the stop does.
                                if (SysUtils.CompareStr(NewInfo.FStartId, LIncStop) == 0)
                                {
                                    NewInfo.FStartId = aIntervalInfo.StartId;
                                }
                                else
                                {
                                    NewInfo.FStopId = aIntervalInfo.StopId;
                                }
                                AddInterval(NewInfo);
                                aIntervalInfo.Free();
                                return;
                            }
                        }
                        // The new range lies wholly inside a stored one. With equal kind it adds
                        // nothing and is dropped. With a different kind the stored range becomes
                        // normal, so a positive and a negative over the same accounts collapse to
                        // normal.
                        if (OtherInfo.ContainsAccount(aIntervalInfo.StartId) && OtherInfo.ContainsAccount(aIntervalInfo.StopId))
                        {
                            if (OtherInfo.Kind == aIntervalInfo.Kind)
                            {
                                aIntervalInfo.Free();
                                return;
                            }
                            else
                            {
                                NewInfo = (TIntervalInfo)FList.Extract(OtherInfo);
                                IntervalRemoved(NewInfo);
                                NewInfo.FKind = TIntervalInfoKind.iikNormal;
                                AddInterval(NewInfo);
                                aIntervalInfo.Free();
                                return;
                            }
                        }
                        // Same start and kind but a later stop: the existing range is widened to
                        // the new stop and re-added.
                        if (OtherInfo.Kind == aIntervalInfo.Kind && SysUtils.CompareStr(OtherInfo.StartId, aIntervalInfo.StartId) == 0)
                        {
                            NewInfo = (TIntervalInfo)FList.Extract(OtherInfo);
                            IntervalRemoved(NewInfo);
                            NewInfo.FStopId = aIntervalInfo.StopId;
                            AddInterval(NewInfo);
                            aIntervalInfo.Free();
                            return;
                        }
                    }
                }
            }

            FList.Add(aIntervalInfo);
            aIntervalInfo.FOwner = this;
            IntervalAdded(aIntervalInfo);
        }

        /// <summary>
        /// Groups match only on an identical GroupId. A match of the same kind is dropped, and one
        /// of a different kind turns the stored group normal. In both cases the passed object is
        /// freed.
        /// </summary>
        internal void AddGroup(TGroupIntervalInfo aIntervalInfo)
        {
            int I = 0;
            for (I = 0; I <= FList.Count - 1; I++)
            {
                if (this[I] is TGroupIntervalInfo)
                {
                    TGroupIntervalInfo GroupInfo = (TGroupIntervalInfo)this[I];
                    if (SysUtils.CompareStr(GroupInfo.GroupId, aIntervalInfo.GroupId) == 0)
                    {
                        if (GroupInfo.Kind == aIntervalInfo.Kind)
                        {
                            aIntervalInfo.Free();
                            return;
                        }
                        else
                        {
                            TGroupIntervalInfo NewInfo = (TGroupIntervalInfo)FList.Extract(GroupInfo);
                            IntervalRemoved(NewInfo);
                            NewInfo.FKind = TIntervalInfoKind.iikNormal;
                            AddGroup(NewInfo);
                            aIntervalInfo.Free();
                            return;
                        }
                    }
                }
            }

            FList.Add(aIntervalInfo);
            aIntervalInfo.FOwner = this;
            IntervalAdded(aIntervalInfo);
        }

        protected internal virtual void IntervalAdded(TCustomIntervalInfo aIntervalInfo)
        {
            aIntervalInfo.FOwner = this;
        }

        /// <summary>
        /// Runs while the item is still in the list. Delete, Remove, Extract and the merge paths
        /// call it.
        /// </summary>
        protected internal virtual void IntervalRemoved(TCustomIntervalInfo aIntervalInfo)
        {
        }

        /// <summary>
        /// The parser, Exclude and DeleteAccount build every range through this factory, so an
        /// override changes the type of all of them.
        /// </summary>
        protected internal virtual TIntervalInfo CreateInterval([In] String aStartId = "", [In] String aStopId = "", [In] TIntervalInfoKind aKind = TIntervalInfoKind.iikNormal)
        {
            TIntervalInfo result = default(TIntervalInfo);
            TIntervalInfo Info = default(TIntervalInfo);
            Info = new TIntervalInfo(aStartId, aStopId, aKind);
            result = Info;
            return result;
        }

        protected internal virtual TGroupIntervalInfo CreateGroupInterval([In] String aGroupId = "", [In] TIntervalInfoKind aKind = TIntervalInfoKind.iikNormal)
        {
            TGroupIntervalInfo result = default(TGroupIntervalInfo);
            TGroupIntervalInfo Info = default(TGroupIntervalInfo);
            Info = new TGroupIntervalInfo(aGroupId, aKind);
            result = Info;
            return result;
        }

        /// <summary>
        /// Sorts all groups before all ranges, because a group scores 0 and a range 1. Ranges
        /// compare by IdLength, then StartId with AnsiCompareStr, then kind; groups compare by
        /// GroupId, then kind. Example: "999" sorts before "1000" because it is shorter. Items
        /// equal on every key count as duplicates, which the list rejects.
        /// </summary>
        protected internal int IntervalInfoListSortCompare(object Item1, object Item2)
        {
            int result = 0;
            int CastResult = 0;
            int CastResult_I2 = 0;
            if (Item1 is TIntervalInfo)
            {
                CastResult = 1;
            }
            else
            {
                CastResult = 0;
            }
            if (Item2 is TIntervalInfo)
            {
                CastResult_I2 = 1;
            }
            else
            {
                CastResult_I2 = 0;
            }
            result = CastResult - CastResult_I2;
            if (result == 0)
            {
                if (CastResult == 1)
                {
                    result = ((TIntervalInfo)Item1).IdLength - ((TIntervalInfo)Item2).IdLength;
                    if (result == 0)
                    {
                        result = SysUtils.AnsiCompareStr(((TIntervalInfo)Item1).StartId, ((TIntervalInfo)Item2).StartId);
                        if (result == 0)
                        {
                            result = ((Byte)((TIntervalInfo)Item1).Kind) - ((Byte)((TIntervalInfo)Item2).Kind);
                        }
                    }
                }
                else
                {
                    result = SysUtils.AnsiCompareStr(((TGroupIntervalInfo)Item1).GroupId, ((TGroupIntervalInfo)Item2).GroupId);
                    if (result == 0)
                    {
                        result = ((Byte)((TGroupIntervalInfo)Item1).Kind) - ((Byte)((TGroupIntervalInfo)Item2).Kind);
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// With aOwnsObjects false, the backing list never frees items, and the caller keeps
        /// ownership of everything added.
        /// </summary>
        public TIntervalInfoList(Boolean aOwnsObjects = true)
        {
            FList = new TSortedObjectList();
            FList.OwnsObjects = aOwnsObjects;
            FList.CompareEvent = new TCompareEvent(IntervalInfoListSortCompare);
            FList.Duplicates = TDuplicates.dupError;
        }

        /// <summary>
        /// Deleting from the end keeps the indexes valid and fires IntervalRemoved for each item.
        /// FreeAndNil needs an object-typed variable, so the field is copied out and the null
        /// result is cast back.
        /// </summary>
        public virtual void Dispose()
        {
            if (!Disposed_)
            {
                for (int i = Count - 1; i >= 0; i-- )
                {
                    Delete(i);
                }
                object LList = FList;
                SysUtils.FreeAndNil(ref LList);
                FList = LList as TSortedObjectList;
                Disposed_=true;
            }
        }
        
        /// <summary>
        /// Serializes Source into a temporary XML root node, empties this list without calling
        /// IntervalRemoved, and rebuilds it from that node through Read.
        /// </summary>
        public void Assign(TIntervalInfoList Source)
        {
            IXMLDocument Doc = new TXMLDocument(null);
            Doc.SetActive(true);
            IXMLNode Node = Doc.AddChild("Root");

            Source.Write(Node);
            Clear();
            Read(Node);
        }

        /// <summary>
        /// Adds to the current contents rather than replacing them. Strings in CharToRemove are
        /// stripped first, then each comma-separated piece is parsed and passed through Add, so
        /// adjacent pieces can merge. On the first error the whole backing list is cleared,
        /// including items that were there before the call, and false is returned. Error 2700 shows
        /// the message only when ShowMsg is true.
        /// </summary>
        public Boolean Parse([In] String aInterval, Boolean ShowMsg = true)
        {
            Boolean result = false;
            System.Exception E = default(System.Exception);
            String LStr = "";
            LStr = aInterval;
            foreach (String C in AccountIntervalConsts.CharToRemove)
            {
                LStr = SysUtils.StringReplace(LStr, C, "", TReplaceFlags.rfReplaceAll);
            }

            result = true;
            try
            {
                while (SysUtils.CompareStr(LStr, SysUtils.EmptyStr) != 0)
                {
                    Add(PopNextIntervalInfo(this, PopNextInterval(ref LStr)));
                }

            }

            catch (System.Exception LExc)
            {
                E = LExc;
                FList.Clear();
                result = false;
                if (ShowMsg)
                {
                    TMEPMessages.ErrMsg(TErrMsgKind.erExclamation, 2700, E.Message, "", "");
                }

            }

            return result;
        }

        /// <summary>
        /// Declared with new, so it hides Object.ToString; a call through an object reference does
        /// not reach it. The items are joined with commas in sort order.
        /// </summary>
        public new String ToString()
        {
            String result = "";
            int I = 0;
            for (I = 0; I <= Count - 1; I++)
            {
                if (I != 0)
                {
                    result = result + ",";
                }
                result = result + this[I].ToString();
            }

            return result;
        }

        public Boolean ContainsAccount(String AccountId, Boolean IncludeGroups = true)
        {
            Boolean result = false;
            TCustomIntervalInfo IntervalInfo = default(TCustomIntervalInfo);
            result = ContainsAccount(AccountId, out IntervalInfo, IncludeGroups);
            return result;
        }

        /// <summary>
        /// Sets IntervalInfo to the first match in sort order, where groups come first, or to null.
        /// When IncludeGroups is false, groups are skipped and never set the result.
        /// </summary>
        public Boolean ContainsAccount(String AccountId, out TCustomIntervalInfo IntervalInfo, Boolean IncludeGroups = true)
        {
            Boolean result = false;
            int I = 0;
            IntervalInfo = null;
            result = false;
            for (I = 0; I <= Count - 1; I++)
            {
                if ((IncludeGroups || (!(this[I] is TGroupIntervalInfo))))
                {
                    result = this[I].ContainsAccount(AccountId);
                }
                if (result)
                {
                    IntervalInfo = this[I];
                    break;
                }
            }

            return result;
        }

        /// <summary>
        /// Adds one "interval-info" child per item, in sort order, and each item writes its own
        /// content into it.
        /// </summary>
        public void Write(IXMLNode IntervalInfos)
        {
            for (int i = 0; i < Count; i++)
            {
                this[i].Write(IntervalInfos.AddChild("interval-info", "", false, -1));
            }
        }
 
        /// <summary>
        /// Comparing position by position works because both lists keep the same sort order; a
        /// count mismatch fails at once.
        /// </summary>
        public Boolean Equal(TIntervalInfoList CompareList)
        {
            Boolean result = false;
            int I = 0;
            result = Count == CompareList.Count;
            if (result)
            {
                for (I = 0; I <= Count - 1; I++)
                {
                    result = this[I].Equal(CompareList[I]);
                    if (!result)
                    {
                        break;
                    }
                }

            }
            return result;
        }
            
        /// <summary>
        /// Anything that is not a TIntervalInfo is cast to TGroupIntervalInfo, so any other
        /// TCustomIntervalInfo subtype throws InvalidCastException.
        /// </summary>
        public virtual void Add(TCustomIntervalInfo aIntervalInfo)
        {
            if (aIntervalInfo is TIntervalInfo)
            {
                AddInterval((TIntervalInfo)aIntervalInfo);
            }
            else
            {
                AddGroup((TGroupIntervalInfo)aIntervalInfo);
            }
            
        }

        public virtual void Delete(int Index)
        {
            IntervalRemoved(this[Index]);
            FList.Delete(Index);
        }

        /// <summary>
        /// Removes one account from the first non-group range that holds it. A one-account range is
        /// deleted; a match at the start or the stop moves that end inward. A match in the middle
        /// splits the range: removing 1500 from 1000-1999 leaves 1000..DecreaseAccount(1500) and
        /// IncreaseAccount(1500)..1999.
        /// </summary>
        public void DeleteAccount([In] String AccountId)
        {
            TIntervalInfo newItem0 = null;
            String NewStop = "";
            TCustomIntervalInfo OldInfo = default(TCustomIntervalInfo);
            if ((ContainsAccount(AccountId, out OldInfo, false) && OldInfo is TIntervalInfo))
            {
                TIntervalInfo LInfo = (TIntervalInfo)OldInfo;
                if (SysUtils.CompareStr(LInfo.FStartId, AccountId) == 0)
                {
                    if (SysUtils.CompareStr(LInfo.FStopId, AccountId) == 0)
                    {
                        Remove(LInfo);
                    }
                    else
                    {
                        newItem0=CreateInterval(TAccountUtils.IncreaseAccount(AccountId), LInfo.StopId, LInfo.Kind);
                        Remove(LInfo);
                        Add(newItem0);
                    }
                }
                else if (SysUtils.CompareStr(LInfo.FStopId, AccountId) == 0)
                {
                    newItem0=CreateInterval(LInfo.StartId, TAccountUtils.DecreaseAccount(AccountId), LInfo.Kind);
                    Remove(LInfo);
                    Add(newItem0);
                }
                else
                {
                    newItem0=CreateInterval(LInfo.StartId, TAccountUtils.DecreaseAccount(AccountId), LInfo.Kind);
                    NewStop = LInfo.StopId;
                    Remove(LInfo);
                    Add(newItem0);
                    Add(CreateInterval(TAccountUtils.IncreaseAccount(AccountId), NewStop, LInfo.Kind));
                }
            }
        }

        /// <summary>
        /// Cuts the span aStartId..aStopId out of every range and returns the cut parts as a new
        /// list, or null if nothing overlapped. The parts outside the span stay here with their own
        /// kind, and groups are untouched. Example: with 1000-1999 stored, Exclude("1200","1299")
        /// returns 1200-1299 and keeps the range's start..DecreaseAccount(1200) and
        /// IncreaseAccount(1299)..1999 in this list.
        /// </summary>
        public TIntervalInfoList Exclude([In] String aStartId, [In] String aStopId)
        {
            TIntervalInfoList result = default(TIntervalInfoList);
            TExcludeContext aNewInfo = default(TExcludeContext);
            aNewInfo.ResultList = null;
            aNewInfo.NewItems = new TObjectList(false);
            int I = 0;
            TIntervalInfo CompareInfo = default(TIntervalInfo);
            TIntervalInfo aLocalInfo = default(TIntervalInfo);
            int LStartT = 0;
            int LStartS = 0;
            int LStopT = 0;
            int LStopS = 0;
            CompareInfo = CreateInterval(aStartId, aStopId);
            // The loop runs backwards because Remove shrinks the list during it.
            for (I = Count - 1; I >= 0; I-- )
            {
                if (this[I] is TIntervalInfo)
                {
                    aLocalInfo = (TIntervalInfo)this[I];
                    if ((CompareInfo.ContainsAccount(aLocalInfo.StartId) || CompareInfo.ContainsAccount(aLocalInfo.StopId)))
                    {
                        // Each value compares one end of the span (first argument) with one end of
                        // the stored range (second argument); the branches below pick the split
                        // from these four results.
                        LStartT = TAccountUtils.CompareAccounts(CompareInfo.StartId, aLocalInfo.StartId);
                        LStartS = TAccountUtils.CompareAccounts(CompareInfo.StopId, aLocalInfo.StartId);
                        LStopT = TAccountUtils.CompareAccounts(CompareInfo.StartId, aLocalInfo.StopId);
                        LStopS = TAccountUtils.CompareAccounts(CompareInfo.StopId, aLocalInfo.StopId);
                        // The span begins on the range's last account, so only that account is
                        // cut, and any earlier front part is kept.
                        if (LStopT == 0)
                        {
                            CreateTheExcludeIntervals(ref aNewInfo, aLocalInfo.StopId, aLocalInfo.StopId, aLocalInfo.Kind);
                            if (LStartT > 0)
                            {
                                CreateTheExcludePotIntervals(ref aNewInfo, aLocalInfo.StartId, TAccountUtils.DecreaseAccount(CompareInfo.StartId), aLocalInfo.Kind);
                            }
                            Remove(aLocalInfo);
                        }
                        else if (LStartS == 0)
                        {
                            CreateTheExcludeIntervals(ref aNewInfo, aLocalInfo.StartId, aLocalInfo.StartId, aLocalInfo.Kind);
                            if (LStopS < 0)
                            {
                                CreateTheExcludePotIntervals(ref aNewInfo, TAccountUtils.IncreaseAccount(CompareInfo.StopId), aLocalInfo.StopId, aLocalInfo.Kind);
                            }
                            Remove(aLocalInfo);
                        }
                        else if (LStartT <= 0)
                        {
                            if (LStopS >= 0)
                            {
                                CreateTheExcludeIntervals(ref aNewInfo, aLocalInfo.StartId, aLocalInfo.StopId, aLocalInfo.Kind);
                                Remove(aLocalInfo);
                            }
                            else
                            {
                                CreateTheExcludeIntervals(ref aNewInfo, aLocalInfo.StartId, CompareInfo.StopId, aLocalInfo.Kind);
                                CreateTheExcludePotIntervals(ref aNewInfo, TAccountUtils.IncreaseAccount(CompareInfo.StopId), aLocalInfo.StopId, aLocalInfo.Kind);
                                Remove(aLocalInfo);
                            }
                        }
                        else if (LStopS >= 0)
                        {
                            if (LStartT < 0)
                            {
                                CreateTheExcludeIntervals(ref aNewInfo, aLocalInfo.StartId, aLocalInfo.StopId, aLocalInfo.Kind);
                                Remove(aLocalInfo);
                            }
                            else
                            {
                                // The span starts inside the range and reaches its stop, so the
                                // tail is cut and the front is kept.
                                CreateTheExcludeIntervals(ref aNewInfo, CompareInfo.StartId, aLocalInfo.StopId, aLocalInfo.Kind);
                                CreateTheExcludePotIntervals(ref aNewInfo, aLocalInfo.StartId, TAccountUtils.DecreaseAccount(CompareInfo.StartId), aLocalInfo.Kind);
                                Remove(aLocalInfo);
                            }
                        }
                    }
                    else if (aLocalInfo.ContainsAccount(aStartId) && aLocalInfo.ContainsAccount(aStopId))
                    {
                        CreateTheExcludeIntervals(ref aNewInfo, CompareInfo.StartId, CompareInfo.StopId, aLocalInfo.Kind);
                        aNewInfo.NewItems.Add(CreateInterval(TAccountUtils.IncreaseAccount(CompareInfo.StopId), aLocalInfo.StopId, aLocalInfo.Kind));
                        aNewInfo.NewItems.Add(CreateInterval(aLocalInfo.StartId, TAccountUtils.DecreaseAccount(CompareInfo.StartId), aLocalInfo.Kind));
                        Remove(aLocalInfo);
                    }
                }
            }

            // The kept pieces are added only now, when they may merge. NewItems was built not to
            // own objects, so freeing it leaves them to this list.
            for (I = 0; I < aNewInfo.NewItems.Count; I++)
            {
                Add((TIntervalInfo)aNewInfo.NewItems[I]);
            }

            aNewInfo.NewItems.Free();
            CompareInfo.Free();
            result = aNewInfo.ResultList;
            return result;
        }

        public void Remove(TCustomIntervalInfo aIntervalInfo)
        {
            IntervalRemoved(aIntervalInfo);
            FList.Remove(aIntervalInfo);
        }
        
        /// <summary>
        /// Takes the item out without freeing it, and the caller then owns the returned object.
        /// </summary>
        public TCustomIntervalInfo Extract(TCustomIntervalInfo aIntervalInfo)
        {
            TCustomIntervalInfo result = default(TCustomIntervalInfo);
            IntervalRemoved(aIntervalInfo);
            result = (TCustomIntervalInfo)FList.Extract(aIntervalInfo);
            return result;
        }

        /// <summary>
        /// With the flag, each item goes through Delete and fires IntervalRemoved; without it, the
        /// backing list is emptied in one step and the hook is skipped.
        /// </summary>
        public void Clear(Boolean CallIntervalRemoved = false)
        {
            if (CallIntervalRemoved)
            {
                for (int i = Count - 1; i >= 0; i--)
                {
                    Delete(i);
                }
            }
            else
            {
                FList.Clear();
            }
        }

        /// <summary>
        /// An index follows sort order, so an item's index can change after any Add or Remove.
        /// </summary>
        [System.Runtime.CompilerServices.IndexerName("Intervals")]
        [System.ComponentModel.Browsable(false)]
        public TCustomIntervalInfo this[int Index]
        {
            get
            {
                return GetIntervalInfo(Index);
            }

        }

        [System.ComponentModel.Browsable(false)]
        public int Count
        {
            get
            {
                return GetCount();
            }

        }

        [System.ComponentModel.Browsable(false)]
        public IIntervalInfoListOwner Owner
        {
            get
            {
                return FOwner;
            }

            set
            {
                FOwner = value;
            }

        }
    }
}
