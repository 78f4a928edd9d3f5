/*
 * Holds filter and sort criteria for financial years and turns them into either SQL text or an
 * in-memory predicate and comparer. Callers set the criteria through the IFinancialYearQuery
 * interface, whose explicit members forward to internal getters and setters backed by plain
 * fields. GetCommandText runs Validate, then builds a SELECT with an optional TOP, a WHERE clause
 * put together by TMiscRoutines.AddToSqlString, and an ORDER BY from GetOrderByCommandText. Filter
 * and SortCompare apply the same criteria to IFinancialYear objects already loaded. A zero
 * TDateTime and a UniqueId of -1 mean "not set" throughout, matching the constructor defaults.
 */
using System;
using System.Reflection;
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Vcl.Units;
using AccountsManagerInterfaceUnit;
using AMConstantsUnit;
using AMMiscellaneousRoutinesUnit;
using AccountsDbUnit;

namespace AMFinancialYearUnit
{
	/// <summary>"TFinancialYearQuery" implements the interface "IFinancialYearQuery", see there for further description</summary>
	[TUnitName("AMFinancialYearUnit")]
	public partial class TFinancialYearQuery : IFinancialYearQuery, IGetInstance
	{
		// Fields
		internal int FFinancialYearUniqueId;
		/// <summary>
		/// The exact, AsFrom and UpTo variants of the begin date map to =, &gt;= and &lt;= in both
		/// GetCommandText and Filter, and Validate lets at most one of the three be set. The end
		/// date fields below follow the same pattern.
		/// </summary>
		internal TDateTime FBeginDate;
		internal TDateTime FBeginDateAsFrom;
		internal TDateTime FBeginDateUpTo;
		internal TDateTime FEndDate;
		internal TDateTime FEndDateAsFrom;
		internal TDateTime FEndDateUpTo;
		/// <summary>
		/// Row limit used for SELECT TOP; zero means no limit and is what every other check treats
		/// as "not set".
		/// </summary>
		internal int FXFinancialYears;
		/// <summary>
		/// Upper bounds that Validate allows only together with XFinancialYears. With TOP N and the
		/// forced EndDate descending order, they select the N latest years whose begin and end
		/// dates fall on or before these dates.
		/// </summary>
		internal TDateTime FXFYLastYearBeginDate;
		internal TDateTime FXFYLastYearEndDate;
		/// <summary>
		/// The constructor does not set these two fields, so they keep the enum's default value
		/// until a setter or GetOrderByCommandText assigns them.
		/// </summary>
		internal TFinancialYearSortOrder FSortOrder;
		internal TSortDirection FSortDirection;
		// Methods
		internal int GetFinancialYearUniqueId( )
		{
			return FFinancialYearUniqueId;
		}
		
		/// <summary>
		/// Each explicit interface member only forwards to the internal method of the same name, so
		/// any behaviour added to the internal version also applies to interface callers.
		/// </summary>
		int IFinancialYearQuery.GetFinancialYearUniqueId( )
		{
			return GetFinancialYearUniqueId();
		}
		
		internal void SetFinancialYearUniqueId( int Value )
		{
			FFinancialYearUniqueId = Value;
		}
		
		void IFinancialYearQuery.SetFinancialYearUniqueId( int Value )
		{
			SetFinancialYearUniqueId(Value);
		}
		
		[return: TDate()]
		internal TDateTime GetBeginDate( )
		{
			return FBeginDate;
		}
		
		TDateTime IFinancialYearQuery.GetBeginDate( )
		{
			return GetBeginDate();
		}
		
		internal void SetBeginDate( [TDate] TDateTime ADate )
		{
			FBeginDate = ADate;
		}
		
		void IFinancialYearQuery.SetBeginDate( TDateTime ADate )
		{
			SetBeginDate(ADate);
		}
		
		[return: TDate()]
		internal TDateTime GetBeginDateAsFrom( )
		{
			return FBeginDateAsFrom;
		}
		
		TDateTime IFinancialYearQuery.GetBeginDateAsFrom( )
		{
			return GetBeginDateAsFrom();
		}
		
		internal void SetBeginDateAsFrom( [TDate] TDateTime ADate )
		{
			FBeginDateAsFrom = ADate;
		}
		
		void IFinancialYearQuery.SetBeginDateAsFrom( TDateTime ADate )
		{
			SetBeginDateAsFrom(ADate);
		}
		
		[return: TDate()]
		internal TDateTime GetBeginDateUpTo( )
		{
			return FBeginDateUpTo;
		}
		
		TDateTime IFinancialYearQuery.GetBeginDateUpTo( )
		{
			return GetBeginDateUpTo();
		}
		
		internal void SetBeginDateUpTo( [TDate] TDateTime ADate )
		{
			FBeginDateUpTo = ADate;
		}
		
		void IFinancialYearQuery.SetBeginDateUpTo( TDateTime ADate )
		{
			SetBeginDateUpTo(ADate);
		}
		
		[return: TDate()]
		internal TDateTime GetEndDate( )
		{
			return FEndDate;
		}
		
		TDateTime IFinancialYearQuery.GetEndDate( )
		{
			return GetEndDate();
		}
		
		internal void SetEndDate( [TDate] TDateTime ADate )
		{
			FEndDate = ADate;
		}
		
		void IFinancialYearQuery.SetEndDate( TDateTime ADate )
		{
			SetEndDate(ADate);
		}
		
		[return: TDate()]
		internal TDateTime GetEndDateAsFrom( )
		{
			return FEndDateAsFrom;
		}
		
		TDateTime IFinancialYearQuery.GetEndDateAsFrom( )
		{
			return GetEndDateAsFrom();
		}
		
		internal void SetEndDateAsFrom( [TDate] TDateTime ADate )
		{
			FEndDateAsFrom = ADate;
		}
		
		void IFinancialYearQuery.SetEndDateAsFrom( TDateTime ADate )
		{
			SetEndDateAsFrom(ADate);
		}
		
		[return: TDate()]
		internal TDateTime GetEndDateUpTo( )
		{
			return FEndDateUpTo;
		}
		
		TDateTime IFinancialYearQuery.GetEndDateUpTo( )
		{
			return GetEndDateUpTo();
		}
		
		internal void SetEndDateUpTo( [TDate] TDateTime ADate )
		{
			FEndDateUpTo = ADate;
		}
		
		void IFinancialYearQuery.SetEndDateUpTo( TDateTime ADate )
		{
			SetEndDateUpTo(ADate);
		}
		
		internal int GetXFinancialYears( )
		{
			return FXFinancialYears;
		}
		
		int IFinancialYearQuery.GetXFinancialYears( )
		{
			return GetXFinancialYears();
		}
		
		internal void SetXFinancialYears( int Value )
		{
			FXFinancialYears = Value;
			// Setting a count also forces EndDate descending, so TOP N picks the latest years. A
			// later SetSortOrder call can change this, but GetOrderByCommandText forces it again
			// whenever the count is nonzero.
			SetSortOrder(TFinancialYearSortOrder.fysoEndDate);
			SetSortDirection(TSortDirection.sdDescending);
		}
		
		void IFinancialYearQuery.SetXFinancialYears( int Value )
		{
			SetXFinancialYears(Value);
		}
		
		[return: TDate()]
		internal TDateTime GetXFYLastYearBeginDate( )
		{
			return FXFYLastYearBeginDate;
		}
		
		TDateTime IFinancialYearQuery.GetXFYLastYearBeginDate( )
		{
			return GetXFYLastYearBeginDate();
		}
		
		internal void SetXFYLastYearBeginDate( [TDate] TDateTime ADate )
		{
			FXFYLastYearBeginDate = ADate;
		}
		
		void IFinancialYearQuery.SetXFYLastYearBeginDate( TDateTime ADate )
		{
			SetXFYLastYearBeginDate(ADate);
		}
		
		[return: TDate()]
		internal TDateTime GetXFYLastYearEndDate( )
		{
			return FXFYLastYearEndDate;
		}
		
		TDateTime IFinancialYearQuery.GetXFYLastYearEndDate( )
		{
			return GetXFYLastYearEndDate();
		}
		
		internal void SetXFYLastYearEndDate( [TDate] TDateTime ADate )
		{
			FXFYLastYearEndDate = ADate;
		}
		
		void IFinancialYearQuery.SetXFYLastYearEndDate( TDateTime ADate )
		{
			SetXFYLastYearEndDate(ADate);
		}
		
		internal TFinancialYearSortOrder GetSortOrder( )
		{
			return FSortOrder;
		}
		
		TFinancialYearSortOrder IFinancialYearQuery.GetSortOrder( )
		{
			return GetSortOrder();
		}
		
		internal void SetSortOrder( TFinancialYearSortOrder Value )
		{
			FSortOrder = Value;
		}
		
		void IFinancialYearQuery.SetSortOrder( TFinancialYearSortOrder Value )
		{
			SetSortOrder(Value);
		}
		
		internal TSortDirection GetSortDirection( )
		{
			return FSortDirection;
		}
		
		TSortDirection IFinancialYearQuery.GetSortDirection( )
		{
			return GetSortDirection();
		}
		
		internal void SetSortDirection( TSortDirection Value )
		{
			FSortDirection = Value;
		}
		
		void IFinancialYearQuery.SetSortDirection( TSortDirection Value )
		{
			SetSortDirection(Value);
		}
		
		internal object GetInstance( )
		{
			return this;
		}
		
		object IGetInstance.GetInstance( )
		{
			return GetInstance();
		}
		
		internal void Validate( )
		{
			// With a row limit, UniqueId must stay -1 and all six begin and end criteria must stay
			// zero; only the XFYLast dates may accompany it.
			if (FXFinancialYears != 0)
			{
				if (((FFinancialYearUniqueId != -1) || (FBeginDate != (TDateTime)(0)) || (FBeginDateAsFrom != (TDateTime)(0)) || (FBeginDateUpTo != (TDateTime)(0)) || (FEndDate != (TDateTime)(0)) || (FEndDateAsFrom != (TDateTime)(0)) || (FEndDateUpTo != (TDateTime)(0))))
					throw new Exception("TFinancialYearQuery.Validate: No other properties than XFYLastYearBeginDate or X" +
					"FYLastYearEndDate are allowed to be set when XFinancialYears is set.");
			}
			// The XFYLast bounds are meaningful only together with a row limit, so setting either
			// one without it throws.
			if (((FXFYLastYearBeginDate != (TDateTime)(0)) && (FXFinancialYears == 0)))
				throw new Exception("TFinancialYearQuery.Validate: XFYLastYearBeginDate is not allowed to be set withou" +
				"t XFinancialYears beeing set.");
			if (((FXFYLastYearEndDate != (TDateTime)(0)) && (FXFinancialYears == 0)))
				throw new Exception("TFinancialYearQuery.Validate: XFYLastYearEndDate is not allowed to be set without" +
				" XFinancialYears beeing set.");
			// Counts how many begin-date criteria are set. For example, BeginDate and
			// BeginDateUpTo both set gives 2, which throws. A begin criterion combined with an end
			// criterion is still allowed.
			int Dummy = ((FBeginDate != (TDateTime)(0)) ? 1 : 0) + ((FBeginDateAsFrom != (TDateTime)(0)) ? 1 : 0) + ((FBeginDateUpTo != (TDateTime)(0)) ? 1 : 0);
			if (Dummy > 1)
				throw new Exception("TFinancialYearQuery.Validate: Several of the properties BeginDate, BeginDateAsFrom" +
				" and BeginDateUpTo are assigned.");
			Dummy = ((FEndDate != (TDateTime)(0)) ? 1 : 0) + ((FEndDateAsFrom != (TDateTime)(0)) ? 1 : 0) + ((FEndDateUpTo != (TDateTime)(0)) ? 1 : 0);
			if (Dummy > 1)
				throw new Exception("TFinancialYearQuery.Validate: Several of the properties EndDate, EndDateAsFrom an" +
				"d EndDateUpTo are assigned.");
		}
		
		internal string GetCommandText( )
		{
			string result = default(string);
			bool FirstEntry;
			string WhereClause;
			// Validation runs first, so an invalid combination throws instead of producing SQL.
			Validate();
			if (FXFinancialYears != 0)
				result = "SELECT TOP " + SysUtils.IntToStr(FXFinancialYears) +" * FROM FinancialYears";
			else
				result = "SELECT * FROM FinancialYears";
			// FirstEntry is shared by reference across every AddToSqlString call, so the helper
			// knows whether each condition is the first one added to WhereClause.
			FirstEntry = true;
			WhereClause = "";
			if (FFinancialYearUniqueId != -1)
				WhereClause = TMiscRoutines.AddToSqlString(WhereClause, Borland.Vcl.Units.SysUtils.Format("UniqueId = %d",
				new object[] {FFinancialYearUniqueId}), ref FirstEntry);
			if (FBeginDate != (TDateTime)(0))
				WhereClause = TMiscRoutines.AddToSqlString(WhereClause, Borland.Vcl.Units.SysUtils.Format("BeginDate = %s",
				new object[] {TAccountsDatabase.DateToSqlStr(FBeginDate)}), ref FirstEntry);
			if (FBeginDateAsFrom != (TDateTime)(0))
				WhereClause = TMiscRoutines.AddToSqlString(WhereClause, Borland.Vcl.Units.SysUtils.Format("BeginDate >= %s",
				new object[] {TAccountsDatabase.DateToSqlStr(FBeginDateAsFrom)}), ref FirstEntry);
			if (FBeginDateUpTo != (TDateTime)(0))
				WhereClause = TMiscRoutines.AddToSqlString(WhereClause, Borland.Vcl.Units.SysUtils.Format("BeginDate <= %s",
				new object[] {TAccountsDatabase.DateToSqlStr(FBeginDateUpTo)}), ref FirstEntry);
			if (FEndDate != (TDateTime)(0))
				WhereClause = TMiscRoutines.AddToSqlString(WhereClause, Borland.Vcl.Units.SysUtils.Format("EndDate = %s",
				new object[] {TAccountsDatabase.DateToSqlStr(FEndDate)}), ref FirstEntry);
			if (FEndDateAsFrom != (TDateTime)(0))
				WhereClause = TMiscRoutines.AddToSqlString(WhereClause, Borland.Vcl.Units.SysUtils.Format("EndDate >= %s",
				new object[] {TAccountsDatabase.DateToSqlStr(FEndDateAsFrom)}), ref FirstEntry);
			if (FEndDateUpTo != (TDateTime)(0))
				WhereClause = TMiscRoutines.AddToSqlString(WhereClause, Borland.Vcl.Units.SysUtils.Format("EndDate <= %s",
				new object[] {TAccountsDatabase.DateToSqlStr(FEndDateUpTo)}), ref FirstEntry);
			// Produces the same SQL shape as BeginDateUpTo, but Validate makes this branch
			// reachable only when a row limit is set.
			if (FXFYLastYearBeginDate != (TDateTime)(0))
				WhereClause = TMiscRoutines.AddToSqlString(WhereClause, Borland.Vcl.Units.SysUtils.Format("BeginDate <= %s",
				new object[] {TAccountsDatabase.DateToSqlStr(FXFYLastYearBeginDate)}), ref FirstEntry);
			if (FXFYLastYearEndDate != (TDateTime)(0))
				WhereClause = TMiscRoutines.AddToSqlString(WhereClause, Borland.Vcl.Units.SysUtils.Format("EndDate <= %s",
				new object[] {TAccountsDatabase.DateToSqlStr(FXFYLastYearEndDate)}), ref FirstEntry);
			// WHERE is appended only when at least one condition was added; with no criteria the
			// query selects every row.
			if (WhereClause != SysUtils.EmptyStr)
				result = result + " WHERE " + WhereClause;
			// A lookup by UniqueId gets no ORDER BY. Every other query gets whatever
			// GetOrderByCommandText returns, possibly empty, and each result ends with a
			// semicolon.
			if (FFinancialYearUniqueId != -1)
				result = result + ";";
			else
				result = result + GetOrderByCommandText() + ";";
			return result;
		}
		
		internal string GetOrderByCommandText( )
		{
			string result = default(string);
			// Changing the sort fields here persists on the object, so a later SortCompare also
			// uses EndDate descending once a row limit is set.
			if (FXFinancialYears != 0)
			{
				SetSortOrder(TFinancialYearSortOrder.fysoEndDate);
				SetSortDirection(TSortDirection.sdDescending);
			}
			if (FSortOrder != TFinancialYearSortOrder.fysoUnspecified)
			{
				switch (FSortOrder)
				{
					case TFinancialYearSortOrder.fysoUniqueId:
						result = " ORDER BY UniqueId %s";
						break;
					case TFinancialYearSortOrder.fysoBeginDate:
						result = " ORDER BY BeginDate %s";
						break;
					case TFinancialYearSortOrder.fysoEndDate:
						result = " ORDER BY EndDate %s";
						break;
					// An unlisted sort value leaves an empty string, and formatting it below still
					// yields an empty string.
					default:
						result = "";
						break;
				} 
				// Fills the %s placeholder. EndDate descending gives " ORDER BY EndDate DESC";
				// ascending leaves " ORDER BY EndDate " with a trailing space.
				if (FSortDirection == TSortDirection.sdDescending)
					result = Borland.Vcl.Units.SysUtils.Format(result, new object[] {"DESC"});
				else
					result = Borland.Vcl.Units.SysUtils.Format(result, new object[] {""});
			}
			else
			{
				result = "";
			}
			return result;
		}
		
		internal bool Filter( IFinancialYear FinancialYear )
		{
			bool result = default(bool);
			result = false;
			// Each nested test passes when its criterion is unset or matched, so the result is
			// true only if every criterion passes. Filter neither calls Validate nor applies the
			// row limit.
			if (((FFinancialYearUniqueId == -1) || (FinancialYear.UniqueId == FFinancialYearUniqueId)))
			{
				if (((FBeginDate == (TDateTime)(0)) || (FinancialYear.BeginDate == FBeginDate)))
				{
					if (((FBeginDateAsFrom == (TDateTime)(0)) || (FinancialYear.BeginDate >= FBeginDateAsFrom)))
					{
						if (((FBeginDateUpTo == (TDateTime)(0)) || (FinancialYear.BeginDate <= FBeginDateUpTo)))
						{
							if (((FEndDate == (TDateTime)(0)) || (FinancialYear.EndDate == FEndDate)))
							{
								if (((FEndDateAsFrom == (TDateTime)(0)) || (FinancialYear.EndDate >= FEndDateAsFrom)))
								{
									if (((FEndDateUpTo == (TDateTime)(0)) || (FinancialYear.EndDate <= FEndDateUpTo)))
									{
										if (((FXFYLastYearBeginDate == (TDateTime)(0)) || (FinancialYear.BeginDate <= FXFYLastYearBeginDate)))
										{
											if (((FXFYLastYearEndDate == (TDateTime)(0)) || (FinancialYear.EndDate <= FXFYLastYearEndDate)))
											{
												result = true;
											} 
										} 
									} 
								} 
							} 
						} 
					} 
				} 
			} 
			return result;
		}
		
		/// <summary>
		/// Compares two IFinancialYear items by FSortOrder. A negative result means CurrentItem
		/// sorts before SearchKey. Unspecified or unknown orders return 0, so every item compares
		/// as equal.
		/// </summary>
		internal int SortCompare( [IInterface()] object CurrentItem, [IInterface()] object SearchKey )
		{
			int result = default(int);
			if (FSortOrder != TFinancialYearSortOrder.fysoUnspecified)
			{
				switch (FSortOrder)
				{
					case TFinancialYearSortOrder.fysoUniqueId:
						// The difference of the ids is used directly. For example, ids 3 and 7
						// give -4, so 3 sorts first.
						result = ((IFinancialYear)CurrentItem).UniqueId - ((IFinancialYear)SearchKey).UniqueId;
						break;
					case TFinancialYearSortOrder.fysoBeginDate:
						// Math.Sign reduces the date difference to -1, 0 or 1, so fractional day
						// differences still order correctly.
						result = System.Math.Sign(((IFinancialYear)CurrentItem).BeginDate - ((IFinancialYear)SearchKey).BeginDate);
						break;
					case TFinancialYearSortOrder.fysoEndDate:
						result = System.Math.Sign(((IFinancialYear)CurrentItem).EndDate - ((IFinancialYear)SearchKey).EndDate);
						break;
					default:
						result = 0;
						break;
				} 
				// Negating turns ascending order into descending. For example, -4 becomes 4, so
				// the higher id sorts first.
				if (FSortDirection == TSortDirection.sdDescending)
					result = -result;
			}
			else
			{
				result = 0;
			}
			return result;
		}
		
		/// <summary>
		/// These sentinels, 0 for the count and dates and -1 for UniqueId, are what Validate,
		/// GetCommandText and Filter test to decide whether a criterion is set.
		/// </summary>
		public TFinancialYearQuery()
		{
			FXFinancialYears = 0;
			FXFYLastYearBeginDate = (TDateTime)(0);
			FXFYLastYearEndDate = (TDateTime)(0);
			FBeginDate = (TDateTime)(0);
			FBeginDateAsFrom = (TDateTime)(0);
			FBeginDateUpTo = (TDateTime)(0);
			FEndDate = (TDateTime)(0);
			FEndDateAsFrom = (TDateTime)(0);
			FEndDateUpTo = (TDateTime)(0);
			FFinancialYearUniqueId = -1;
		}
		
		/// <summary>
		/// Recovers the concrete query from its interface. The object must implement IGetInstance
		/// and return a TFinancialYearQuery, otherwise one of the casts throws
		/// InvalidCastException.
		/// </summary>
		public static TFinancialYearQuery GetInstance(IFinancialYearQuery FinancialYearQuery)
		{
			return (TFinancialYearQuery)((IGetInstance)FinancialYearQuery).GetInstance();
		}
		
		/// <summary>
		/// This and the following members only forward to TObjectHelper, passing this instance or
		/// the class reference Self.
		/// </summary>
		public void Free()
		{
			TObjectHelper.Free(this);
		}
		
		[return: TAliasType(typeof(__na21253d601aa31a4612b438b))]
		public __na21253d601aa31a4612b438b ClassType()
		{
			return TObjectHelper.ClassType(this);
		}
		
		[TMethod(4u)]
		public static string ClassName(TFinancialYearQueryClass Self)
		{
			return TObjectHelper.ClassName(Self);
		}
		
		[TMethod(4u)]
		public static bool ClassNameIs(TFinancialYearQueryClass Self, [In] string Name)
		{
			return TObjectHelper.ClassNameIs(Self, Name);
		}
		
		[TMethod(4u)]
		[return: TAliasType(typeof(__na21253d601aa31a4612b438b))]
		public static __na21253d601aa31a4612b438b ClassParent(TFinancialYearQueryClass Self)
		{
			return TObjectHelper.ClassParent(Self);
		}
		
		[TMethod(4u)]
		public static Type ClassInfo(TFinancialYearQueryClass Self)
		{
			return TObjectHelper.ClassInfo(Self);
		}
		
		[TMethod(4u)]
		public static bool InheritsFrom(TFinancialYearQueryClass Self, __na21253d601aa31a4612b438b AClass)
		{
			return TObjectHelper.InheritsFrom(Self, AClass);
		}
		
		[TMethod(4u)]
		public static MemberInfo MethodAddress(TFinancialYearQueryClass Self, [In] string AName)
		{
			return TObjectHelper.MethodAddress(Self, AName);
		}
		
		[TMethod(4u)]
		public static string MethodName(TFinancialYearQueryClass Self, MemberInfo ACode)
		{
			return TObjectHelper.MethodName(Self, ACode);
		}
		
		public object FieldAddress([In] string AName)
		{
			return TObjectHelper.FieldAddress(this, AName);
		}
		
		public void Dispatch( ref object Message )
		{
			TObjectHelper.Dispatch(this, ref Message);
		}
	}
}
