/*
 * Builds and searches lists of financial years. The query constructor fills the list in one of two
 * ways: from the database cache, by filtering copies, sorting them and trimming them to a count,
 * or by reading rows from an OleDb reader built from the query's command text. Lookups scan the
 * list linearly, by unique id or by adjacent dates. The list can be rendered as an SQL IN clause,
 * and the static GetSqlSelection derives a range clause from two unique ids by running three
 * queries.
 */
using System;
using Borland.Delphi;
using Borland.Vcl;
using AccountsManagerInterfaceUnit;
using AccountsDbUnit;
using AMBaseClassUnit;
using AMConstantsUnit;
using Borland.Vcl.Units;
using System.Data.OleDb;

namespace AMFinancialYearUnit
{
	[TUnitName("AMFinancialYearUnit")]
	public partial class TFinancialYearList : TBaseListClass, IFinancialYearList
	{
		internal IFinancialYear GetFinancialYear(int AIndex)
		{
			return (IFinancialYear)FList.Get(AIndex);
		}
		
		IFinancialYear IFinancialYearList.GetFinancialYear(int AIndex)
		{
			return this.GetFinancialYear(AIndex);
		}
		/// <summary>
		/// Linear scan that returns the first year with the matching id, or null if none matches.
		/// </summary>
		internal IFinancialYear GetFinancialYearByUniqueId(int AUniqueId)
		{
			IFinancialYear tempGetFinancialYearByUniqueId = null;
			int i = 0;
			for (int stop__100 = FList.GetCount() - 1; i <= stop__100; i++)
			{
				if (GetFinancialYear(i).UniqueId == AUniqueId)
				{
					tempGetFinancialYearByUniqueId = GetFinancialYear(i);
					break;
				}
			}
			return tempGetFinancialYearByUniqueId;
		}
		
		IFinancialYear IFinancialYearList.GetFinancialYearByUniqueId(int AUniqueId)
		{
			return this.GetFinancialYearByUniqueId(AUniqueId);
		}
		
		public TFinancialYearList(object AAccountsManager)
			: base(AAccountsManager)
		{
		}
		
		public TFinancialYearList(IFinancialYearQuery Query, TAccountsDatabase DB)
			: base(DB.AccountsManager)
		{
			TFinancialYearQuery LocQuery = TFinancialYearQuery.GetInstance(Query);
			LocQuery.Validate();
			if (DB.Cache.Active)
			{
				{
					int i = 0;
					for (int stop__101 = DB.Cache.FinancialYears.Count - 1; i <= stop__101; i++)
					{
						if (LocQuery.Filter(DB.Cache.FinancialYears[i]))
						{
							// Cached entries are copied, so changes made to list items do not
							// reach the cache.
							FList.Add(TFinancialYear.GetInstance(DB.Cache.FinancialYears[i]).CreateCopy());
						}
					}
				}
				// Asking for the last X years forces newest-first order by end date, so trimming
				// from the tail keeps the most recent ones; with X = 2 and three consecutive
				// years, the two latest remain.
				if (Query.XFinancialYears != 0)
				{
					Query.SortOrder = TFinancialYearSortOrder.fysoEndDate;
					Query.SortDirection = TSortDirection.sdDescending;
				}
				if (Query.SortOrder != 0)
				{
					// The comparer is set only for this sort and cleared straight afterwards.
					FList.Compare = new SortedInterfaceListUnit.TInterfaceListSortCompare(LocQuery.SortCompare);
					FList.Sort();
					FList.Compare = null;
				}
				if (Query.XFinancialYears != 0)
				{
					while (FList.GetCount() > Query.XFinancialYears)
					{
						FList.Delete(FList.GetCount() - 1);
					}
				}
			}
			else
			{
				OleDbDataReader Data = DB.InitDataReader(LocQuery.GetCommandText());
				try
				{
					while (Data.Read())
					{
						FList.Add(new TFinancialYear(DB, Data));
					}
				}
				finally
				{
					// The reader is closed and disposed even if building a year from a row throws.
					Data.Close();
					Data.Dispose();
					Data = null;
				}
			}
		}
		
		public IFinancialYear GetPreviousYear(int UniqueId)
		{
			IFinancialYear tempGetPreviousYear = null;
			IFinancialYear FinancialYear = GetFinancialYearByUniqueId(UniqueId);
			if (FinancialYear != null)
			{
				// The previous year is the one whose end date equals the day before this year's
				// begin date, with the time part removed; a year beginning 1 April matches one
				// ending 31 March, but only if that end date carries no time part.
				TDateTime PreviousDay = DateUtils.IncDay(DateUtils.DateOf(FinancialYear.BeginDate), -1);
				{
					int i = 0;
					for (int stop__102 = GetCount() - 1; i <= stop__102; i++)
					{
						if (GetFinancialYear(i).EndDate == PreviousDay)
						{
							tempGetPreviousYear = GetFinancialYear(i);
							break;
						}
					}
				}
			}
			return tempGetPreviousYear;
		}
		
		public IFinancialYear GetNextYear(int UniqueId)
		{
			IFinancialYear tempGetNextYear = null;
			IFinancialYear FinancialYear = GetFinancialYearByUniqueId(UniqueId);
			if (FinancialYear != null)
			{
				// Mirrors GetPreviousYear: the next year is the one that begins the day after this
				// year's end date.
				TDateTime NextDay = DateUtils.IncDay(DateUtils.DateOf(FinancialYear.EndDate), 1);
				{
					int i = 0;
					for (int stop__103 = GetCount() - 1; i <= stop__103; i++)
					{
						if (GetFinancialYear(i).BeginDate == NextDay)
						{
							tempGetNextYear = GetFinancialYear(i);
							break;
						}
					}
				}
			}
			return tempGetNextYear;
		}
		
		/// <summary>
		/// For ids 3, 5 and 7 this yields "FinancialYearUniqueId IN (3, 5, 7)"; an empty list gives
		/// an empty string rather than a clause.
		/// </summary>
		public string GetSqlSelection()
		{
			string tempGetSqlSelection = null;
			if (FList.GetCount() != 0)
			{
				tempGetSqlSelection = "FinancialYearUniqueId IN (";
				{
					int i = 0;
					for (int stop__104 = FList.GetCount() - 1; i <= stop__104; i++)
					{
						if (i != 0)
						{
							tempGetSqlSelection += ", ";
						}
						tempGetSqlSelection += SysUtils.IntToStr(GetFinancialYear(i).UniqueId);
					}
				}
				tempGetSqlSelection += ")";
			}
			else
			{
				tempGetSqlSelection = "";
			}
			return tempGetSqlSelection;
		}
		
		public bool ContainsUniqueId(int AUniqueId)
		{
			bool tempContainsUniqueId = false;
			{
				int i = 0;
				for (int stop__105 = GetCount() - 1; i <= stop__105; i++)
				{
					if (GetFinancialYear(i).UniqueId == AUniqueId)
					{
						tempContainsUniqueId = true;
						break;
					}
				}
			}
			return tempContainsUniqueId;
		}
		
		public void Add(IFinancialYear FinancialYear)
		{
			FList.Add(FinancialYear);
		}
		
		public static TFinancialYearList GetInstance(IFinancialYearList FinancialYearList)
		{
			// Works only for lists whose GetInstance returns a TFinancialYearList; for any other
			// object the cast throws.
			return (TFinancialYearList) ((IGetInstance) FinancialYearList).GetInstance();
		}
		
		public static string GetSqlSelection(TAccountsDatabase DB, int StartUniqueId, int StopUniqueId)
		{
			string tempGetSqlSelection = null;
			// Equal ids need no lookup and produce a single equality test.
			if (StartUniqueId == StopUniqueId)
			{
				tempGetSqlSelection = "FinancialYearUniqueId = " + SysUtils.IntToStr(StartUniqueId);
			}
			else
			{
				IFinancialYearQuery Query = DB.AccountsManager.NewFinancialYearQuery();
				IFinancialYearQuery Query2 = DB.AccountsManager.NewFinancialYearQuery();
				// Query2 is reused, first to fetch the start year and then the stop year; each
				// lookup must match exactly one year or an exception is thrown.
				Query2.FinancialYearUniqueId = StartUniqueId;
				IFinancialYearList FinancialYearList = new TFinancialYearList(Query2, DB);
				if (FinancialYearList.Count != 1)
				{
					throw new Exception("TFinancialYearList.GetSqlSelection: Invalid StartUniqueId.");
				}
				Query.BeginDateAsFrom = FinancialYearList[0].BeginDate;
				Query2.FinancialYearUniqueId = StopUniqueId;
				FinancialYearList = new TFinancialYearList(Query2, DB);
				if (FinancialYearList.Count != 1)
				{
					throw new Exception("TFinancialYearList.GetSqlSelection: Invalid StopUniqueId.");
				}
				Query.EndDateUpTo = FinancialYearList[0].EndDate;
				// Selects the years bounded by the start year's begin date and the stop year's end
				// date, then renders them as an IN clause.
				FinancialYearList = new TFinancialYearList(Query, DB);
				tempGetSqlSelection = GetInstance(FinancialYearList).GetSqlSelection();
			}
			return tempGetSqlSelection;
		}
		
		protected internal new int GetCount()
		{
			return base.GetCount();
		}
		
		int IFinancialYearList.GetCount()
		{
			return this.GetCount();
		}
	}
}
