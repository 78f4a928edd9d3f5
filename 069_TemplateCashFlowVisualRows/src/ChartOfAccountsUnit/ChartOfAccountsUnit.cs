/*
 * Maintains each template data row's list of chart-of-accounts entries and edits the account
 * intervals attached to rows and chart entries. TChartOfAccountList holds TChartOfAccount entries
 * matched by Id, stamps each added entry with the list's owning row, and forwards attribute,
 * interval and exclusion work to each entry. TTemplateDataRowManager seeds new rows with the used
 * chart ids and, as ids are added or removed, updates the lists of the template rows reached
 * through GetNextRow. TCOAIntervalInfoList groups interval infos per chart id.
 * TModifyAccountHelpClass edits interval lists on copies, moves account proxies onto the new
 * intervals, swaps the copy's storage into the live list and then notifies observers.
 */
using Borland.Delphi;
using Borland.Delphi.Units;
using Borland.Vcl;
using AccountIntervalUnit;
using AccountRows;
using AccountRowIntervalUnit;
using AccountRowManagerTypes;
using AccountRowManagerXml;
using ChartOfAccountsUnit;
using CustomDataRows;
using CustomTemplateRows;
using RowAccountUnit;
using RowAttributeUnit;
using RowUnit;
using StorageTypes;
using TemplateAccountRows;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace ChartOfAccountsUnit
{
	[TUnitName("ChartOfAccountsUnit")]
	public class TChartOfAccountList : TObjectList
	{
		/// <summary>
		/// Owning data row; Notify copies it into each entry as the entry is added.
		/// </summary>
		internal TCustomDataRow FOwner = null;

		internal TChartOfAccount GetChartOfAccounts(int Index)
		{
			return get_Items(Index) as TChartOfAccount;
		}

		/// <summary>
		/// Only additions are handled, so any entry added through Add, AddCOA, Read or Find has its
		/// owner set before the base notification runs.
		/// </summary>
		protected override void Notify(object Ptr, TListNotification Action)
		{
			if (Action == TListNotification.lnAdded)
				(Ptr as TChartOfAccount).FOwner = this.FOwner;
			base.Notify(Ptr, Action);
		}

		public TChartOfAccountList(TCustomDataRow aOwner) :
			base()
		{
			// The owner must be a TTemplateDataRow or null, because the cast throws for any other
			// row type.
			FOwner = (TTemplateDataRow)aOwner;
		}

		/// <summary>
		/// Appends one entry per string, in order, without checking for existing ids; Find returns
		/// only the first entry with a matching id.
		/// </summary>
		public void AddCOA(TStringList aChartOfAccountsId)
		{
			for (int i = 0; i <= aChartOfAccountsId.Count - 1; i++)
			{
				this.Add(new TChartOfAccount(aChartOfAccountsId.get_Strings(i)));
			}
		}

		public void DeleteCOA(string aCOAId)
		{
			// Walks backwards so that Delete does not shift indices not yet visited, which lets
			// every entry whose id matches ordinally be removed, duplicates included.
			for (int j = this.Count - 1; j >= 0; --j)
				if (System.String.CompareOrdinal(this[j].FId, aCOAId) == 0)
					this.Delete(j);
		}

		/// <summary>
		/// Clears the list first. Add comes before account.Read so the entry already carries its
		/// owner row, set by Notify, when it reads its XML node.
		/// </summary>
		public void Read(IXMLChartOfAccountsType XMLChartOfAccounts)
		{
			this.Clear();
			TChartOfAccount account = null;
			for (int i = 0; i <= XMLChartOfAccounts.GetCount() - 1; i++)
			{
				account = new TChartOfAccount(XMLChartOfAccounts[i].Name);
				this.Add(account);
				account.Read(XMLChartOfAccounts[i]);
			}
		}

		/// <summary>
		/// Appends one XML child per entry, in list order; existing children of XMLChartOfAccounts
		/// are left in place.
		/// </summary>
		public void Write(IXMLChartOfAccountsType XMLChartOfAccounts, [System.Runtime.InteropServices.In] TDataRowManagerStates State)
		{
			for (int i = 0; i <= this.Count - 1; i++)
			{
				(get_Items(i) as TChartOfAccount).Write(XMLChartOfAccounts.Add(), State);
			}
		}

		/// <summary>
		/// Searches by Id with an ordinal comparison. On a miss, the default aAutoCreate of true
		/// appends a new entry and returns it; false returns null. Example: Find("X", false) on a
		/// list without X gives null, while Find("X") adds an entry X.
		/// </summary>
		public TChartOfAccount Find([System.Runtime.InteropServices.In] string aId, [Optional, DefaultParameterValue(true)] bool aAutoCreate)
		{
			TChartOfAccount findAccount;
			int i, tmp1;
			tmp1 = this.Count - 1;
			for (i = 0; i <= tmp1; i++)
			{
				findAccount = get_Items(i) as TChartOfAccount;
				if (String.Equals(findAccount.Id, aId, StringComparison.Ordinal))
				{
					return findAccount;
				}
			}
			if (aAutoCreate)
			{
				findAccount = new TChartOfAccount(aId);
				Add(findAccount);
			}
			else
			{
				findAccount = null;
			}
			return findAccount;
		}

		/// <summary>
		/// True as soon as one entry has a non-empty interval list; an empty list gives false.
		/// </summary>
		public bool HasInterval()
		{
			bool Result = false;
			for (int i = 0; i <= this.Count - 1; i++)
			{
				if (this[i].AccountIntervals.Count != 0)
				{
					Result = true;
					break;
				}
			}
			return Result;
		}

		public void ClearIntervals()
		{
			for (int i = 0; i <= this.Count - 1; i++)
			{
				this[i].AccountIntervals.Clear();
			}
		}

		public void AddRowAttribute(IRowAttribute aRowAttribute)
		{
			for (int i = 0; i <= this.Count - 1; i++)
			{
				this[i].AddRowAttribute(aRowAttribute);
			}
		}

		public void DeleteRowAttribute(string aRowAttributeId)
		{
			for (int i = 0; i <= this.Count - 1; i++)
			{
				this[i].DeleteRowAttribute(aRowAttributeId);
			}
		}

		public bool ValidateRowAttribute([System.Runtime.InteropServices.In] IRowAttribute aRowAttribute, [System.Runtime.InteropServices.In] TRowAttributeOptions Options)
		{
			bool Result = false;
			for (int i = 0; i <= this.Count - 1; i++)
			{
				// The call comes before the || so that every entry is validated even after one has
				// returned true; the result is true if any entry returned true.
				Result = this[i].ValidateRowAttribute(aRowAttribute, Options) || Result;
			}
			return Result;
		}

		public bool IterateAttributes([System.Runtime.InteropServices.In] string aId, [System.Runtime.InteropServices.In] TIterateAttributeCallback Proc, [System.Runtime.InteropServices.In] object Data)
		{
			bool Result = true;
			// The condition checks Result before each step, so iteration stops after the first
			// entry that returns false; an empty list returns true.
			for (int i = 0; Result && i < Count; Result = this[i].IterateAttributes(aId, Proc, Data), (i)++)
			{
			}
			return Result;
		}

		public void HandleExclusion(TExclusionCommand Command, [System.Runtime.InteropServices.In] TExclusionData Data)
		{
			for (int i = 0; i <= this.Count - 1; i++)
			{
				this[i].AccountIntervals.HandleExclusion(Command, Data);
			}
		}

		[Browsable(false)]
		public TCustomDataRow Owner
		{
			get
			{
				return FOwner;
			}
		}

		[IndexerName("ChartOfAccounts")]
		[Browsable(false)]
		public TChartOfAccount this[int Index]
		{
			get
			{
				return GetChartOfAccounts(Index);
			}
		}
	}
}

namespace TemplateAccountRows
{
	[TUnitName("TemplateAccountRows")]
	public partial class TTemplateDataRowManager : TCustomTemplateDataRowManager
	{
		/// <summary>
		/// Interval infos grouped per chart id; created in the constructor.
		/// </summary>
		internal TCOAIntervalInfoList FCOAIntervalInfoList = null;

		protected internal override TRow CreateRoot()
		{
			return new TTemplateDataRow(this);
		}

		protected internal override TCustomDataRow CreateRow()
		{
			TCustomDataRow Result = null;
			Result = new TTemplateDataRow(this);
			(Result as TTemplateDataRow).ChartOfAccounts.AddCOA(UsedChartOfAccountsId);
			return Result;
		}

		protected internal override void DoRead(IXMLDataRowManagerType XMLDataRowManager)
		{
			base.DoRead(XMLDataRowManager);
			// After the base read, child rows are read beneath the root as TTemplateDataRow
			// instances.
			TCustomDataRow.ReadChildren(TCustomDataRow.MetaClass.Instance, this, (TTemplateDataRow)this.Root, TTemplateDataRow.MetaClass.Instance, XMLDataRowManager.DataRows);
		}

		protected internal override void DoWrite(IXMLDataRowManagerType XMLDataRowManager)
		{
			base.DoWrite(XMLDataRowManager);
			// The Template flag is written as the inverse of FSavePreCompiled.
			XMLDataRowManager.Template = !FSavePreCompiled;
		}

		protected internal override void DoAddChartOfAccountsId([System.Runtime.InteropServices.In] string aCoaId)
		{
			base.DoAddChartOfAccountsId(aCoaId);
			TRow Row;
			// A one-element string list lets AddCOA be reused for a single id; the finally block
			// frees it even if an add throws.
			TStringList StringList = new TStringList();
			try
			{
				StringList.Add(aCoaId);
				// Walks every row from GetNextRow(null) until null and changes only the rows that
				// are TTemplateDataRow.
				Row = GetNextRow(null);
				if (Row != null)
				{
					do
					{
						if (Row is TTemplateDataRow)
							(Row as TTemplateDataRow).ChartOfAccounts.AddCOA(StringList);
						Row = GetNextRow(Row);
					}
					while (!(Row == null));
				}
			}
			finally
			{
				StringList.Free();
			}
		}

		protected internal override void DoRemoveChartOfAccountsId([System.Runtime.InteropServices.In] string aCoaId)
		{
			base.DoRemoveChartOfAccountsId(aCoaId);
			TRow Row;
			// Same walk as for adding an id; DeleteCOA removes every entry with that id from each
			// template row.
			Row = GetNextRow(null);
			if (Row != null)
			{
				do
				{
					if (Row is TTemplateDataRow)
						(Row as TTemplateDataRow).ChartOfAccounts.DeleteCOA(aCoaId);
					Row = GetNextRow(Row);
				}
				while (!(Row == null));
			}
		}

		public TTemplateDataRowManager() :
			base()
		{
			FCOAIntervalInfoList = new TCOAIntervalInfoList();
		}

		public void AddInterval([System.Runtime.InteropServices.In] string aCOAId, [System.Runtime.InteropServices.In] TCustomIntervalInfo aInterval)
		{
			FCOAIntervalInfoList.Add(aCOAId, aInterval);
		}

		public void RemoveInterval([System.Runtime.InteropServices.In] string aCOAId, [System.Runtime.InteropServices.In] TCustomIntervalInfo aInterval)
		{
			FCOAIntervalInfoList.Remove(aCOAId, aInterval);
		}
	}
}

namespace TemplateAccountRows
{
	[TUnitName("TemplateAccountRows")]
	public class TCOAIntervalInfoList : IDisposable
	{
		/// <summary>
		/// Strings are chart ids and objects are TAllIntervals groups, which this list owns and
		/// frees in Dispose.
		/// </summary>
		internal TStringList FList = null;
		protected internal bool Disposed_;

		/// <summary>
		/// Linear ordinal search by chart id; returns null when no group exists.
		/// </summary>
		internal TAllIntervals FindCOAList([System.Runtime.InteropServices.In] string aCOA)
		{
			TAllIntervals Result = null;
			int i;
			for (i = 0; i <= FList.Count - 1; i++)
			{
				if (String.Equals(FList.get_Strings(i), aCOA, StringComparison.Ordinal))
				{
					Result = FList.get_Objects(i) as TAllIntervals;
					break;
				}
			}
			return Result;
		}

		internal void Add([System.Runtime.InteropServices.In] string aCOA, [System.Runtime.InteropServices.In] TCustomIntervalInfo aInterval)
		{
			// The group for a chart id is created on first use.
			TAllIntervals COAList = FindCOAList(aCOA);
			if (COAList == null)
			{
				COAList = new TAllIntervals();
				FList.AddObject(aCOA, COAList);
			}
			COAList.Add(aInterval);
		}

		internal void Remove([System.Runtime.InteropServices.In] string aCOA, [System.Runtime.InteropServices.In] TCustomIntervalInfo aInterval)
		{
			// Nothing happens when no group exists for the chart id; a group that becomes empty is
			// kept.
			TAllIntervals COAList = FindCOAList(aCOA);
			if (COAList != null)
				COAList.Remove(aInterval);
		}

		public TCOAIntervalInfoList() :
			base()
		{
			FList = new TStringList();
		}

		#region IDisposable Members

		public virtual void Dispose()
		{
			// Disposed_ makes repeated calls harmless; the groups are freed before the list that
			// holds them.
			if (!(Disposed_))
			{
				int i;
				for (i = 0; i <= FList.Count - 1; i++)
				{
					TObjectHelper.Free(FList.get_Objects(i));
				}
				FList.Free();
				Disposed_ = true;
			}
		}

		#endregion IDisposable Members

		public void Free()
		{
			TObjectHelper.Free(this);
		}
	}
}

namespace AccountRowIntervalUnit
{
	internal partial class TModifyAccountHelpClass
	{
		[TMethod(4)]
		internal static TRowAccountIntervalList GetRowAccountIntervalList(TModifyAccountHelpClass Self, TRowAccountList RowAccountList)
		{
			// Climbs from the row-account list to its interval info, then to that info's
			// TRowIntervalInfoList, then to its owning TRowAccountInterval. That interval's owner
			// must be a TDataRow or a TChartOfAccount, whose interval list is returned; any other
			// owner type makes the cast throw.
			TRowAccountInterval Interval = ((TRowIntervalInfoList)RowAccountList.Owner.Owner).Owner;
			if (Interval.Owner is TDataRow)
				return ((TDataRow)Interval.Owner).AccountIntervals;
			else
				return ((TChartOfAccount)Interval.Owner).AccountIntervals;
		}

		[TMethod(4)]
		internal static TObjectList GetAccountProxies(TModifyAccountHelpClass Self, TRowAccountIntervalList Intervals)
		{
			TObjectList Result = null;
			int i;
			// Collects the proxies of every interval into one new list, which the caller must
			// free.
			Result = new TObjectList();
			for (i = 0; i <= Intervals.Count - 1; i++)
			{
				Intervals[i].GetAccounts(Result);
			}
			return Result;
		}

		[TMethod(4)]
		internal static void SetAccountProxies(TModifyAccountHelpClass Self, TRowAccountIntervalList Intervals, TObjectList Accounts, TObjectList DestAccounts, string AccountId)
		{
			int i;
			TRowAccountList RowAccountList;
			TAccountProxy AccountProxy;
			// Runs backwards because Extract removes items from Accounts. Each proxy's row account
			// moves into the first interval that has a list for its account id. If no interval has
			// one, the account named by AccountId is handed to DestAccounts when that list is
			// given; otherwise the row account is deleted. In MoveAccount, the moved account's
			// proxy travels this way into DestProxies, and the second call places it in the
			// destination copy.
			for (int j = Accounts.Count - 1; j >= 0; --j)
			{
				AccountProxy = (TAccountProxy)(Accounts.get_Items(j));
				i = 0;
				RowAccountList = null;
				while (RowAccountList == null && i < Intervals.Count)
				{
					RowAccountList = Intervals[i].FindRowAccountList(AccountProxy.RowAccount.AccountId);
					i = i + 1;
				}
				if (RowAccountList != null)
					AccountProxy.RowAccount.ChangeOwner(AccountProxy.RowAccountList, RowAccountList);
				else
				{
					if (String.Equals(AccountProxy.RowAccount.AccountId, AccountId) && DestAccounts != null)
						DestAccounts.Add(Accounts.Extract(AccountProxy));
					else
						AccountProxy.RowAccountList.Delete(AccountProxy.RowAccount);
				}
			}
		}

		[TMethod(4)]
		internal static TRowAccountInterval ExtractInterval(TModifyAccountHelpClass Self, TRowAccountIntervalList Intervals, string AccountId, TCustomIntervalInfo IntervalInfo)
		{
			TRowAccountInterval Result = null;
			TCustomIntervalInfo Interval;
			int i, j;
			for (i = 0; i <= Intervals.Count - 1; i++)
			{
				for (j = 0; j <= Intervals[i].FInterval.Count - 1; j++)
				{
					Interval = Intervals[i].FInterval[j];
					// Takes the first interval info that contains the account and equals
					// IntervalInfo. It extracts that account's part as a new interval, drops the
					// containing interval once it has no infos left, and returns null when nothing
					// matches.
					if (Interval.ContainsAccount(AccountId) && Interval.Equal(IntervalInfo))
					{
						Result = Intervals[i].ExtractInterval(AccountId, Interval);
						if (Intervals[i].FInterval.Count == 0)
							Intervals.Delete(i);
						return Result;
					}
				}
			}
			return Result;
		}

		[TMethod(4)]
		internal static void UpdateOriginal(TModifyAccountHelpClass Self, TRowAccountIntervalList Original, TRowAccountIntervalList Copy)
		{
			int i;
			for (i = 0; i <= Original.Count - 1; i++)
			{
				// Infos of the outgoing intervals are signalled as removed before their list is
				// freed.
				Original[i].FInterval.IntervalsRemoved();
			}

			object kan = Original.FOwner;
			Original.FOwner = null;
			Original.FList.Free();
			Original.FList = Copy.FList;
			// Copy gets a fresh empty list, so freeing Copy later does not free the intervals that
			// Original now holds.
			Copy.FList = new TObjectList();
			// FOwner is cleared during the swap and restored here; the loop below then points each
			// interval at it and signals its infos as added.
			Original.FOwner = kan;

			for (i = 0; i <= Original.Count - 1; i++)
			{
				Original[i].FOwner = Original.FOwner;
				Original[i].FInterval.IntervalsAdded();
			}
		}

		[TMethod(4)]
		internal static void RebuildVisual(TModifyAccountHelpClass Self, TRowAccountIntervalList Intervals)
		{
			// Observers learn of the change through the row itself or through the chart entry's
			// owning row; other owner types send no notification.
			if (Intervals.FOwner is TDataRow)
				((TDataRow)Intervals.FOwner).NotifyObservers(TChangedCommand.ccChildAdded, Intervals.FOwner);
			else
				if (Intervals.FOwner is TChartOfAccount)
					((TChartOfAccount)Intervals.FOwner).Owner.NotifyObservers(TChangedCommand.ccChildAdded, Intervals.FOwner);
		}

		[TMethod(4)]
		public static void Assign(TModifyAccountHelpClass Self, TRowAccountIntervalList Source, TRowAccountIntervalList Dest)
		{
			int i;
			TObjectList ProxyList;
			TObjectList IntervalList;
			object Owner;

			// The old proxies and old storage are kept aside so their row accounts can be moved
			// into the new copies before the old list is freed.
			ProxyList = GetAccountProxies(Self, Dest);
			IntervalList = Dest.FList;
			Owner = Dest.FOwner;
			Dest.FOwner = null;
			Dest.FList = new TObjectList();
			for (i = 0; i <= Source.Count - 1; i++)
			{
				// Copies are added while Dest.FOwner is null and are given the owner only after
				// the proxies have been moved.
				Dest.Add(Source[i].CreateCopy(Dest.FRedirectAttributeNotify), false);
			}
			Dest.FDefaultRowAttributes.Assign(
				Source.DefaultRowAttributes,
				(TRowAttributeKinds.rakRow | TRowAttributeKinds.rakInterval) | TRowAttributeKinds.rakAccount |
				TRowAttributeKinds.rakSum);
			// With no DestAccounts, any row account left without a matching interval is deleted.
			SetAccountProxies(Self, Dest, ProxyList, null, "");
			Dest.FOwner = Owner;

			for (i = 0; i <= IntervalList.Count - 1; i++)
			{
				((TRowAccountInterval)(IntervalList.get_Items(i))).FInterval.IntervalsRemoved();
			}
			for (i = 0; i <= Dest.Count - 1; i++)
			{
				Dest[i].FOwner = Dest.FOwner;
				Dest[i].FInterval.IntervalsAdded();
			}
			RebuildVisual(Self, Dest);
			IntervalList.Free();
			ProxyList.Free();
		}

		[TMethod(4)]
		public static void MoveAccount(TModifyAccountHelpClass Self, string AccountId, TRowAccountList RowAccountList, TRowAccountIntervalList Dest)
		{
			// Requires that the source holds an interval matching RowAccountList.Owner for
			// AccountId, because DropInterval is used without a null check. All edits happen on
			// copies of both lists.
			TRowAccountIntervalList OriginalIntervals = GetRowAccountIntervalList(Self, RowAccountList);
			TRowAccountIntervalList IntervalsCopy;
			TRowAccountIntervalList DestCopy;
			TRowAccountInterval MatchingInterval;
			TRowAccountInterval DropInterval;
			TObjectList OriginalProxies = GetAccountProxies(Self, OriginalIntervals);
			TObjectList DestProxies = GetAccountProxies(Self, Dest);
			IntervalsCopy = OriginalIntervals.CreateCopy(OriginalIntervals.DefaultRowAttributeNotify);
			DestCopy = Dest.CreateCopy(Dest.DefaultRowAttributeNotify);
			DropInterval = ExtractInterval(Self, IntervalsCopy, AccountId, RowAccountList.Owner);

			// The new destination interval starts from the destination's default attributes; the
			// account's own attributes, taken from the dropped interval, are then laid over them.
			MatchingInterval = new TRowAccountInterval(null);
			MatchingInterval.RowAttributes.Assign(Dest.DefaultRowAttributes, (TRowAttributeKinds.rakRow | TRowAttributeKinds.rakInterval) | TRowAttributeKinds.rakAccount | TRowAttributeKinds.rakSum);
			DropInterval.RowAttributes.ExtractAccounts(AccountId, MatchingInterval.RowAttributes);
			DropInterval.Free();

			MatchingInterval.SetInterval(AccountId);
			DestCopy.Add(MatchingInterval, true);

			SetAccountProxies(Self, IntervalsCopy, OriginalProxies, DestProxies, AccountId);
			SetAccountProxies(Self, DestCopy, DestProxies, null, "");
			// The copies replace the storage of both live lists only after every proxy has found
			// its new owner.
			UpdateOriginal(Self, OriginalIntervals, IntervalsCopy);
			UpdateOriginal(Self, Dest, DestCopy);
			RebuildVisual(Self, OriginalIntervals);
			RebuildVisual(Self, Dest);
			IntervalsCopy.Free();
			DestCopy.Free();
			OriginalProxies.Free();
			DestProxies.Free();
		}

		[TMethod(4)]
		public static void RemoveAccount(TModifyAccountHelpClass Self, string AccountId, TRowAccountList RowAccountList, TRowAccountIntervalList Intervals)
		{
			// Works on Intervals directly rather than on a copy; the containing interval is
			// dropped once it is empty.
			ExtractInterval(Self, Intervals, AccountId, RowAccountList.Owner);
		}

		[TMethod(4)]
		public static void ModifyAccountAttributes(TModifyAccountHelpClass Self, string AccountId, TRowAccountList RowAccountList, TRowAttributeList ModifiedAttributes)
		{
			TRowAccountIntervalList IntervalsCopy;
			// Requires that a matching interval exists, since Interval is used without a null
			// check. The modified attributes are applied on a copy, and Assign then rebuilds the
			// live list from that copy.
			TRowAccountIntervalList Intervals = GetRowAccountIntervalList(Self, RowAccountList);
			IntervalsCopy = Intervals.CreateCopy(Intervals.DefaultRowAttributeNotify);
			TRowAccountInterval Interval = ExtractInterval(Self, IntervalsCopy, AccountId, RowAccountList.Owner);
			Interval.RowAttributes.Assign(ModifiedAttributes, (TRowAttributeKinds.rakRow | TRowAttributeKinds.rakInterval) | TRowAttributeKinds.rakAccount | TRowAttributeKinds.rakSum);
			IntervalsCopy.Add(Interval, true);
			Intervals.Assign(IntervalsCopy);
			IntervalsCopy.Free();
		}

		public void Free()
		{
			TObjectHelper.Free((this));
		}
	}
}
