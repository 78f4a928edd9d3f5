/*
 * Holds the filter for a balance lookup: an account, either one financial year or a list of years,
 * either one period or a list of periods, and an optional raw SQL fragment on extended fields,
 * where the value -1 marks an id filter as unset. Validate requires exactly one year or period
 * criterion. Results can come from three places: GetCommandText builds a SELECT on the Balances
 * table, InitStoredProc passes the account and year ids to a stored procedure, and GetFromCache
 * scans cached balances. GetFromCache runs each cached balance through SatisfyQuery, which copies
 * the matches into a TBalanceList. UseCache reports whether every year and period the query names
 * is already in the cache.
 */
using System;
using System.Data.OleDb;
using AccountsDbUnit;
using AccountsManagerInterfaceUnit;
using AMConstantsUnit;
using AMFinancialYearUnit;
using AMMiscellaneousRoutinesUnit;
using AMPeriodUnit;
using SortedObjectListUnit;

namespace AMBalanceUnit
{
	[Borland.Delphi.TUnitNameAttribute("AMBalanceUnit")]
	public partial class TBalanceQuery : IGetInstance, IBalanceQuery, IDisposable
	{
		/// <summary>
		/// -1 means no account filter; the constructor sets that default.
		/// </summary>
		internal int FAccountUniqueId;
		internal IFinancialYearList FFinancialYears;
		internal IPeriodList FPeriods;
		internal int FFinancialYearUniqueId;
		internal int FPeriodUniqueId;
		/// <summary>
		/// Raw SQL condition that starts the WHERE text in GetCommandText; GetFromCache throws if
		/// it holds anything besides whitespace.
		/// </summary>
		internal string FExtendedFieldsSelectionSQL;
		/// <summary>
		/// Only stored and returned in this class; no filtering here reads it.
		/// </summary>
		internal bool FCalculatePeriodBalances;
		protected internal bool Disposed_;
		internal IFinancialYearList GetFinancialYears()
		{
			return FFinancialYears;
		}

		IFinancialYearList IBalanceQuery.GetFinancialYears()
		{
			return GetFinancialYears();
		}

		internal void SetFinancialYears(IFinancialYearList Value)
		{
			FFinancialYears = Value;
		}

		void IBalanceQuery.SetFinancialYears(IFinancialYearList Value)
		{
			SetFinancialYears(Value);
		}
		
		internal IPeriodList GetPeriods()
		{
			return FPeriods;
		}

		IPeriodList IBalanceQuery.GetPeriods()
		{
			return GetPeriods();
		}
		
		internal void SetPeriods(IPeriodList Value)
		{
			FPeriods = Value;
		}

		void IBalanceQuery.SetPeriods(IPeriodList Value)
		{
			SetPeriods(Value);
		}
		
		internal int GetFinancialYearUniqueId()
		{
			return FFinancialYearUniqueId;
		}

		int IBalanceQuery.GetFinancialYearUniqueId()
		{
			return GetFinancialYearUniqueId();
		}
		
		internal void SetFinancialYearUniqueId(int Value)
		{
			FFinancialYearUniqueId = Value;
		}

		void IBalanceQuery.SetFinancialYearUniqueId(int Value)
		{
			SetFinancialYearUniqueId(Value);
		}

		internal int GetPeriodUniqueId()
		{
			return FPeriodUniqueId;
		}

		int IBalanceQuery.GetPeriodUniqueId()
		{
			return GetPeriodUniqueId();
		}
		
		internal void SetPeriodUniqueId(int Value)
		{
			FPeriodUniqueId = Value;
		}

		void IBalanceQuery.SetPeriodUniqueId(int Value)
		{
			SetPeriodUniqueId(Value);
		}

		internal string GetExtendedFieldsSelectionSQL()
		{
			return FExtendedFieldsSelectionSQL;
		}

		string IBalanceQuery.GetExtendedFieldsSelectionSQL()
		{
			return GetExtendedFieldsSelectionSQL();
		}
		
		internal void SetExtendedFieldsSelectionSQL([System.Runtime.InteropServices.In] string Value)
		{
			FExtendedFieldsSelectionSQL = Value;
		}

		void IBalanceQuery.SetExtendedFieldsSelectionSQL(string Value)
		{
			SetExtendedFieldsSelectionSQL(Value);
		}

		internal int GetAccountUniqueId()
		{
			return FAccountUniqueId;
		}

		int IBalanceQuery.GetAccountUniqueId()
		{
			return GetAccountUniqueId();
		}
		
		internal void SetAccountUniqueId(int Value)
		{
			FAccountUniqueId = Value;
		}

		void IBalanceQuery.SetAccountUniqueId(int Value)
		{
			SetAccountUniqueId(Value);
		}
		
		internal bool GetCalulatePeriodBalances()
		{
			return FCalculatePeriodBalances;
		}

		bool IBalanceQuery.GetCalulatePeriodBalances()
		{
			return GetCalulatePeriodBalances();
		}
		
		internal void SetCalulatePeriodBalances(bool Value)
		{
			FCalculatePeriodBalances = Value;
		}

		void IBalanceQuery.SetCalulatePeriodBalances(bool Value)
		{
			SetCalulatePeriodBalances(Value);
		}

		internal object GetInstance()
		{
			return this;
		}

		object IGetInstance.GetInstance()
		{
			return GetInstance();
		}
		
		/// <summary>
		/// Orders TYearPeriod entries by year id, then by period number. For example, year 3 period
		/// 2 against year 3 period 5 gives 0 for the year and then -3, so period 2 sorts first.
		/// </summary>
		internal int CompareYearPeriod(object Item1, object Item2)
		{
			int result = ((Item1 as TYearPeriod).YearUniqueId - (Item2 as TYearPeriod).YearUniqueId);
			if (result == 0)
				result = ((Item1 as TYearPeriod).PeriodNumber - (Item2 as TYearPeriod).PeriodNumber);
			return result;
		}
		
		/// <summary>
		/// Returns an empty string when an account is set, no extended SQL is given and a single
		/// year id is set.
		/// </summary>
		protected internal string GetCommandText()
		{
			
			string Result = "";
			string cmd = "";
			if ((FAccountUniqueId == -1) || !string.IsNullOrEmpty(FExtendedFieldsSelectionSQL) || (FFinancialYearUniqueId == -1))
			{
				Result = "SELECT * FROM Balances";
				string yc = null;
				if (FFinancialYears != null)
				{
					yc = TFinancialYearList.GetInstance(FFinancialYears).GetSqlSelection();
				}
				// A single year id replaces any clause built from the year list.
				if (FFinancialYearUniqueId != -1)
				{
					yc = ("FinancialYearUniqueId = " + Borland.Vcl.Units.SysUtils.IntToStr(FFinancialYearUniqueId));
				}
				string pc = null;
				if (FPeriods != null)
				{
					// Selecting by period joins Periods and ties each balance to the period's own
					// financial year.
					pc = (TPeriodList.GetInstance(FPeriods).GetSqlSelection("Periods.UniqueId") + " AND (Balances.FinancialYearUniqueId = Periods.FinancialYearUniqueId)");
					Result = "SELECT * FROM Balances, Periods ";
				}
				if (FPeriodUniqueId != -1)
				{
					pc = ("Periods.UniqueID = " + Borland.Vcl.Units.SysUtils.IntToStr(FPeriodUniqueId) + " AND (Balances.FinancialYearUniqueId = Periods.FinancialYearUniqueId)");
					Result = "SELECT * FROM Balances, Periods ";
				}
				cmd = FExtendedFieldsSelectionSQL;
				// HaveClauses starts true only when there is no extended SQL, and AddToSqlString
				// updates it by reference on each call.
				bool HaveClauses = string.IsNullOrEmpty(cmd);
				if (FAccountUniqueId != -1)
				{
					cmd = TMiscRoutines.AddToSqlString(cmd, ("AccountUniqueId = " + Borland.Vcl.Units.SysUtils.IntToStr(FAccountUniqueId)), ref HaveClauses);
				}
				// Only the clause matching GetKind is added. Since GetKind prefers years, a period
				// clause built alongside a year criterion is dropped.
				switch (GetKind())
				{
					case TBalanceKind.bkYear:
						cmd = TMiscRoutines.AddToSqlString(cmd, yc, ref HaveClauses);
						break;
					case TBalanceKind.bkPeriod:
						cmd = TMiscRoutines.AddToSqlString(cmd, pc, ref HaveClauses);
						break;
				}
				if (!string.IsNullOrEmpty(cmd))
				{
					Result = (Result + " WHERE " + cmd);
				}
			}
			return Result;
		}

		/// <summary>
		/// Both ids are passed in fixed order, including a -1 for an unset filter.
		/// </summary>
		protected internal OleDbDataReader InitStoredProc(TAccountsDatabase DB)
		{
			return DB.InitStoredProc("SelectFromBalances", new object[] { Borland.Vcl.VariantHelper.op_Implicit(FAccountUniqueId), Borland.Vcl.VariantHelper.op_Implicit(FFinancialYearUniqueId) });
		}
		
		/// <summary>
		/// Builds a sorted list of year/period keys from the period list, or from the one cached
		/// period named by id. A null list means no period filter, so SatisfyQuery then copies
		/// whole yearly balances.
		/// </summary>
		protected internal void GetFromCache(TBalanceList BalanceList, TAccountsDatabase DB)
		{
			if (!string.IsNullOrEmpty(Borland.Vcl.Units.SysUtils.Trim(FExtendedFieldsSelectionSQL)))
				throw new Exception("TBalanceQuery.GetFromCache: Not allowed to add criterias on extended fields in cached mode.");
			int i;
			IBalanceList Balances = DB.Cache.Balances;
			IPeriod Period;
			TSortedObjectList YearPeriod;
			if (FPeriods != null)
			{
				YearPeriod = new TSortedObjectList(CompareYearPeriod);
				for (i = 0; i < FPeriods.Count; i++)
				{
					Period = FPeriods[i];
					YearPeriod.Add(new TYearPeriod(Period));
				}
			}
			else if (FPeriodUniqueId != -1)
			{
				YearPeriod = new TSortedObjectList(CompareYearPeriod);
				Period = DB.Cache.Periods.GetPeriodByUniqueId(FPeriodUniqueId);
				YearPeriod.Add(new TYearPeriod(Period));
			}
			else
				YearPeriod = null;
			for (i = 0; i < Balances.Count; i++)
				SatisfyQuery(Balances[i], DB, BalanceList, YearPeriod);
			// The key list is freed through FreeAndNil once every cached balance has been tested.
			object TempObject_ = YearPeriod;
			Borland.Vcl.Units.SysUtils.FreeAndNil(ref TempObject_);
			YearPeriod = TempObject_ as TSortedObjectList;
		}

		/// <summary>
		/// A balance must pass the single-year, year-list and account filters, and must not be
		/// marked deleted in the cache.
		/// </summary>
		protected internal void SatisfyQuery(IBalance Balance, TAccountsDatabase DB, TBalanceList BalanceList, TSortedObjectList YearAndPeriods)
		{
			if (((FFinancialYearUniqueId == -1) || (Balance.FinancialYearUniqueId == FFinancialYearUniqueId)) && ((FFinancialYears == null) || TFinancialYearList.GetInstance(FFinancialYears).ContainsUniqueId(Balance.FinancialYearUniqueId)) && ((FAccountUniqueId == -1) || (Balance.AccountUniqueId == FAccountUniqueId)))
			{
				TBalance BalanceObj = TBalance.GetInstance(Balance);
				if (!BalanceObj.DeletedInCache)
				{
					TYearPeriod YearPeriod;
					if (YearAndPeriods != null)
					{
						// A probe with period number 0 is used to find this year's entries in the
						// key list; the loop then walks forward while the year id still matches.
						YearPeriod = new TYearPeriod(Balance.FinancialYearUniqueId, 0, 0);
						int i = 0;
						YearAndPeriods.SearchFirst(YearPeriod, ref i);
						bool inBounds = (i < YearAndPeriods.Count);
						while (inBounds && (Balance.FinancialYearUniqueId == (YearAndPeriods.get_Items(i) as TYearPeriod).YearUniqueId))
						{
							YearPeriod = YearAndPeriods.get_Items(i) as TYearPeriod;
							// Each matching period adds the balance's extension for that period
							// number, so one yearly balance can yield several list entries.
							IBalance ExtensionBalance = BalanceObj.GetPeriodBalance(YearPeriod.PeriodNumber);
							// The period id is written onto the extension only when the target
							// list holds period balances.
							if (BalanceList.Kind == TBalanceKind.bkPeriod)
								TBalance.GetInstance(ExtensionBalance).FPeriodUniqueId = YearPeriod.PeriodUniqueId;
							// Copies are added, so the list never holds the cached objects
							// themselves.
							BalanceList.Add((IBalance)TBalance.GetInstance(ExtensionBalance).CreateCopy());
							i = (i + 1);
							inBounds = (i < YearAndPeriods.Count);
						}
					}
					else
						BalanceList.Add((IBalance)TBalance.GetInstance(Balance).CreateCopy());
				}
			}
		}

		/// <summary>
		/// Counts the set criteria: a non-empty year list, a non-empty period list, a year id and a
		/// period id. For example, a two-item year list plus period id 5 counts 2 and throws
		/// "Ambiguous". An empty list counts as unset.
		/// </summary>
		protected internal void Validate()
		{
			if ((((FFinancialYears != null) && (FFinancialYears.Count != 0) ? 1 : 0) + ((FPeriods != null) && (FPeriods.Count != 0) ? 1 : 0) + ((FFinancialYearUniqueId != -1) ? 1 : 0) + ((FPeriodUniqueId != -1) ? 1 : 0)) > 1)
				throw new Exception("Ambiguous TBalanceQuery. Using both year and period.");
			if ((((FFinancialYears != null) && (FFinancialYears.Count != 0) ? 1 : 0) + ((FPeriods != null) && (FPeriods.Count != 0) ? 1 : 0) + ((FFinancialYearUniqueId != -1) ? 1 : 0) + ((FPeriodUniqueId != -1) ? 1 : 0)) == 0)
				throw new Exception("Uninitialized TBalanceQuery. Neither year or period is set.");
		}

		/// <summary>
		/// Returns false when the cache is inactive or any named year or period is not cached, and
		/// stops at the first miss.
		/// </summary>
		protected internal bool UseCache(TAccountsDatabase DB)
		{
			bool Result = false;
			int I;
			if (DB.Cache.Active)
			{
				if (FFinancialYears != null)
				{
					for (I = 0; I < FFinancialYears.Count; I++)
						if (!(DB.Cache.FinancialYearCached(FFinancialYears[I].UniqueId)))
							return Result;
				}
				if (FPeriods != null)
				{
					for (I = 0; I < FPeriods.Count; I++)
						if (!(DB.Cache.PeriodCached(FPeriods[I].UniqueId)))
							return Result;
				}
				if ((FFinancialYearUniqueId == -1) || DB.Cache.FinancialYearCached(FFinancialYearUniqueId))
					if ((FPeriodUniqueId == -1) || DB.Cache.PeriodCached(FPeriodUniqueId))
						Result = true;
			}
			return Result;
		}
		/// <summary>
		/// -1 is the "not set" value that every filter test in this class checks.
		/// </summary>
		public TBalanceQuery()
		{
			FAccountUniqueId = -1;
			FFinancialYearUniqueId = -1;
			FPeriodUniqueId = -1;
			FCalculatePeriodBalances = false;
		}

		/// <summary>
		/// Only drops the references to the year and period lists; it does not dispose them.
		/// </summary>
		public virtual void Dispose()
		{
			if (!Disposed_)
			{
				FFinancialYears = null;
				FPeriods = null;
				Disposed_ = true;
			}
		}

		/// <summary>
		/// A non-null list counts here even when it is empty, unlike in Validate. When a year
		/// criterion and a period criterion are both set, the year wins.
		/// </summary>
		public TBalanceKind GetKind()
		{
			TBalanceKind Result;
			if ((FFinancialYears != null) || (FFinancialYearUniqueId != -1))
				Result = TBalanceKind.bkYear;
			else if ((FPeriods != null) || (FPeriodUniqueId != -1))
				Result = TBalanceKind.bkPeriod;
			else
				Result = TBalanceKind.bkUnknown;
			return Result;
		}
		/// <summary>
		/// Unwraps the interface through IGetInstance. The cast throws InvalidCastException when
		/// the object behind it is not a TBalanceQuery.
		/// </summary>
		public static TBalanceQuery GetInstance(IBalanceQuery BalanceQuery)
		{
			return (TBalanceQuery)(((IGetInstance)(BalanceQuery)).GetInstance());
		}

		/// <summary>
		/// Sort key for GetFromCache; the period id is carried along so that SatisfyQuery can stamp
		/// it on the balances it produces.
		/// </summary>
		internal class TYearPeriod
		{
			public int YearUniqueId;
			public int PeriodNumber;
			public int PeriodUniqueId;

			public TYearPeriod(int aYearUniqueId, int aPeriodNumber, int aPeriodUniqueId)
			{
				YearUniqueId = aYearUniqueId;
				PeriodNumber = aPeriodNumber;
				PeriodUniqueId = aPeriodUniqueId;
			}

			public TYearPeriod([System.Runtime.InteropServices.In] IPeriod aPeriod)
				: this(aPeriod.FinancialYearUniqueId, aPeriod.PeriodNumber, aPeriod.UniqueId)
			{
			}
		}
	}
}
