/*
 * Builds and runs SQL reads of the Journals table. TJournalQuery holds optional filters (a
 * financial year by unique id or by an AsFrom/UpTo range, a journal unique id, and an exact
 * journal id or a journal id range) plus sort settings. GetCommandText validates these filters and
 * turns them into a SELECT with WHERE and ORDER BY clauses, looking up financial year begin dates
 * through the accounts manager when a year range is given. TJournalList's query constructor
 * recovers the concrete TJournalQuery through IGetInstance, runs its text through the database's
 * data reader, and wraps each row in a TJournal held in an unsorted list. Each explicit interface
 * method forwards to the internal member of the same name.
 */
using System;
using System.Data.OleDb;
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Vcl.Units;

namespace AMJournalUnit
{
	using AMConstantsUnit;
	using AMMiscellaneousRoutinesUnit;
	using AccountsDbUnit;
	using AccountsManagerInterfaceUnit;
	using SortedInterfaceListUnit;

	[TUnitName("AMJournalUnit")]
	public partial class TJournalQuery : IJournalQuery, IGetInstance
	{
		/// <summary>
		/// Integer filters use -1 for "not given", as set in the constructor; a year is picked
		/// either by this single id or by the AsFrom/UpTo range, and Validate rejects mixing the
		/// two.
		/// </summary>
		internal int FFinancialYearUniqueId;
		internal int FFinancialYearAsFrom;
		internal int FFinancialYearUpTo;
		/// <summary>
		/// A value other than -1 restricts the result to one journal and also drops the ORDER BY
		/// clause.
		/// </summary>
		internal int FJournalUniqueId;
		/// <summary>
		/// The three journal id strings count as given only through their matching flag in
		/// FGivenParameters, not through their value.
		/// </summary>
		internal string FJournalId;
		internal string FJournalIdAsFrom;
		internal string FJournalIdUpTo;
		internal TJournalSortOrder FSortOrder;
		internal TSortDirection FSortDirection;
		/// <summary>
		/// Bit set recording which string filters a setter has assigned; it starts at zero, so no
		/// string filter applies until its setter runs.
		/// </summary>
		internal TGivenJournalQueryParameters FGivenParameters;

		internal int GetFinancialYearUniqueId()
		{
			return FFinancialYearUniqueId;
		}

		int AccountsManagerInterfaceUnit.IJournalQuery.GetFinancialYearUniqueId()
		{
			return GetFinancialYearUniqueId();
		}

		internal void SetFinancialYearUniqueId(int AFinancialYearUniqueId)
		{
			FFinancialYearUniqueId = AFinancialYearUniqueId;
		}

		void AccountsManagerInterfaceUnit.IJournalQuery.SetFinancialYearUniqueId(int AFinancialYearUniqueId)
		{
			SetFinancialYearUniqueId(AFinancialYearUniqueId);
		}

		internal int GetFinancialYearAsFrom()
		{
			return FFinancialYearAsFrom;
		}

		int AccountsManagerInterfaceUnit.IJournalQuery.GetFinancialYearAsFrom()
		{
			return GetFinancialYearAsFrom();
		}

		internal void SetFinancialYearAsFrom(int AFinancialYearUniqueId)
		{
			FFinancialYearAsFrom = AFinancialYearUniqueId;
		}

		void AccountsManagerInterfaceUnit.IJournalQuery.SetFinancialYearAsFrom(int AFinancialYearUniqueId)
		{
			SetFinancialYearAsFrom(AFinancialYearUniqueId);
		}

		internal int GetFinancialYearUpTo()
		{
			return FFinancialYearUpTo;
		}

		int AccountsManagerInterfaceUnit.IJournalQuery.GetFinancialYearUpTo()
		{
			return GetFinancialYearUpTo();
		}

		internal void SetFinancialYearUpTo(int AFinancialYearUniqueId)
		{
			FFinancialYearUpTo = AFinancialYearUniqueId;
		}

		void AccountsManagerInterfaceUnit.IJournalQuery.SetFinancialYearUpTo(int AFinancialYearUniqueId)
		{
			SetFinancialYearUpTo(AFinancialYearUniqueId);
		}

		internal int GetJournalUniqueId()
		{
			return FJournalUniqueId;
		}

		int AccountsManagerInterfaceUnit.IJournalQuery.GetJournalUniqueId()
		{
			return GetJournalUniqueId();
		}

		internal void SetJournalUniqueId(int AJournalUniqueId)
		{
			FJournalUniqueId = AJournalUniqueId;
		}

		void AccountsManagerInterfaceUnit.IJournalQuery.SetJournalUniqueId(int AJournalUniqueId)
		{
			SetJournalUniqueId(AJournalUniqueId);
		}

		internal string GetJournalId()
		{
			return FJournalId;
		}

		string AccountsManagerInterfaceUnit.IJournalQuery.GetJournalId()
		{
			return GetJournalId();
		}

		internal void SetJournalId([In] string AJournalId)
		{
			FJournalId = AJournalId;
			// Marks the filter as given whatever the value, so GetCommandText will emit JournalId
			// = 'value' and skip sorting.
			FGivenParameters = FGivenParameters | TGivenJournalQueryParameters.gjqpJournalId;
		}

		void AccountsManagerInterfaceUnit.IJournalQuery.SetJournalId(string AJournalId)
		{
			SetJournalId(AJournalId);
		}

		internal string GetJournalIdAsFrom()
		{
			return FJournalIdAsFrom;
		}

		string AccountsManagerInterfaceUnit.IJournalQuery.GetJournalIdAsFrom()
		{
			return GetJournalIdAsFrom();
		}

		internal void SetJournalIdAsFrom([In] string AJournalId)
		{
			FJournalIdAsFrom = AJournalId;
			FGivenParameters = FGivenParameters | TGivenJournalQueryParameters.gjqpJournalIdAsFrom;
		}

		void AccountsManagerInterfaceUnit.IJournalQuery.SetJournalIdAsFrom(string AJournalId)
		{
			SetJournalIdAsFrom(AJournalId);
		}

		internal string GetJournalIdUpTo()
		{
			return FJournalIdUpTo;
		}

		string AccountsManagerInterfaceUnit.IJournalQuery.GetJournalIdUpTo()
		{
			return GetJournalIdUpTo();
		}

		internal void SetJournalIdUpTo([In] string AJournalId)
		{
			FJournalIdUpTo = AJournalId;
			FGivenParameters = FGivenParameters | TGivenJournalQueryParameters.gjqpJournalIdUpTo;
		}

		void AccountsManagerInterfaceUnit.IJournalQuery.SetJournalIdUpTo(string AJournalId)
		{
			SetJournalIdUpTo(AJournalId);
		}

		internal TJournalSortOrder GetSortOrder()
		{
			return FSortOrder;
		}

		TJournalSortOrder AccountsManagerInterfaceUnit.IJournalQuery.GetSortOrder()
		{
			return GetSortOrder();
		}

		internal void SetSortOrder(TJournalSortOrder Value)
		{
			FSortOrder = Value;
		}

		void AccountsManagerInterfaceUnit.IJournalQuery.SetSortOrder(TJournalSortOrder Value)
		{
			SetSortOrder(Value);
		}

		internal TSortDirection GetSortDirection()
		{
			return FSortDirection;
		}

		TSortDirection AccountsManagerInterfaceUnit.IJournalQuery.GetSortDirection()
		{
			return GetSortDirection();
		}

		internal void SetSortDirection(TSortDirection Value)
		{
			FSortDirection = Value;
		}

		void AccountsManagerInterfaceUnit.IJournalQuery.SetSortDirection(TSortDirection Value)
		{
			SetSortDirection(Value);
		}

		/// <summary>
		/// Returns the object itself so holders of the interface can reach the concrete class
		/// through the static GetInstance.
		/// </summary>
		internal object GetInstance()
		{
			return this;
		}

		object AMConstantsUnit.IGetInstance.GetInstance()
		{
			return GetInstance();
		}

		/// <summary>
		/// Rejects mixed filter styles before any SQL is built: for example, FinancialYearUniqueId
		/// 4 with FinancialYearAsFrom 2 throws, as does JournalId set alongside either journal id
		/// bound. A range with only one bound passes.
		/// </summary>
		internal void Validate()
		{
			if (FFinancialYearUniqueId != -1)
			{
				if (FFinancialYearAsFrom != -1 || FFinancialYearUpTo != -1)
				{
					throw new Exception("TJournalQuery.Validate: Using both FinancialYearUniqueId and FinancialYearAsFrom/FinancialYearUpTo.");
				}
			}
			if ((FGivenParameters & TGivenJournalQueryParameters.gjqpJournalId) != 0)
			{
				if ((FGivenParameters & TGivenJournalQueryParameters.gjqpJournalIdAsFrom) != 0 || (FGivenParameters & TGivenJournalQueryParameters.gjqpJournalIdUpTo) != 0)
				{
					throw new Exception("TJournalQuery.Validate: Using both JournalId and JournalIdAsFrom/JournalIdUpTo.");
				}
			}
		}

		/// <summary>
		/// Starts from all journals and appends a WHERE clause only when some filter is set, then
		/// either a bare semicolon or the sort clause and a semicolon.
		/// </summary>
		internal string GetCommandText(TAccountsDatabase DB)
		{
			string result = default(string);
			TJournalQueryType QueryType;
			int YearUniqueId;
			// Validate runs first so the year-type choice below never sees both a unique id and a
			// range.
			Validate();
			result = "SELECT * FROM Journals J";
			if (FFinancialYearUniqueId != -1 || FFinancialYearAsFrom != -1 || FFinancialYearUpTo != -1 || FJournalUniqueId != -1 || FGivenParameters != 0)
			{
				bool IsFirst = true;
				string SqlStr = "";
				// Picks the subquery depth. A year range whose bounds differ needs FinancialYears
				// for begin dates, a single year (by id, or AsFrom equal to UpTo) needs only
				// Periods, and no year filter needs no subquery. Example: AsFrom 5 with UpTo 5
				// takes the Period branch, while AsFrom 3 with UpTo -1 takes the FinancialYear
				// branch.
				if ((FFinancialYearAsFrom != -1 || FFinancialYearUpTo != -1) && FFinancialYearAsFrom != FFinancialYearUpTo)
					QueryType = TJournalQueryType.ttuJournalAndJournalEntryAndPeriodAndFinancialYear;
				else if (FFinancialYearUniqueId != -1 || FFinancialYearAsFrom != -1 || FFinancialYearUpTo != -1)
					QueryType = TJournalQueryType.ttuJournalAndJournalEntryAndPeriod;
				else
					QueryType = TJournalQueryType.ttuJournal;
				// ttuJournal has no case here, so only the journal filters below apply to it.
				switch (QueryType)
				{
					case TJournalQueryType.ttuJournalAndJournalEntryAndPeriod:
						// When AsFrom equals UpTo, either bound names the single year, so AsFrom 5
						// gives P.FinancialYearUniqueId = 5.
						if (FFinancialYearUniqueId != -1)
							YearUniqueId = FFinancialYearUniqueId;
						else
							YearUniqueId = FFinancialYearAsFrom;
						SqlStr = TMiscRoutines.AddToSqlString(SqlStr, Borland.Vcl.Units.SysUtils.Format("J.UniqueId IN (SELECT JE.JournalUniqueId FROM Periods P INNER JOIN JournalEntries JE ON P.UniqueId = JE.PeriodUniqueId WHERE P.FinancialYearUniqueId = %d)", new object[]{YearUniqueId}), ref IsFirst);
						break;
					case TJournalQueryType.ttuJournalAndJournalEntryAndPeriodAndFinancialYear:
						// The range condition comes from AddToSqlStr, which resolves each year id
						// to its begin date with further database queries.
						SqlStr = TMiscRoutines.AddToSqlString(SqlStr, AddToSqlStr(this, (TDateTime)FFinancialYearAsFrom, (TDateTime)FFinancialYearUpTo, DB), ref IsFirst);
						break;
				}
				// The unique id condition is added alongside any year condition already collected.
				if (FJournalUniqueId != -1)
					SqlStr = TMiscRoutines.AddToSqlString(SqlStr, Borland.Vcl.Units.SysUtils.Format("J.UniqueId = %d", new object[]{FJournalUniqueId}), ref IsFirst);
				// QuotedStr wraps the id in single quotes and doubles any embedded quotes, so the
				// id stays a string literal inside the SQL.
				if ((FGivenParameters & TGivenJournalQueryParameters.gjqpJournalId) != 0)
					SqlStr = TMiscRoutines.AddToSqlString(SqlStr, Borland.Vcl.Units.SysUtils.Format("JournalId = %s", new object[]{Borland.Vcl.Units.SysUtils.QuotedStr(FJournalId)}), ref IsFirst);
				// Journal id bounds map to >= or <= when only one is given; when both are given
				// they map to = or BETWEEN. For example, AsFrom "A" with UpTo "C" gives JournalId
				// BETWEEN 'A' AND 'C'.
				if ((FGivenParameters & TGivenJournalQueryParameters.gjqpJournalIdAsFrom) != 0 && (FGivenParameters & TGivenJournalQueryParameters.gjqpJournalIdUpTo) == 0)
					SqlStr = TMiscRoutines.AddToSqlString(SqlStr, Borland.Vcl.Units.SysUtils.Format("JournalId >= %s", new object[]{Borland.Vcl.Units.SysUtils.QuotedStr(FJournalIdAsFrom)}), ref IsFirst);
				else if ((FGivenParameters & TGivenJournalQueryParameters.gjqpJournalIdAsFrom) == 0 && (FGivenParameters & TGivenJournalQueryParameters.gjqpJournalIdUpTo) != 0)
					SqlStr = TMiscRoutines.AddToSqlString(SqlStr, Borland.Vcl.Units.SysUtils.Format("JournalId <= %s", new object[]{Borland.Vcl.Units.SysUtils.QuotedStr(FJournalIdUpTo)}), ref IsFirst);
				else if ((FGivenParameters & TGivenJournalQueryParameters.gjqpJournalIdAsFrom) != 0 && (FGivenParameters & TGivenJournalQueryParameters.gjqpJournalIdUpTo) != 0)
				{
					// The ordinal comparison is case-sensitive, so "a" and "A" still produce a
					// BETWEEN.
					if (string.CompareOrdinal(FJournalIdAsFrom, FJournalIdUpTo) == 0)
						SqlStr = TMiscRoutines.AddToSqlString(SqlStr, Borland.Vcl.Units.SysUtils.Format("JournalId = %s", new object[]{Borland.Vcl.Units.SysUtils.QuotedStr(FJournalIdAsFrom)}), ref IsFirst);
					else
						SqlStr = TMiscRoutines.AddToSqlString(SqlStr, Borland.Vcl.Units.SysUtils.Format("JournalId BETWEEN %s AND %s", new object[]{Borland.Vcl.Units.SysUtils.QuotedStr(FJournalIdAsFrom), Borland.Vcl.Units.SysUtils.QuotedStr(FJournalIdUpTo)}), ref IsFirst);
				}
				// All conditions collected in SqlStr follow a single WHERE.
				result = result + " WHERE " + SqlStr;
			}
			// A unique id or exact journal id filter skips ORDER BY; every other query takes its
			// sort clause from GetOrderByCommandText.
			if (FJournalUniqueId != -1 || (FGivenParameters & TGivenJournalQueryParameters.gjqpJournalId) != 0)
				result = result + ";";
			else
				result = result + GetOrderByCommandText() + ";";
			return result;
		}

		/// <summary>
		/// Returns an ORDER BY clause with a leading space, or empty text when the sort order is
		/// the zero value.
		/// </summary>
		internal string GetOrderByCommandText()
		{
			string result = default(string);
			if (FSortOrder != 0)
			{
				switch (FSortOrder)
				{
					case TJournalSortOrder.jsoUniqueId:
						// The %s is filled below with the direction; ascending leaves a trailing
						// space, as in " ORDER BY J.UniqueId ".
						result = " ORDER BY J.UniqueId %s";
						break;
					case TJournalSortOrder.jsoJournalId:
						result = " ORDER BY JournalId %s";
						break;
					default:
						result = "";
						break;
				}
				// Any direction other than sdDescending produces an ascending sort.
				if (FSortDirection == TSortDirection.sdDescending)
					result = Borland.Vcl.Units.SysUtils.Format(result, new object[]{"DESC"});
				else
					result = Borland.Vcl.Units.SysUtils.Format(result, new object[]{""});
			}
			else
				result = "";
			return result;
		}

		/// <summary>
		/// Sets every integer filter to -1 (not given); the sort settings and the given-parameter
		/// flags keep their zero defaults.
		/// </summary>
		public TJournalQuery()
		{
			FFinancialYearUniqueId = -1;
			FFinancialYearAsFrom = -1;
			FFinancialYearUpTo = -1;
			FJournalUniqueId = -1;
		}

		/// <summary>
		/// Recovers the concrete query from an interface reference; the casts throw
		/// InvalidCastException if the object lacks IGetInstance or is not a TJournalQuery.
		/// </summary>
		public static TJournalQuery GetInstance(IJournalQuery JournalQuery)
		{
			return (TJournalQuery)((IGetInstance)JournalQuery).GetInstance();
		}

		public void Free()
		{
			TObjectHelper.Free(this);
		}

		public object FieldAddress([In] string AName)
		{
			return (TObjectHelper.FieldAddress(this, AName));
		}

		public void Dispatch(ref object Message)
		{
			TObjectHelper.Dispatch(this, ref Message);
		}

		static TJournalQuery()
		{
			// Forces the unit's class constructor to run before this type is first used.
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(AMJournalUnit.Units.AMJournalUnit).TypeHandle);
		}

		/// <summary>
		/// Builds a subquery condition that selects journals with an entry in a period whose
		/// financial year begins within the range. The range bounds are compared by begin date, not
		/// by id, and are taken from the query's AsFrom and UpTo year ids.
		/// </summary>
		private static string AddToSqlStr([In] TJournalQuery Self, [TDate] TDateTime FinancialYearAsFrom, [TDate] TDateTime FinancialYearUpTo, TAccountsDatabase DB)
		{
			string result = default(string);
			string WhereClause = "";
			TDateTime BeginDateAsFrom;
			// A bound left at -1 gets date zero, but the branches below format only the dates of
			// bounds that are set.
			if (Self.FFinancialYearAsFrom != -1)
				BeginDateAsFrom = GetFinancialYearBeginDate(Self.FFinancialYearAsFrom, DB);
			else
				BeginDateAsFrom = (TDateTime)0;
			TDateTime BeginDateUpTo;
			if (Self.FFinancialYearUpTo != -1)
				BeginDateUpTo = GetFinancialYearBeginDate(Self.FFinancialYearUpTo, DB);
			else
				BeginDateUpTo = (TDateTime)0;
			// Example: AsFrom 3 alone gives FY.BeginDate >= the begin date of year 3, and setting
			// both bounds gives a BETWEEN over the two begin dates.
			if (Self.FFinancialYearAsFrom != -1 && Self.FFinancialYearUpTo == -1)
				WhereClause = Borland.Vcl.Units.SysUtils.Format("FY.BeginDate >= %s", new object[]{TAccountsDatabase.DateToSqlStr((double)(BeginDateAsFrom))});
			else if (Self.FFinancialYearAsFrom == -1 && Self.FFinancialYearUpTo != -1)
				WhereClause = Borland.Vcl.Units.SysUtils.Format("FY.BeginDate <= %s", new object[]{TAccountsDatabase.DateToSqlStr((double)(BeginDateUpTo))});
			else
				WhereClause = Borland.Vcl.Units.SysUtils.Format("FY.BeginDate BETWEEN %s AND %s", new object[]{TAccountsDatabase.DateToSqlStr((double)(BeginDateAsFrom)), TAccountsDatabase.DateToSqlStr((double)(BeginDateUpTo))});
			result = "J.UniqueId IN (SELECT JE.JournalUniqueId FROM FinancialYears FY INNER JOIN (Periods P INNER JOIN JournalEntries JE ON P.UniqueId = JE.PeriodUniqueId) ON FY.UniqueId = P.FinancialYearUniqueId WHERE " + WhereClause + ")";
			return result;
		}

		/// <summary>
		/// Looks up one financial year through the accounts manager; anything other than exactly
		/// one match, whether none or several, yields date zero.
		/// </summary>
		[return: TDate]
		private static TDateTime GetFinancialYearBeginDate(int AFinancialYearUniqueId, TAccountsDatabase DB)
		{
			TDateTime result = default(TDateTime);
			IFinancialYearQuery Query = default(IFinancialYearQuery);
			IFinancialYearList List = default(IFinancialYearList);
			Query = DB.AccountsManager.NewFinancialYearQuery();
			Query.FinancialYearUniqueId = AFinancialYearUniqueId;
			List = DB.AccountsManager.GetFinancialYearList(Query);
			if (List.Count == 1)
				result = List[0].BeginDate;
			else
				result = (TDateTime)0;
			return result;
		}

		/// <summary>
		/// The subquery depth GetCommandText needs, chosen from the year filters only.
		/// </summary>
		internal enum TJournalQueryType : byte
		{
			ttuJournal = 0,
			ttuJournalAndJournalEntryAndPeriod = 1,
			ttuJournalAndJournalEntryAndPeriodAndFinancialYear = 2
		}
	}

	[TUnitName("AMJournalUnit")]
	public partial class TJournalList : IJournalList, IGetInstance, IDisposable
	{
		internal object FAccountsManager;
		internal TSortedInterfaceList FList;
		protected internal bool Disposed_;

		/// <summary>
		/// Casts the stored element back to IJournal; AIndex goes straight to the list with no
		/// range check here.
		/// </summary>
		internal IJournal GetJournal(int AIndex)
		{
			return (IJournal)(FList[AIndex]);
		}

		IJournal AccountsManagerInterfaceUnit.IJournalList.GetJournal(int AIndex)
		{
			return GetJournal(AIndex);
		}

		internal int GetCount()
		{
			return FList.Count;
		}

		int AccountsManagerInterfaceUnit.IJournalList.GetCount()
		{
			return GetCount();
		}

		internal void Delete(int Index)
		{
			FList.Delete(Index);
		}

		void AccountsManagerInterfaceUnit.IJournalList.Delete(int Index)
		{
			Delete(Index);
		}

		internal object GetInstance()
		{
			return this;
		}

		object AMConstantsUnit.IGetInstance.GetInstance()
		{
			return GetInstance();
		}

		public TJournalList([IInterface] object AAccountsManager)
		{
			FAccountsManager = AAccountsManager;
			FList = new TSortedInterfaceList();
			// Sorting is switched off, so journals are kept as added rather than re-sorted by the
			// list.
			FList.Sorted = false;
		}

		/// <summary>
		/// Chains to the basic constructor to create the empty list, then builds the SQL from the
		/// query and adds one TJournal for each row, in reader order.
		/// </summary>
		public TJournalList(IAccountsManager AAccountsManager, IJournalQuery Query, TAccountsDatabase DB)
			: this(AAccountsManager)
		{
			OleDbDataReader JournalQuery = default(OleDbDataReader);
			string SqlStr = "";
			SqlStr = TJournalQuery.GetInstance(Query).GetCommandText(DB);
			JournalQuery = DB.InitDataReader(SqlStr);
			// The finally block closes and disposes the reader even when building a TJournal
			// throws; rows read before the failure stay in the list.
			try
			{
				while (JournalQuery.Read())
				{
					FList.Add(new TJournal(DB, JournalQuery));
				}
			}
			finally
			{
				JournalQuery.Close();
				JournalQuery.Dispose();
				JournalQuery = null;
			}
		}

		/// <summary>
		/// The Disposed_ flag makes repeated calls free the list only once.
		/// </summary>
		public virtual void Dispose()
		{
			if (!Disposed_)
			{
				FList.Free();
				Disposed_ = true;
			}
		}

		/// <summary>
		/// Same interface-to-class recovery as TJournalQuery.GetInstance, with the same cast
		/// failures.
		/// </summary>
		public static TJournalList GetInstance(IJournalList JournalList)
		{
			return (TJournalList)((IGetInstance)JournalList).GetInstance();
		}

		public void Free()
		{
			TObjectHelper.Free(this);
		}

		public object FieldAddress([In] string AName)
		{
			return (TObjectHelper.FieldAddress(this, AName));
		}

		public void Dispatch(ref object Message)
		{
			TObjectHelper.Dispatch(this, ref Message);
		}

		static TJournalList()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(AMJournalUnit.Units.AMJournalUnit).TypeHandle);
		}

		/// <summary>
		/// Leaves FAccountsManager and FList at null.
		/// </summary>
		public TJournalList()
		{
		}
	}
}
