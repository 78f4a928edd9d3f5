/*
 * Keeps running totals for one account: its ledger-entry sum, the sum from the last period and the
 * sum of removed unknown entries. Alongside these it keeps a list of TObjectSum items, each
 * holding the ledger sum for one accounting object. Items go in through Add and come out through
 * Count and Items, and Search hands the lookup to the sorted list. Dispose frees that list once.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Data.OleDb;
using Borland.Delphi;
using Borland.Vcl;
using AccountsManagerInterfaceUnit;
using AMConstantsUnit;
using AccountsDbUnit;
using SortedObjectListUnit;
using SortedInterfaceListUnit;
namespace AMPeriodUnit
{
	internal class TAccountSum
		:
			System.IDisposable
	{
		internal int FAccountUniqueId;
		internal Currency FSumOfLedgerEntries;
		internal Currency FSumOfLastPeriodLedgerEntries;
		internal Currency FSumRemovedUnknownLedgerEntries;
		/// <summary>
		/// Owns the TObjectSum items; Dispose frees it, and both Count and Items read straight from
		/// it.
		/// </summary>
		internal TSortedObjectList FItemList;
		protected internal bool Disposed_;
		
		internal int GetCount()
		{
			return FItemList.Count;
		}
		
		internal TObjectSum GetItem(int I)
		{
			// The 'as' cast gives null instead of throwing when the stored entry is not a
			// TObjectSum.
			return FItemList[I] as TObjectSum;
		}
		
		public virtual void Dispose()
		{
			// The Disposed_ flag makes a second Dispose call do nothing, so the list is freed only
			// once.
			if (false == Disposed_)
			{
				FItemList.Free();
				Disposed_ = true;
			}
		}
		
		public void Add(TObjectSum ObjectSum)
		{
			FItemList.Add(ObjectSum);
		}
		
		/// <summary>
		/// Returns whether SearchObject was found, with Index set by the list; the ordering used is
		/// whatever comparison the list carries.
		/// </summary>
		public bool Search(TObjectSum SearchObject, ref int Index)
		{
			return FItemList.Search(SearchObject, ref Index);
		}

		[Browsable(false)]
		public int AccountUniqueId
		{
			get
			{
				return FAccountUniqueId;
			}
			set
			{
				FAccountUniqueId = value;
			}
		}

		[Browsable(false)]
		public Currency SumOfLedgerEntries
		{
			get
			{
				Currency Result = (Currency) 0;
				Result = FSumOfLedgerEntries;
				return Result;
			}
			set
			{
				FSumOfLedgerEntries = value;
			}
		}

		[Browsable(false)]
		public Currency SumOfLastPeriodLedgerEntries
		{
			get
			{
				Currency Result = (Currency) 0;
				Result = FSumOfLastPeriodLedgerEntries;
				return Result;
			}
			set
			{
				FSumOfLastPeriodLedgerEntries = value;
			}
		}

		[Browsable(false)]
		public Currency SumRemovedUnknownLedgerEntries
		{
			get
			{
				Currency Result = (Currency) 0;
				Result = FSumRemovedUnknownLedgerEntries;
				return Result;
			}
			set
			{
				FSumRemovedUnknownLedgerEntries = value;
			}
		}
		
		[Browsable(false)]
		[IndexerName("Items")]
		public TObjectSum this[int I]
		{
			get
			{
				return GetItem(I);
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
	}
	
	internal class TObjectSum
	{
		internal int FAccountingObjectUniqueId;
		internal Currency FSumOfLedgerEntries;
		
		/// <summary>
		/// Every object sum starts at zero, so callers add to it rather than set it.
		/// </summary>
		public TObjectSum(int AccountingObjectUniqueId)
		{
			FAccountingObjectUniqueId = AccountingObjectUniqueId;
			FSumOfLedgerEntries = (Currency) 0;
		}

		[Browsable(false)]
		public int AccountingObjectUniqueId
		{
			get
			{
				return FAccountingObjectUniqueId;
			}
			set
			{
				FAccountingObjectUniqueId = value;
			}
		}

		[Browsable(false)]
		public Currency SumOfLedgerEntries
		{
			get
			{
				Currency Result = (Currency) 0;
				Result = FSumOfLedgerEntries;
				return Result;
			}
			set
			{
				FSumOfLedgerEntries = value;
			}
		}
	}
}
