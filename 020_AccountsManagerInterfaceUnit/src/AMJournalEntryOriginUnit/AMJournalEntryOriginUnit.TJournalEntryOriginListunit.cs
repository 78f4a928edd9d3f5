/*
 * Loads journal entry origin records from the accounts database and exposes them through the
 * IJournalEntryOriginList interface. The query constructor runs the query's command text and turns
 * each row into a TJournalEntryOrigin. Each explicit interface method delegates to an internal
 * method that reads FList. The static GetInstance turns an interface reference back into the
 * concrete list.
 */
using System;
using System.Runtime.CompilerServices;

using Borland.Vcl;
using Borland.Delphi;

using AccountsDbUnit;

using AccountsManagerInterfaceUnit;

using AMConstantsUnit;

using AMJournalEntryOriginUnit;

using SortedInterfaceListUnit;

namespace AMJournalEntryOriginUnit
{
		[Borland.Delphi.TUnitName("AMJournalEntryOriginUnit")]
		public partial class TJournalEntryOriginList : IJournalEntryOriginList, IGetInstance, IDisposable
		{
			// ********************************************** JournalEntryOriginList
			//
			internal object FAccountsManager; // IAccountsManager

			internal TSortedInterfaceList FList;

			protected internal bool Disposed_ = false;

			internal IJournalEntryOrigin GetJournalEntryOrigin(int AIndex)
			{
				return (IJournalEntryOrigin)FList.get_Items(AIndex);
			}



			IJournalEntryOrigin IJournalEntryOriginList.GetJournalEntryOrigin(int AIndex)
			{
				return GetJournalEntryOrigin(AIndex);
			}

			internal int GetCount()
			{
				return FList.Count;
			}

			int IJournalEntryOriginList.GetCount()
			{
				return GetCount();
			}

			internal object GetInstance()
			{
				return this;
			}

			object IGetInstance.GetInstance()
			{
				return GetInstance();
			}

			internal IJournalEntryOrigin GetJournalEntryOriginByUniqueId(int UniqueId)
			{
				IJournalEntryOrigin Result;
				// Linear scan that returns the first origin whose UniqueId matches; if no item
				// matches, the result is null.
				for (int I = 0; I <= FList.Count - 1; I ++)
					if (((IJournalEntryOrigin)FList.get_Items(I)).UniqueId == UniqueId) {Result = (IJournalEntryOrigin)FList.get_Items(I);return Result;}
				Result = null;
				return Result;
			}

			IJournalEntryOrigin IJournalEntryOriginList.GetJournalEntryOriginByUniqueId(int UniqueId)
			{
				return GetJournalEntryOriginByUniqueId(UniqueId);
			}

			public TJournalEntryOriginList([Borland.Delphi.IInterface] object AAccountsManager) : base()
			{
				FAccountsManager = AAccountsManager;
				FList = new TSortedInterfaceList();
				FList.Sorted = false;
			}

			/// <summary>
			/// Chains to the first constructor to create the empty unsorted list, then adds one
			/// TJournalEntryOrigin for each row of the query's result.
			/// </summary>
			public TJournalEntryOriginList(IAccountsManager AAccountsManager, IJournalEntryOriginQuery Query, TAccountsDatabase DB) : this(AAccountsManager)
			{
				System.Data.OleDb.OleDbDataReader Reader = null;
				String SQLCommandText = TJournalEntryOriginQuery.GetInstance(Query).GetCommandText();
				Reader = DB.InitDataReader(SQLCommandText);
				try
				{
					while (Reader.Read())
					{
						FList.Add(new TJournalEntryOrigin(DB, Reader));
					}

				}
				finally
				{
					// In the finally block, so the reader is closed even if building an origin
					// from a row throws.
					Reader.Close();
					Reader.Dispose();
					Reader = null;
				}

			}

			public virtual void Dispose()
			{
				if (!Disposed_)
				{
					// Disposed_ makes a second Dispose call do nothing, so FList is freed only
					// once.
					FList.Free();
					Disposed_ = true;
				}
			}

			public static TJournalEntryOriginList GetInstance(IJournalEntryOriginList JournalEntryOriginList)
			{
				TJournalEntryOriginList Result;
				// The cast throws InvalidCastException if the object behind the interface is not a
				// TJournalEntryOriginList.
				Result = (TJournalEntryOriginList)(((IGetInstance)JournalEntryOriginList).GetInstance());
				return Result;
			}
		}
}
