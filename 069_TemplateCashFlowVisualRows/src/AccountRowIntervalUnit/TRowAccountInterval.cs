/*
 * Holds a set of account intervals together with the row attributes that apply to them, owned
 * either by a chart of accounts or by a data row. SetInterval builds the intervals from text and
 * merges them so unchanged intervals keep their objects; GetInterval, Read and Write turn them
 * back into text or XML. The attribute list reports back through RowAttributeNotify, which answers
 * row-manager and data-row queries by walking to the owner, unless a redirect handler was passed
 * to the constructor. The Extract methods split one or more accounts off an interval into a new
 * TRowAccountInterval and move those accounts' attributes with them. ExtractInterval and Exclude
 * take this object out of its owner's AccountIntervals once no interval is left. The constructor
 * does not set FOwner, so owner-dependent branches do nothing until an owner is assigned, for
 * example by SetOwner.
 */
namespace AccountRowIntervalUnit
{
   [Borland.Delphi.TUnitName("AccountRowIntervalUnit")]
   public class TRowAccountInterval : AccountRowManagerTypes.TBaseRowAccountInterval, RowAccountUnit.IAccountIntervalInfoListOwner, AccountIntervalUnit.IIntervalInfoListOwner, System.IDisposable
   {
      /// <summary>
      /// Owner, tested as either a ChartOfAccountsUnit.TChartOfAccount or an AccountRows.TDataRow;
      /// for a null owner or any other type the owner-dependent branches do nothing.
      /// </summary>
      internal object FOwner;
      internal TRowIntervalInfoList FInterval;
      internal RowAttributeUnit.TRowAttributeList FRowAttributes;
      /// <summary>
      /// When non-null, RowAttributeNotify hands every attribute command to this handler and skips
      /// its own owner lookup entirely.
      /// </summary>
      internal RowAttributeUnit.TRowAttributeNotifier FRedirectAttributeNotify;
      protected internal bool Disposed_;

      internal object GetInstance()
      {
         return this;
      }

      object AccountIntervalUnit.IIntervalInfoListOwner.GetInstance()
      {
         return GetInstance();
      }

      /// <summary>
      /// Tells this interval's own attributes about the new account first, then the owning data
      /// row's attributes; under a chart-of-accounts owner only the first step happens.
      /// </summary>
      internal void AccountAdded(RowAccountUnit.TRowAccount aAccount, RowAccountUnit.TRowAccountList Sender)
      {
         RowAttributes.AccountAdded(aAccount, Sender);
         if (Owner is AccountRows.TDataRow)
            (Owner as AccountRows.TDataRow).RowAttributes.AccountAdded(aAccount, Sender);
      }

      void RowAccountUnit.IAccountIntervalInfoListOwner.AccountAdded(RowAccountUnit.TRowAccount aAccount, RowAccountUnit.TRowAccountList Sender)
      {
         AccountAdded(aAccount, Sender);
      } /* AccountAdded() */

      /// <summary>
      /// Answers true only when the owner is a data row, both this interval's and the row's
      /// attributes accept the account, and the values fit the kind: iikNormal needs any values,
      /// iikPositiv positive ones, iikNegativ negative ones. Any other kind, or a chart-of-accounts
      /// owner, gives false.
      /// </summary>
      internal bool AdjustAccountValues([System.Runtime.InteropServices.In] RowAccountUnit.TRowAccount aAccount, AccountIntervalUnit.TIntervalInfoKind aKind, AccountRowManagerTypes.TARMValues aValues, object RowManager)
      {
         bool result = default;
         result = false;
         if (Owner is AccountRows.TDataRow && RowAttributes.CheckAccount(aAccount, aValues, RowManager) && (Owner as AccountRows.TDataRow).RowAttributes.CheckAccount(aAccount, aValues, RowManager))
         {
            int i2 = 0;
            if ((aKind == AccountIntervalUnit.TIntervalInfoKind.iikNormal && aValues.HasValues()) || (aKind == AccountIntervalUnit.TIntervalInfoKind.iikPositiv && aValues.HasPositiveValues()) || (aKind == AccountIntervalUnit.TIntervalInfoKind.iikNegativ && aValues.HasNegativeValues()))
               i2 = 1;
            else
               i2 = 0;
            result = i2 != 0;
         }
         return result;
      }

      bool RowAccountUnit.IAccountIntervalInfoListOwner.AdjustAccountValues(RowAccountUnit.TRowAccount aAccount, AccountIntervalUnit.TIntervalInfoKind aKind, AccountRowManagerTypes.TARMValues aValues, object RowManager)
      {
         return AdjustAccountValues(aAccount, aKind, aValues, RowManager);
      }

      /// <summary>
      /// Loads attributes first, then intervals, from the same XML node.
      /// </summary>
      internal void Read(AccountRowManagerXml.IXMLAccountIntervalType XMLAccountInterval)
      {
         FRowAttributes.Read(XMLAccountInterval.RowAttributes);
         FInterval.Read(XMLAccountInterval.IntervalInfos);
      }

      /// <summary>
      /// Writes intervals before attributes; State is passed only to the attribute list.
      /// </summary>
      internal void Write(AccountRowManagerXml.IXMLAccountIntervalType XMLAccountInterval, [System.Runtime.InteropServices.In] AccountRowManagerTypes.TDataRowManagerStates State)
      {
         FInterval.Write(XMLAccountInterval.IntervalInfos);
         FRowAttributes.Write(XMLAccountInterval.RowAttributes, State, false);
      }

      /// <summary>
      /// Hooked to FRowAttributes.OnNotify in the constructor. Without a redirect handler it always
      /// returns 0, and unlisted commands or a null owner leave Data untouched.
      /// </summary>
      internal int RowAttributeNotify([System.Runtime.InteropServices.In] RowAttributeUnit.IRowAttribute Sender, RowAttributeUnit.TRowAttributeCommand Command, ref object Data)
      {
         int result = default;
         if (FRedirectAttributeNotify != null)
            result = FRedirectAttributeNotify(Sender, Command, ref Data);
         else
         {
            result = 0;
            switch (Command)
            {
               // Under a chart of accounts the row manager comes from the chart's owning row;
               // under a data row it comes from that row itself.
               case RowAttributeUnit.TRowAttributeCommand.racGetRowManager:
                  if (FOwner != null)
                  {
                     if (FOwner is ChartOfAccountsUnit.TChartOfAccount)
                        Data = (FOwner as ChartOfAccountsUnit.TChartOfAccount).Owner.RowManager;
                     else if (FOwner is AccountRows.TDataRow)
                        Data = (FOwner as AccountRows.TDataRow).RowManager;
                  }

                  break;

               // Data receives the data row: the chart's owner, or the owner itself when it is a
               // data row.
               case RowAttributeUnit.TRowAttributeCommand.racGetDataRow:
                  if (FOwner != null)
                  {
                     if (FOwner is ChartOfAccountsUnit.TChartOfAccount)
                        Data = (FOwner as ChartOfAccountsUnit.TChartOfAccount).Owner;
                     else if (FOwner is AccountRows.TDataRow)
                        Data = FOwner;
                  }

                  break;

               // A value change is reported to the row's observers as ccChildAdded, with the row
               // as argument in both branches.
               case RowAttributeUnit.TRowAttributeCommand.racValueChanged:
                  if (FOwner != null)
                  {
                     if (FOwner is ChartOfAccountsUnit.TChartOfAccount)
                        (FOwner as ChartOfAccountsUnit.TChartOfAccount).Owner.NotifyObservers(AccountRowManagerTypes.TChangedCommand.ccChildAdded, (FOwner as ChartOfAccountsUnit.TChartOfAccount).Owner);
                     else if (FOwner is AccountRows.TDataRow)
                        (FOwner as AccountRows.TDataRow).NotifyObservers(AccountRowManagerTypes.TChangedCommand.ccChildAdded, Owner);
                  }

                  break;
            }
         }

         return result;
      } /* RowAttributeNotify() */

      /// <summary>
      /// Besides storing the owner, re-points the interval list's owner to this object.
      /// </summary>
      internal void SetOwner(object aOwner)
      {
         FOwner = aOwner;
         FInterval.SetOwner(this);
      } /* SetOwner() */

      /// <summary>
      /// The redirect handler is optional. Subscribing RowAttributeNotify here means attribute
      /// commands reach this object from the moment the list exists.
      /// </summary>
      public TRowAccountInterval([System.Runtime.InteropServices.Optional()][System.Runtime.InteropServices.DefaultParameterValue(null)] RowAttributeUnit.TRowAttributeNotifier aRedirectAttributeNotify)
      {
         FRedirectAttributeNotify = aRedirectAttributeNotify;
         FRowAttributes = new RowAttributeUnit.TRowAttributeList();
         FRowAttributes.OnNotify += new RowAttributeUnit.TRowAttributeNotifier(RowAttributeNotify);
         FInterval = new AccountRowIntervalUnit.TRowIntervalInfoList(this, true);
      }

      /// <summary>
      /// Guarded by Disposed_, so repeated calls free the interval and attribute lists only once;
      /// FreeAndNil leaves both fields null afterwards.
      /// </summary>
      public virtual void Dispose()
      {
         if (!Disposed_)
         {
            {
               object Temp = FInterval;
               Borland.Vcl.Units.SysUtils.FreeAndNil(ref Temp);
               FInterval = (AccountRowIntervalUnit.TRowIntervalInfoList)Temp;
            }
            {
               object Temp = FRowAttributes;
               Borland.Vcl.Units.SysUtils.FreeAndNil(ref Temp);
               FRowAttributes = (RowAttributeUnit.TRowAttributeList)Temp;
            }
            Disposed_ = true;
         }
      }

      /// <summary>
      /// Builds a fresh object with the given redirect handler and fills it through Assign; the
      /// owner is not copied, so the copy starts without one.
      /// </summary>
      public TRowAccountInterval CreateCopy([System.Runtime.InteropServices.Optional()][System.Runtime.InteropServices.DefaultParameterValue(null)] RowAttributeUnit.TRowAttributeNotifier aRedirectAttributeNotify)
      {
         TRowAccountInterval result = default;
         result = new TRowAccountInterval(aRedirectAttributeNotify);
         result.Assign(this);
         return result;
      } /* CreateCopy() */

      /// <summary>
      /// Copies attributes of all four kinds, then rebuilds the intervals from the source's text
      /// through SetInterval. The copy therefore holds its own interval objects rather than sharing
      /// the source's.
      /// </summary>
      public void Assign(TRowAccountInterval Source)
      {
         SetInterval("");
         FRowAttributes.Assign(Source.RowAttributes, AccountRowManagerTypes.TRowAttributeKinds.rakRow | AccountRowManagerTypes.TRowAttributeKinds.rakInterval | AccountRowManagerTypes.TRowAttributeKinds.rakAccount | AccountRowManagerTypes.TRowAttributeKinds.rakSum);
         SetInterval(Source.GetInterval());
      }

      /// <summary>
      /// Compares only the interval lists; attributes and owner are ignored.
      /// </summary>
      public bool Equal(TRowAccountInterval CompareObj)
      {
         return FInterval.Equal(CompareObj.FInterval);
      } /* Equal() */

      /// <summary>
      /// Appends the accounts of each interval, in list order, to the caller's list; an empty
      /// interval list leaves it unchanged.
      /// </summary>
      public void GetAccounts([System.Runtime.InteropServices.In()] Borland.Vcl.TObjectList aAccountProxyList)
      {
         int I = 0;
         {
            int LoopStart = 0;
            int LoopEnd = FInterval.Count - 1;
            I = LoopStart;
            if (LoopEnd >= I)
            {
               LoopEnd++;
               do
               {
                  AccountRowIntervalUnit.TCustomRowIntervalInfo.GetAccounts(AccountRowIntervalUnit.TCustomRowIntervalInfo.ce.qp, FInterval[I], aAccountProxyList);
                  I = I + 1;
               }
               while (I != LoopEnd);
            }
         }
      } /* GetAccounts() */

      /// <summary>
      /// Parses the text into a temporary list and merges it in only if parsing succeeds. An
      /// existing interval equal to a parsed one is kept as the same object, one with no match is
      /// deleted, and parsed intervals left over are appended. Example: existing {A, B} and parsed
      /// {B, C} keep B, delete A and add C. A failed parse changes nothing.
      /// </summary>
      public void SetInterval([System.Runtime.InteropServices.In()] string aInterval)
      {
         AccountRowIntervalUnit.TRowIntervalInfoList SourceList = new AccountRowIntervalUnit.TRowIntervalInfoList(null, true);
         try
         {
            if (SourceList.Parse(aInterval, true))
            {
               int i;
               bool B;
               int I;
               AccountIntervalUnit.TCustomIntervalInfo curI, newI;
               // Walks backwards so Delete(I) does not shift intervals that are still to be
               // visited.
               I = FInterval.Count - 1;
               if (I >= 0)
               {
                  do
                  {
                     curI = FInterval[I];
                     B = false;
                     {
                        int LoopStart = 0;
                        int LoopEnd = SourceList.Count - 1;
                        i = LoopStart;
                        if (LoopEnd >= i)
                        {
                           LoopEnd++;
                           do
                           {
                              B = curI.Equal(SourceList[i]);
                              if (B)
                              {
                                 // Removing the matched entry lets each parsed interval pair with
                                 // only one existing interval, so an existing duplicate survives
                                 // only once per parsed copy.
                                 SourceList.Delete(i);
                                 break;
                              }
                              i = i + 1;
                           }
                           while (i != LoopEnd);
                        }
                     }
                     // B is also false when the parsed list is empty, so every existing interval
                     // is then deleted.
                     if (!B)
                        FInterval.Delete(I);
                     I = I - 1;
                  }
                  while (I != -1);
               }
               I = SourceList.Count - 1;
               if (I >= 0)
               {
                  do
                  {
                     // Leftover parsed intervals move into FInterval, last first; the temporary
                     // list itself is freed in the finally block whether or not parsing succeeded.
                     newI = SourceList.Extract(SourceList[I]);
                     FInterval.Add(newI);
                     I = I - 1;
                  }
                  while (I != -1);
               }
            }
         }
         finally
         {
            Borland.Delphi.TObjectHelper.Free(SourceList);
         }
      } /* SetInterval() */

      /// <summary>
      /// Textual form of the intervals; Assign feeds it straight back into SetInterval.
      /// </summary>
      public string GetInterval()
      {
         return FInterval.ToString();
      } /* GetInterval() */

      /// <summary>
      /// Splits one account off a plain interval into a new TRowAccountInterval. The new object
      /// gets this interval's attributes except sum kinds, plus the account-level attributes moved
      /// out of this one. A single-account interval moves whole; otherwise the remainder is
      /// re-added here and the new object gets a one-account range.
      /// </summary>
      internal TRowAccountInterval ExtractIntervalInfo(string aAccountId, TRowIntervalInfo aIntervalInfo)
      {
         TRowAccountInterval result = default;
         FInterval.Extract(aIntervalInfo);
         AccountRowManagerTypes.TRowAttributeKinds RowAttributeKinds;
         RowAttributeKinds = AccountRowManagerTypes.TRowAttributeKinds.rakRow | AccountRowManagerTypes.TRowAttributeKinds.rakInterval | AccountRowManagerTypes.TRowAttributeKinds.rakAccount | AccountRowManagerTypes.TRowAttributeKinds.rakSum;
         // Sum attributes are masked out, so the split-off interval never carries them.
         RowAttributeKinds = RowAttributeKinds & ~AccountRowManagerTypes.TRowAttributeKinds.rakSum;
         result = new TRowAccountInterval(null);
         result.RowAttributes.Assign(RowAttributes, RowAttributeKinds);
         RowAttributes.ExtractAccounts(aAccountId, result.RowAttributes);
         // StartId equals StopId: the interval object itself moves to the result and nothing is
         // left here.
         if (Borland.Vcl.Units.SysUtils.CompareStr(aIntervalInfo.StartId, aIntervalInfo.StopId) == 0)
            result.FInterval.Add(aIntervalInfo);
         else
         {
            // Account at the start leaves IncreaseAccount(account)..stop; account at the stop
            // leaves start..DecreaseAccount(account). Otherwise two pieces remain, e.g. start S,
            // stop E and account A give S..DecreaseAccount(A) and IncreaseAccount(A)..E.
            if (Borland.Vcl.Units.SysUtils.CompareStr(aAccountId, aIntervalInfo.StartId) == 0)
               FInterval.Add(new TRowIntervalInfo(AccountUtils.TAccountUtils.IncreaseAccount(aAccountId), aIntervalInfo.StopId, aIntervalInfo.Kind));
            else if (Borland.Vcl.Units.SysUtils.CompareStr(aAccountId, aIntervalInfo.StopId) == 0)
               FInterval.Add(new TRowIntervalInfo(aIntervalInfo.StartId, AccountUtils.TAccountUtils.DecreaseAccount(aAccountId), aIntervalInfo.Kind));
            else
            {
               FInterval.Add(new TRowIntervalInfo(aIntervalInfo.StartId, AccountUtils.TAccountUtils.DecreaseAccount(aAccountId), aIntervalInfo.Kind));
               FInterval.Add(new TRowIntervalInfo(AccountUtils.TAccountUtils.IncreaseAccount(aAccountId), aIntervalInfo.StopId, aIntervalInfo.Kind));
            }
            aIntervalInfo.Free();
            result.FInterval.Add(new TRowIntervalInfo(aAccountId, aAccountId, aIntervalInfo.Kind));
         }

         return result;
      }

      /// <summary>
      /// Group variant: the account is only deleted from the group's account list. The group stays
      /// in FInterval even if it becomes empty, so Count does not drop here.
      /// </summary>
      internal TRowAccountInterval ExtractGroupIntervalInfo(string aAccountId, TRowGroupIntervalInfo aIntervalInfo)
      {
         TRowAccountInterval result = default;
         aIntervalInfo.Accounts.Delete(aAccountId);
         AccountRowManagerTypes.TRowAttributeKinds RowAttributeKinds;
         RowAttributeKinds = AccountRowManagerTypes.TRowAttributeKinds.rakRow | AccountRowManagerTypes.TRowAttributeKinds.rakInterval | AccountRowManagerTypes.TRowAttributeKinds.rakAccount | AccountRowManagerTypes.TRowAttributeKinds.rakSum;
         RowAttributeKinds = RowAttributeKinds & ~AccountRowManagerTypes.TRowAttributeKinds.rakSum;
         result = new TRowAccountInterval(null);
         result.RowAttributes.Assign(RowAttributes, RowAttributeKinds);
         RowAttributes.ExtractAccounts(aAccountId, result.RowAttributes);
         result.FInterval.Add(new TRowIntervalInfo(aAccountId, aAccountId, aIntervalInfo.Kind));
         return result;
      }

      /// <summary>
      /// Splits several accounts off a plain interval at once and removes the original interval
      /// from the list, freeing it. Unlike the single-account variant, the new object's attributes
      /// are copied from NewAttributes rather than from this one, again without sum kinds, before
      /// each account's attributes are moved over.
      /// </summary>
      internal TRowAccountInterval ExtractIntervalInfos(Borland.Vcl.TStringList aAccountIds, TRowIntervalInfo aIntervalInfo, RowAttributeUnit.TRowAttributeList NewAttributes)
      {
         TRowAccountInterval result = default;
         FInterval.Extract(aIntervalInfo);
         int i = 0;
         TRowAccountInterval NewIntervalInfo;
         int LoopStart;
         AccountRowManagerTypes.TRowAttributeKinds RowAttributeKinds;
         RowAttributeKinds = AccountRowManagerTypes.TRowAttributeKinds.rakRow | AccountRowManagerTypes.TRowAttributeKinds.rakInterval | AccountRowManagerTypes.TRowAttributeKinds.rakAccount | AccountRowManagerTypes.TRowAttributeKinds.rakSum;
         RowAttributeKinds = RowAttributeKinds & ~AccountRowManagerTypes.TRowAttributeKinds.rakSum;
         NewIntervalInfo = new TRowAccountInterval(null);
         NewIntervalInfo.RowAttributes.Assign(NewAttributes, RowAttributeKinds);
         {
            LoopStart = 0;
            int LoopEnd = aAccountIds.Count - 1;
            i = LoopStart;
            if (LoopEnd >= i)
            {
               LoopEnd++;
               do
               {
                  RowAttributes.ExtractAccounts(aAccountIds.get_Strings(i), NewIntervalInfo.RowAttributes);
                  i = i + 1;
               }
               while (i != LoopEnd);
            }
         }
         // Sorts the caller's list in place, so consecutive accounts become neighbours for the run
         // detection below.
         aAccountIds.Sort();
         i = 0;
         string CurStartId = default;
         string CurAccountId = default;
         CurStartId = aIntervalInfo.StartId;
         for (; i < aAccountIds.Count; i++)
         {
            CurAccountId = aAccountIds.get_Strings(i);
            // Extends i over a run in which each next id equals IncreaseAccount of the previous
            // one. For example, sorted ids A, IncreaseAccount(A), C give the runs
            // A..IncreaseAccount(A) and C..C.
            while (i < aAccountIds.Count - 1 && Borland.Vcl.Units.SysUtils.CompareStr(AccountUtils.TAccountUtils.IncreaseAccount(aAccountIds.get_Strings(i)), aAccountIds.get_Strings(i + 1)) == 0)
               i = i + 1;
            // A piece from CurStartId to the account before the run stays here when the run does
            // not start at CurStartId.
            if (Borland.Vcl.Units.SysUtils.CompareStr(CurAccountId, CurStartId) != 0)
               FInterval.Add(new TRowIntervalInfo(CurStartId, AccountUtils.TAccountUtils.DecreaseAccount(CurAccountId), aIntervalInfo.Kind));
            if (i < aAccountIds.Count - 1)
               FInterval.Add(new TRowIntervalInfo(AccountUtils.TAccountUtils.IncreaseAccount(aAccountIds.get_Strings(i)), AccountUtils.TAccountUtils.DecreaseAccount(aAccountIds.get_Strings(i + 1)), aIntervalInfo.Kind));
            else if (Borland.Vcl.Units.SysUtils.CompareStr(aAccountIds.get_Strings(i), aIntervalInfo.StopId) != 0)
               FInterval.Add(new TRowIntervalInfo(AccountUtils.TAccountUtils.IncreaseAccount(aAccountIds.get_Strings(i)), aIntervalInfo.StopId, aIntervalInfo.Kind));
            // The next remaining piece may start right after this run.
            CurStartId = AccountUtils.TAccountUtils.IncreaseAccount(aAccountIds.get_Strings(i));
            // The new object gets one range per run, from the run's first account to its last.
            NewIntervalInfo.FInterval.Add(new TRowIntervalInfo(CurAccountId, aAccountIds.get_Strings(i), aIntervalInfo.Kind));
         }

         aIntervalInfo.Free();
         result = NewIntervalInfo;
         return result;
      }

      /// <summary>
      /// Group variant: the ids are deleted from the group's account list, which stays in FInterval
      /// and is not freed, and nothing is re-added here. The new object gets NewAttributes without
      /// sum kinds, the moved account attributes, and one range per run of consecutive sorted ids,
      /// as in ExtractIntervalInfos.
      /// </summary>
      internal TRowAccountInterval ExtractGroupIntervalInfos(Borland.Vcl.TStringList aAccountIds, TRowGroupIntervalInfo aIntervalInfo, RowAttributeUnit.TRowAttributeList NewAttributes)
      {
         TRowAccountInterval result = default;
         int i = 0;
         {
            int FirstIndex = 0;
            int LastIndex = aAccountIds.Count - 1;
            i = FirstIndex;
            if (LastIndex >= i)
            {
               LastIndex++;
               do
               {
                  aIntervalInfo.Accounts.Delete(aAccountIds.get_Strings(i));
                  i = i + 1;
               }
               while (i != LastIndex);
            }
         }
         int StopIndex;
         TRowAccountInterval NewIntervalInfo;
         int StartIndex;
         AccountRowManagerTypes.TRowAttributeKinds RowAttributeKinds;
         RowAttributeKinds = AccountRowManagerTypes.TRowAttributeKinds.rakRow | AccountRowManagerTypes.TRowAttributeKinds.rakInterval | AccountRowManagerTypes.TRowAttributeKinds.rakAccount | AccountRowManagerTypes.TRowAttributeKinds.rakSum;
         RowAttributeKinds = RowAttributeKinds & ~AccountRowManagerTypes.TRowAttributeKinds.rakSum;
         NewIntervalInfo = new TRowAccountInterval(null);
         NewIntervalInfo.RowAttributes.Assign(NewAttributes, RowAttributeKinds);
         {
            StartIndex = 0;
            StopIndex = aAccountIds.Count - 1;
            i = StartIndex;
            if (StopIndex >= i)
            {
               StopIndex++;
               do
               {
                  RowAttributes.ExtractAccounts(aAccountIds.get_Strings(i), NewIntervalInfo.RowAttributes);
                  i = i + 1;
               }
               while (i != StopIndex);
            }
         }
         // Sorted in place here too, so the caller sees the new order.
         aAccountIds.Sort();
         i = 0;
         string CurAccountId = default;
         for (; i < aAccountIds.Count; i++)
         {
            CurAccountId = aAccountIds.get_Strings(i);
            while (i < aAccountIds.Count - 1 && Borland.Vcl.Units.SysUtils.CompareStr(AccountUtils.TAccountUtils.IncreaseAccount(aAccountIds.get_Strings(i)), aAccountIds.get_Strings(i + 1)) == 0)
               i = i + 1;
            NewIntervalInfo.FInterval.Add(new TRowIntervalInfo(CurAccountId, aAccountIds.get_Strings(i), aIntervalInfo.Kind));
         }

         result = NewIntervalInfo;
         return result;
      }

      /// <summary>
      /// Reports each interval to the list's IntervalRemoved; the intervals themselves stay in
      /// FInterval.
      /// </summary>
      internal void RemoveFromMainList()
      {
         int I = 0;
         {
            int LoopStart = 0;
            int LoopEnd = FInterval.Count - 1;
            I = LoopStart;
            if (LoopEnd >= I)
            {
               LoopEnd++;
               do
               {
                  FInterval.IntervalRemoved(FInterval[I]);
                  I = I + 1;
               }
               while (I != LoopEnd);
            }
         }
      } /* RemoveFromMainList() */

      internal RowAccountUnit.TRowAccountList FindRowAccountList(string aAccountId)
      {
         return FInterval.FindRowAccountList(aAccountId);
      } /* FindRowAccountList() */

      /// <summary>
      /// Anything that is not a TRowIntervalInfo is cast to TRowGroupIntervalInfo, which throws
      /// InvalidCastException for any other type. If the split leaves no interval, this object
      /// removes itself from its owner's AccountIntervals.
      /// </summary>
      public TRowAccountInterval ExtractInterval(string aAccountId, AccountIntervalUnit.TCustomIntervalInfo aIntervalInfo)
      {
         TRowAccountInterval result = default;
         if (aIntervalInfo is TRowIntervalInfo)
            result = ExtractIntervalInfo(aAccountId, (TRowIntervalInfo)aIntervalInfo);
         else
            result = ExtractGroupIntervalInfo(aAccountId, (TRowGroupIntervalInfo)aIntervalInfo);
         if (FInterval.Count == 0)
         {
            if (FOwner is ChartOfAccountsUnit.TChartOfAccount)
               (FOwner as ChartOfAccountsUnit.TChartOfAccount).AccountIntervals.Remove(this);
            else if (FOwner is AccountRows.TDataRow)
               (FOwner as AccountRows.TDataRow).AccountIntervals.Remove(this);
         }

         return result;
      } /* ExtractInterval() */

      /// <summary>
      /// Unlike ExtractInterval, this never removes itself from the owner, even when no interval is
      /// left.
      /// </summary>
      public TRowAccountInterval ExtractIntervals(Borland.Vcl.TStringList aAccountIds, AccountIntervalUnit.TCustomIntervalInfo aIntervalInfo, RowAttributeUnit.TRowAttributeList NewAttributes)
      {
         TRowAccountInterval result = default;
         if (aIntervalInfo is TRowIntervalInfo)
            result = ExtractIntervalInfos(aAccountIds, (TRowIntervalInfo)aIntervalInfo, NewAttributes);
         else
            result = ExtractGroupIntervalInfos(aAccountIds, (TRowGroupIntervalInfo)aIntervalInfo, NewAttributes);
         return result;
      } /* ExtractIntervals() */

      /// <summary>
      /// Returns the text of what FInterval.Exclude reports as cut out of aStartId..aStopId; an
      /// empty list or a null report gives an empty string. IntervalDestroyed is true only when the
      /// cut empties the list and a chart or data row owner has removed this object. Under any
      /// other owner the list stays empty but the flag is false.
      /// </summary>
      public string Exclude([System.Runtime.InteropServices.In()] string aStartId, [System.Runtime.InteropServices.In()] string aStopId, out bool IntervalDestroyed)
      {
         string result = default;
         AccountIntervalUnit.TIntervalInfoList ExcludedIntervals;
         result = "";
         IntervalDestroyed = false;
         if (FInterval.Count != 0)
         {
            ExcludedIntervals = FInterval.Exclude(aStartId, aStopId);
            if (ExcludedIntervals != null)
            {
               result = ExcludedIntervals.ToString();
               Borland.Delphi.TObjectHelper.Free(ExcludedIntervals);
               IntervalDestroyed = FInterval.Count == 0;
               if (IntervalDestroyed)
               {
                  if (FOwner is ChartOfAccountsUnit.TChartOfAccount)
                     (FOwner as ChartOfAccountsUnit.TChartOfAccount).AccountIntervals.Remove(this);
                  else if (FOwner is AccountRows.TDataRow)
                     (FOwner as AccountRows.TDataRow).AccountIntervals.Remove(this);
                  else
                     IntervalDestroyed = false;
               }
            }
         }

         return result;
      } /* Exclude() */

      /// <summary>
      /// Stores a copy tagged rakInterval, not the caller's object.
      /// </summary>
      public void AddRowAttribute(RowAttributeUnit.IRowAttribute aRowAttribute)
      {
         FRowAttributes.Add(RowAttributeUnit.Units.RowAttributeUnit.CreateAttrCopy(aRowAttribute, AccountRowManagerTypes.TRowAttributeKind.rakInterval));
      }

      public void DeleteRowAttribute(string aRowAttributeId)
      {
         FRowAttributes.Delete(aRowAttributeId);
      } /* DeleteRowAttribute() */

      /// <summary>
      /// Only the raoInterval bit of Options is used; it is passed on as a flag together with the
      /// rakInterval kind.
      /// </summary>
      public bool ValidateRowAttribute([System.Runtime.InteropServices.In()] RowAttributeUnit.IRowAttribute aRowAttribute, [System.Runtime.InteropServices.In()] RowAttributeUnit.TRowAttributeOptions Options)
      {
         return FRowAttributes.ValidateRowAttribute(aRowAttribute, (Options & RowAttributeUnit.TRowAttributeOptions.raoInterval) != 0, AccountRowManagerTypes.TRowAttributeKind.rakInterval);
      } /* ValidateRowAttribute() */

      public void NewFinancialYear()
      {
         FRowAttributes.NewFinancialYear();
      }

      /// <summary>
      /// Stops at the first interval containing the account; gives false for an empty list.
      /// </summary>
      public bool ContainsAccountId([System.Runtime.InteropServices.In()] string aAccountId)
      {
         bool result = default;
         int Index = 0;
         result = false;
         {
            int LoopStart = 0;
            int LoopEnd = FInterval.Count - 1;
            Index = LoopStart;
            if (LoopEnd >= Index)
            {
               LoopEnd++;
               do
               {
                  result = FInterval[Index].ContainsAccount(aAccountId);
                  if (result)
                     break;
                  Index = Index + 1;
               }
               while (Index != LoopEnd);
            }
         }
         return result;
      } /* ContainsAccountId() */

      /// <summary>
      /// Passes this object as the context for the iteration.
      /// </summary>
      public bool IterateAttributes([System.Runtime.InteropServices.In()] string aId, [System.Runtime.InteropServices.In()] RowAttributeUnit.TIterateAttributeCallback Proc, [System.Runtime.InteropServices.In()] object Data)
      {
         return FRowAttributes.IterateAttributes(this, aId, Proc, Data);
      } /* IterateAttributes() */
      /// <summary>
      /// Read-only here; SetOwner assigns it.
      /// </summary>
      [System.ComponentModel.Browsable(false)]
      public object Owner
      {
         get
         {
            return FOwner;
         }
      }
      /// <summary>
      /// The setter swaps the reference only; the OnNotify subscription made in the constructor
      /// stays on the list created there.
      /// </summary>
      [System.ComponentModel.Browsable(false)]
      public RowAttributeUnit.TRowAttributeList RowAttributes
      {
         get
         {
            return FRowAttributes;
         }
         set
         {
            FRowAttributes = value;
         }
      }
   }

} /* AccountRowIntervalUnit */
