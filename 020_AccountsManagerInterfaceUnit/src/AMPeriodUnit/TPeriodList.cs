/*
 * Holds a list of periods, filled either from the database cache or from a query result, and
 * answers lookups over it. The lookups are by date, by unique id, by number within a financial
 * year, and first or last period of a year. Most lookups scan the list in order and return the
 * first match or null. A lookup by id uses a binary search, but only after SetSortedByUniqueId has
 * switched the list to stay sorted. GetSqlSelection turns the list into an SQL IN clause. Its
 * static form first resolves a begin and end period into a date span, then builds the clause from
 * every period inside that span.
 */
using Borland.Delphi;
using Borland.Vcl;
using System;
using System.Data.OleDb;
using System.Runtime.InteropServices;
using AccountsManagerInterfaceUnit;
using AMConstantsUnit;
using AccountsDbUnit;
using SortedInterfaceListUnit;
namespace AMPeriodUnit
{
	[TUnitName("AMPeriodUnit")]
	public partial class TPeriodList
		:
			IPeriodList,
			IGetInstance,
			System.IDisposable
	{
		internal IAccountsManager FAccountsManager;
		/// <summary>
		/// Starts unsorted (see the first constructor); it keeps itself ordered by id only after
		/// SetSortedByUniqueId.
		/// </summary>
		internal TSortedInterfaceList FList;
		/// <summary>
		/// Set only by SetSortedByUniqueId; GetPeriodByUniqueId reads it to choose between binary
		/// search and a scan.
		/// </summary>
		internal bool FSortedByUniqueId;
		protected internal bool Disposed_;
		
		internal IPeriod GetPeriod(int AIndex)
		{
			return (IPeriod) FList[AIndex];
		}
		
		IPeriod AccountsManagerInterfaceUnit.IPeriodList.GetPeriod(int AIndex)
		{
			return this.GetPeriod(AIndex);
		}
		
		internal int GetCount()
		{
			return FList.Count;
		}
		
		int AccountsManagerInterfaceUnit.IPeriodList.GetCount()
		{
			return this.GetCount();
		}
		
		/// <summary>
		/// Returns the first period in list order whose begin and end dates enclose ADate, both
		/// ends included; on an empty list the loop is skipped and null is returned.
		/// </summary>
		internal IPeriod GetPeriodByDate([TDate] TDateTime ADate)
		{
			IPeriod Result = default(IPeriod);
			int I = 0;
			int Stop = 0;
			Result = null;
			{
				Stop = FList.Count - 1;
				I = 0;
				if (Stop >= I)
				{
					do
					{
						IPeriod Period = default(IPeriod);
						Period = GetPeriod(I);
						if (Period.BeginDate <= ADate && Period.EndDate >= ADate)
						{
							Result = Period;
							break;
						}
						I++;
					}
					while (I != Stop + 1); 
				}
			}
			return Result;
		}
		
		IPeriod AccountsManagerInterfaceUnit.IPeriodList.GetPeriodByDate(Borland.Delphi.TDateTime ADate)
		{
			return this.GetPeriodByDate(ADate);
		}
		
		/// <summary>
		/// When the list is sorted by id, a dummy TPeriod carrying only the id is the search key
		/// for the list's binary search. Otherwise every entry is scanned. Both paths give null
		/// when nothing matches.
		/// </summary>
		internal IPeriod GetPeriodByUniqueId(int AUniqueId)
		{
			IPeriod Result = default(IPeriod);
			int I = 0;
			int Stop = 0;
			int Index = 0;
			Result = null;
			if (FSortedByUniqueId)
			{
				if (FList.Search(new TPeriod(AUniqueId, TPeriod.TSearchItemDummy.sidDummy), ref Index))
				{
					Result = (IPeriod) FList[Index];
				}
			}
			else
			{
				Stop = FList.Count - 1;
				I = 0;
				if (Stop >= I)
				{
					do
					{
						IPeriod Period = default(IPeriod);
						Period = (IPeriod) FList[I];
						if (Period.UniqueId == AUniqueId)
						{
							Result = Period;
							break;
						}
						I++;
					}
					while (I != Stop + 1); 
				}
			}
			return Result;
		}
		
		IPeriod AccountsManagerInterfaceUnit.IPeriodList.GetPeriodByUniqueId(int AUniqueId)
		{
			return this.GetPeriodByUniqueId(AUniqueId);
		}
		
		/// <summary>
		/// Both the period number and the financial year id must match; the first such period in
		/// list order wins.
		/// </summary>
		internal IPeriod GetPeriodByNumber(int FinancialYearUniqueId, int PeriodNumber)
		{
			IPeriod Result = default(IPeriod);
			int I = 0;
			int Stop = 0;
			Result = null;
			{
				Stop = FList.Count - 1;
				I = 0;
				if (Stop >= I)
				{
					do
					{
						IPeriod Period = default(IPeriod);
						Period = GetPeriod(I);
						if (Period.PeriodNumber == PeriodNumber && Period.FinancialYearUniqueId == FinancialYearUniqueId)
						{
							Result = Period;
							break;
						}
						I++;
					}
					while (I != Stop + 1); 
				}
			}
			return Result;
		}
		
		IPeriod AccountsManagerInterfaceUnit.IPeriodList.GetPeriodByNumber(int FinancialYearUniqueId, int PeriodNumber)
		{
			return this.GetPeriodByNumber(FinancialYearUniqueId, PeriodNumber);
		}
		
		internal object GetInstance()
		{
			return this;
		}
		
		object AMConstantsUnit.IGetInstance.GetInstance()
		{
			return this.GetInstance();
		}
		
		/// <summary>
		/// The sign of the difference gives the order. For example, ids 3 and 8 give -5, so the
		/// current item sorts before the key.
		/// </summary>
		internal int CompareByUniqueId([IInterface] object CurrentItem, [IInterface] object SearchKey)
		{
			return ((IPeriod) CurrentItem).UniqueId - ((IPeriod) SearchKey).UniqueId;
		}
		
		/// <summary>
		/// Counts the periods that belong to the year; a year with no periods in the list gives 0.
		/// </summary>
		internal int GetNumberOfPeriodsInFinancialYear(int FinancialYearUniqueId)
		{
			int Result = 0;
			int I = 0;
			int Stop = 0;
			Result = 0;
			{
				Stop = FList.Count - 1;
				I = 0;
				if (Stop >= I)
				{
					do
					{
						IPeriod Period = default(IPeriod);
						Period = GetPeriod(I);
						if (Period.FinancialYearUniqueId == FinancialYearUniqueId)
						{
							++Result;
						}
						I++;
					}
					while (I != Stop + 1); 
				}
			}
			return Result;
		}
		
		int AccountsManagerInterfaceUnit.IPeriodList.GetNumberOfPeriodsInFinancialYear(int FinancialYearUniqueId)
		{
			return this.GetNumberOfPeriodsInFinancialYear(FinancialYearUniqueId);
		}

		public TPeriodList(IAccountsManager AAccountsManager)
			:
				base()
		{
			FAccountsManager = AAccountsManager;
			FList = new TSortedInterfaceList();
			FList.Sorted = false;
		}

		/// <summary>
		/// Chains to the first constructor with the database's accounts manager, then fills the
		/// list from one of two sources, depending on whether the cache is active.
		/// </summary>
		public TPeriodList(IPeriodQuery Query, TAccountsDatabase DB)
			:
				this(DB.AccountsManager)
		{
			OleDbDataReader DataReader = default(OleDbDataReader);
			int I = 0;
			int Stop = 0;
			TPeriodQuery PeriodQuery = default(TPeriodQuery);
			PeriodQuery = TPeriodQuery.GetInstance(Query);
			PeriodQuery.Validate();
			// With the cache active, each cached period that passes the query's filter is copied,
			// and the copies are what get stored.
			if (DB.Cache.Active)
			{
				{
					Stop = DB.Cache.Periods.Count - 1;
					I = 0;
					if (Stop >= I)
					{
						do
						{
							if (PeriodQuery.Filter(DB.Cache.Periods[I]))
							{
								FList.Add(TPeriod.GetInstance(DB.Cache.Periods[I]).CreateCopy());
							}
							I++;
						}
						while (I != Stop + 1); 
					}
				}
				// The sort is done once with the query's comparer, and Compare is then cleared so
				// that later Adds do not use it.
				if (Query.SortOrder != TPeriodSortOrder.psoUnspecified)
				{
					FList.Compare = new TInterfaceListSortCompare(PeriodQuery.SortCompare);
					FList.Sort();
					FList.Compare = null;
				}
			}
			else
			{
				// Without the cache, one TPeriod is built per row of the query's SQL. The reader
				// is closed and disposed in finally, even if building a period throws.
				DataReader = DB.InitDataReader(PeriodQuery.GetCommandText());
				try
				{
					while (DataReader.Read())
					{
						FList.Add(new TPeriod(DB, DataReader));
					}
				}
				finally
				{
					DataReader.Close();
					DataReader.Dispose();
					DataReader = null;
				}
			}
		}
		
		public virtual void Dispose()
		{
			if (false == Disposed_)
			{
				FList.Free();
				Disposed_ = true;
			}
		}
		
		public void Add(IPeriod Period)
		{
			FList.Add(Period);
		}
		
		/// <summary>
		/// Joins the ids in list order into an IN clause. For example, SelectFrom "P" with ids 4
		/// and 7 gives "P IN (4, 7)". An empty list gives an empty string, not "IN ()".
		/// </summary>
		public string GetSqlSelection([In] string SelectFrom)
		{
			string Result = "";
			int I = 0;
			int Stop = 0;
			if (FList.Count != 0)
			{
				Result = SelectFrom + " IN (";
				{
					Stop = FList.Count - 1;
					I = 0;
					if (Stop >= I)
					{
						do
						{
							if (I != 0)
							{
								Result = Result + ", ";
							}
							Result = Result + Borland.Vcl.Units.SysUtils.IntToStr(GetPeriod(I).UniqueId);
							I++;
						}
						while (I != Stop + 1); 
					}
				}
				Result = Result + ")";
			}
			else
			{
				Result = "";
			}
			return Result;
		}
		
		/// <summary>
		/// Always scans the whole list, whether or not it is sorted by id.
		/// </summary>
		public bool ContainsUniqueId(int AUniqueId)
		{
			bool Result = false;
			int Index = 0;
			int Stop = 0;
			Result = false;
			{
				Stop = this.GetCount() - 1;
				Index = 0;
				if (Stop >= Index)
				{
					do
					{
						if (GetPeriod(Index).UniqueId == AUniqueId)
						{
							Result = true;
							break;
						}
						Index++;
					}
					while (Index != Stop + 1); 
				}
			}
			return Result;
		}
		
		/// <summary>
		/// A period numbered 0 counts as the first period of the year; null if the year has none in
		/// the list.
		/// </summary>
		public IPeriod GetFirstPeriod(int AFinancialYearUniqueId)
		{
			IPeriod Result = default(IPeriod);
			int I = 0;
			int Stop = 0;
			Result = null;
			{
				Stop = FList.Count - 1;
				I = 0;
				if (Stop >= I)
				{
					do
					{
						IPeriod Period = default(IPeriod);
						Period = GetPeriod(I);
						if (Period.PeriodNumber == 0 && Period.FinancialYearUniqueId == AFinancialYearUniqueId)
						{
							Result = Period;
							break;
						}
						I++;
					}
					while (I != Stop + 1); 
				}
			}
			return Result;
		}
		
		/// <summary>
		/// LargestPeriodNumber starts at -1, so a year whose only period is number 0 still returns
		/// it. When two periods share the same number, the earlier one is kept.
		/// </summary>
		public IPeriod GetLastPeriod(int AFinancialYearUniqueId)
		{
			IPeriod Result = default(IPeriod);
			int I = 0;
			int Stop = 0;
			int LargestPeriodNumber = 0;
			int PeriodNumber = 0;
			IPeriod Period = default(IPeriod);
			Result = null;
			LargestPeriodNumber = -1;
			{
				Stop = FList.Count - 1;
				I = 0;
				if (Stop >= I)
				{
					do
					{
						Period = GetPeriod(I);
						PeriodNumber = Period.PeriodNumber;
						if (PeriodNumber > LargestPeriodNumber && Period.FinancialYearUniqueId == AFinancialYearUniqueId)
						{
							LargestPeriodNumber = PeriodNumber;
							Result = Period;
						}
						I++;
					}
					while (I != Stop + 1); 
				}
			}
			return Result;
		}
		
		/// <summary>
		/// Once Sorted is true, later Adds keep the list ordered by CompareByUniqueId, which is
		/// what the binary search in GetPeriodByUniqueId relies on.
		/// </summary>
		public void SetSortedByUniqueId()
		{
			FList.Compare = new TInterfaceListSortCompare(CompareByUniqueId);
			FList.Sorted = true;
			FSortedByUniqueId = true;
		}
		
		/// <summary>
		/// Gets back the concrete TPeriodList behind the interface through IGetInstance; the cast
		/// fails if the object is some other type.
		/// </summary>
		public static TPeriodList GetInstance(IPeriodList PeriodList)
		{
			return (TPeriodList) ((IGetInstance) PeriodList).GetInstance();
		}
		
		/// <summary>
		/// Equal ids give a plain equality test. Otherwise it selects every period whose begin date
		/// is up to the end period's end date and whose end date is from the start period's begin
		/// date onward, that is, the periods within the span from the one to the other.
		/// </summary>
		public static string GetSqlSelection(TAccountsDatabase DB, int BeginUniqueId, int EndUniqueId, [In] string SelectFrom)
		{
			string Result = "";
			IPeriodQuery PeriodQuery = default(IPeriodQuery);
			IPeriodQuery CurQuery = default(IPeriodQuery);
			IPeriodList CurList = default(IPeriodList);
			// With equal ids no lookup is made, so the id is not checked against the database
			// here.
			if (BeginUniqueId == EndUniqueId)
			{
				Result = SelectFrom + " = " + Borland.Vcl.Units.SysUtils.IntToStr(BeginUniqueId);
			}
			else
			{
				PeriodQuery = DB.AccountsManager.NewPeriodQuery();
				CurQuery = DB.AccountsManager.NewPeriodQuery();
				CurQuery.PeriodUniqueId = BeginUniqueId;
				CurList = new TPeriodList(CurQuery, DB);
				// Each bound must resolve to exactly one period, otherwise an exception is thrown
				// before any clause is built.
				if (CurList.Count != 1)
				{
					throw new System.Exception("TPeriodList.GetSqlSelection: Invalid BeginUniqueId.");
				}
				PeriodQuery.EndDateAsFrom = CurList[0].BeginDate;
				CurQuery.PeriodUniqueId = EndUniqueId;
				CurList = new TPeriodList(CurQuery, DB);
				if (CurList.Count != 1)
				{
					throw new System.Exception("TPeriodList.GetSqlSelection: Invalid EndUniqueId.");
				}
				PeriodQuery.BeginDateUpTo = CurList[0].EndDate;
				// If no period falls inside the span, the instance GetSqlSelection returns an
				// empty string.
				CurList = new TPeriodList(PeriodQuery, DB);
				Result = TPeriodList.GetInstance(CurList).GetSqlSelection(SelectFrom);
			}
			return Result;
		}
	}
}
