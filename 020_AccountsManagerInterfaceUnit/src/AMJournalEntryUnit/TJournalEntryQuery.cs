/*
 * Holds the filter and sort settings for fetching journal entries, and turns them into one SQL
 * SELECT statement. Integer filters use -1 for "not set", dates use 0, and the origin filter uses
 * an empty array. The two journal-id bounds are strings, so they record that they were set in
 * FGivenParameters. GetCommandText first calls Validate. It then picks the smallest join of
 * JournalEntries with Journals, Periods and FinancialYears that the chosen filters and sort order
 * need, adds one WHERE condition per filter, and appends the ORDER BY from GetOrderByCommandText.
 * For financial-year and period ranges it looks up begin dates through the database's
 * AccountsManager.
 */
using System;
using System.Runtime.InteropServices;
using Borland.Delphi;
using AccountsDbUnit;
using AccountsManagerInterfaceUnit;
using AMConstantsUnit;
using AMMiscellaneousRoutinesUnit;

namespace AMJournalEntryUnit
{
	[TUnitName("AMJournalEntryUnit")]
	public partial class TJournalEntryQuery : IJournalEntryQuery, IGetInstance
	{
		/// <summary>
		/// Holds -1 when unset; the constructor sets this and the other integer filters to -1.
		/// GetCommandText and Validate test against -1, so a real unique id of -1 cannot be used as
		/// a filter.
		/// </summary>
		internal int FFinancialYearUniqueId;
		/// <summary>
		/// Bounds of a financial-year range, given as financial-year unique ids. GetCommandText
		/// turns each bound into that year's begin date and compares the dates.
		/// </summary>
		internal int FFinancialYearAsFrom;
		internal int FFinancialYearUpTo;
		/// <summary>
		/// Bounds of a period range, given as period unique ids. Like the financial-year bounds,
		/// they are turned into period begin dates before comparing.
		/// </summary>
		internal int FPeriodAsFrom;
		internal int FPeriodUpTo;
		/// <summary>
		/// Bounds on a period's order number within its financial year. -1 means unset.
		/// </summary>
		internal sbyte FPeriodNumberAsFrom;
		internal sbyte FPeriodNumberUpTo;
		/// <summary>
		/// Date filters use 0 as "unset". The constructor sets all four to 0, so a date equal to 0
		/// cannot be used as a bound.
		/// </summary>
		internal TDateTime FJournalEntryDateAsFrom;
		internal TDateTime FJournalEntryDateUpTo;
		internal TDateTime FJournalEntryRegisteredDateAsFrom;
		internal TDateTime FJournalEntryRegisteredDateUpTo;
		internal int FJournalEntryUniqueId;
		internal int FJournalUniqueId;
		/// <summary>
		/// Strings have no sentinel value, so the setters of these two bounds also set a flag in
		/// FGivenParameters. Only that flag decides whether a bound is used, so an empty string can
		/// still be a real bound.
		/// </summary>
		internal string FJournalIdAsFrom;
		internal string FJournalIdUpTo;
		/// <summary>
		/// An empty array means no origin filter. A null array is treated the same way everywhere
		/// in this class.
		/// </summary>
		internal int[] FArrayOfJournalEntryOriginUniqueId;
		/// <summary>
		/// Null or empty leaves this filter and the original-id bounds below out of the query.
		/// </summary>
		internal string FJournalEntryId;
		internal string FJournalEntryOriginalId;
		internal string FJournalEntryOriginalIdAsFrom;
		internal string FJournalEntryOriginalIdUpTo;
		
		// Use ebBoth to not care about value in Cancelled field
		internal TExtendedBoolean FCancelled;
		
		/// <summary>
		/// Picks the ORDER BY columns. The enum's default value means no ORDER BY at all.
		/// </summary>
		internal TJournalEntrySortOrder FSortOrder;
		internal TSortDirection FSortDirection;
		
		// These are used to implement gets and sets of values that are not given at query creation.
		internal TGivenJournalEntryQueryParameters FGivenParameters;
		
		/// <summary>
		/// Set to 0 by the constructor. It is only stored and returned here.
		/// </summary>
		internal int FMaxRecords;
		
		internal int GetFinancialYearUniqueId()
		{
			return FFinancialYearUniqueId;
		}
		
		int IJournalEntryQuery.GetFinancialYearUniqueId()
		{
			return GetFinancialYearUniqueId();
		}
		
		
		internal void SetFinancialYearUniqueId(int AFinancialYearUniqueId)
		{
			FFinancialYearUniqueId = AFinancialYearUniqueId;
		}
		
		void IJournalEntryQuery.SetFinancialYearUniqueId(int AFinancialYearUniqueId)
		{
			SetFinancialYearUniqueId(AFinancialYearUniqueId);
		}
		
		
		internal int GetFinancialYearAsFrom()
		{
			return FFinancialYearAsFrom;
		}
		
		int IJournalEntryQuery.GetFinancialYearAsFrom()
		{
			return GetFinancialYearAsFrom();
		}
		
		
		internal void SetFinancialYearAsFrom(int AFinancialYearUniqueId)
		{
			FFinancialYearAsFrom = AFinancialYearUniqueId;
		}
		
		void IJournalEntryQuery.SetFinancialYearAsFrom(int AFinancialYearUniqueId)
		{
			SetFinancialYearAsFrom(AFinancialYearUniqueId);
		}
		
		
		internal int GetFinancialYearUpTo()
		{
			return FFinancialYearUpTo;
		}
		
		int IJournalEntryQuery.GetFinancialYearUpTo()
		{
			return GetFinancialYearUpTo();
		}
		
		
		internal void SetFinancialYearUpTo(int AFinancialYearUniqueId)
		{
			FFinancialYearUpTo = AFinancialYearUniqueId;
		}
		
		void IJournalEntryQuery.SetFinancialYearUpTo(int AFinancialYearUniqueId)
		{
			SetFinancialYearUpTo(AFinancialYearUniqueId);
		}
		
		
		internal int GetPeriodAsFrom()
		{
			return FPeriodAsFrom;
		}
		
		int IJournalEntryQuery.GetPeriodAsFrom()
		{
			return GetPeriodAsFrom();
		}
		
		
		internal void SetPeriodAsFrom(int APeriodUniqueId)
		{
			FPeriodAsFrom = APeriodUniqueId;
		}
		
		void IJournalEntryQuery.SetPeriodAsFrom(int APeriodUniqueId)
		{
			SetPeriodAsFrom(APeriodUniqueId);
		}
		
		
		internal int GetPeriodUpTo()
		{
			return FPeriodUpTo;
		}
		
		int IJournalEntryQuery.GetPeriodUpTo()
		{
			return GetPeriodUpTo();
		}
		
		
		internal void SetPeriodUpTo(int APeriodUniqueId)
		{
			FPeriodUpTo = APeriodUniqueId;
		}
		
		void IJournalEntryQuery.SetPeriodUpTo(int APeriodUniqueId)
		{
			SetPeriodUpTo(APeriodUniqueId);
		}
		
		
		internal sbyte GetPeriodNumberAsFrom()
		{
			return FPeriodNumberAsFrom;
		}
		
		sbyte IJournalEntryQuery.GetPeriodNumberAsFrom()
		{
			return GetPeriodNumberAsFrom();
		}
		
		
		internal void SetPeriodNumberAsFrom(sbyte APeriodNumber)
		{
			FPeriodNumberAsFrom = APeriodNumber;
		}
		
		void IJournalEntryQuery.SetPeriodNumberAsFrom(sbyte APeriodNumber)
		{
			SetPeriodNumberAsFrom(APeriodNumber);
		}
		
		
		internal sbyte GetPeriodNumberUpTo()
		{
			return FPeriodNumberUpTo;
		}
		
		sbyte IJournalEntryQuery.GetPeriodNumberUpTo()
		{
			return GetPeriodNumberUpTo();
		}
		
		
		internal void SetPeriodNumberUpTo(sbyte APeriodNumber)
		{
			FPeriodNumberUpTo = APeriodNumber;
		}
		
		void IJournalEntryQuery.SetPeriodNumberUpTo(sbyte APeriodNumber)
		{
			SetPeriodNumberUpTo(APeriodNumber);
		}
		
		[return: TDate]internal TDateTime GetJournalEntryDateAsFrom()
		{
			return FJournalEntryDateAsFrom;
		}
		
		TDateTime IJournalEntryQuery.GetJournalEntryDateAsFrom()
		{
			return GetJournalEntryDateAsFrom();
		}
		
		
		internal void SetJournalEntryDateAsFrom([TDate]TDateTime ADate)
		{
			FJournalEntryDateAsFrom = ADate;
		}
		
		void IJournalEntryQuery.SetJournalEntryDateAsFrom(TDateTime ADate)
		{
			SetJournalEntryDateAsFrom(ADate);
		}
		
		[return: TDate]internal TDateTime GetJournalEntryDateUpTo()
		{
			return FJournalEntryDateUpTo;
		}
		
		TDateTime IJournalEntryQuery.GetJournalEntryDateUpTo()
		{
			return GetJournalEntryDateUpTo();
		}
		
		
		internal void SetJournalEntryDateUpTo([TDate]TDateTime ADate)
		{
			FJournalEntryDateUpTo = ADate;
		}
		
		void IJournalEntryQuery.SetJournalEntryDateUpTo(TDateTime ADate)
		{
			SetJournalEntryDateUpTo(ADate);
		}
		
		[return: TDate]internal TDateTime GetJournalEntryRegisteredDateAsFrom()
		{
			return FJournalEntryRegisteredDateAsFrom;
		}
		
		TDateTime IJournalEntryQuery.GetJournalEntryRegisteredDateAsFrom()
		{
			return GetJournalEntryRegisteredDateAsFrom();
		}
		
		
		internal void SetJournalEntryRegisteredDateAsFrom([TDate]TDateTime ADate)
		{
			FJournalEntryRegisteredDateAsFrom = ADate;
		}
		
		void IJournalEntryQuery.SetJournalEntryRegisteredDateAsFrom(TDateTime ADate)
		{
			SetJournalEntryRegisteredDateAsFrom(ADate);
		}
		
		[return: TDate]internal TDateTime GetJournalEntryRegisteredDateUpTo()
		{
			return FJournalEntryRegisteredDateUpTo;
		}
		
		TDateTime IJournalEntryQuery.GetJournalEntryRegisteredDateUpTo()
		{
			return GetJournalEntryRegisteredDateUpTo();
		}
		
		
		internal void SetJournalEntryRegisteredDateUpTo([TDate]TDateTime ADate)
		{
			FJournalEntryRegisteredDateUpTo = ADate;
		}
		
		void IJournalEntryQuery.SetJournalEntryRegisteredDateUpTo(TDateTime ADate)
		{
			SetJournalEntryRegisteredDateUpTo(ADate);
		}
		
		
		internal int GetJournalEntryUniqueId()
		{
			return FJournalEntryUniqueId;
		}
		
		int IJournalEntryQuery.GetJournalEntryUniqueId()
		{
			return GetJournalEntryUniqueId();
		}
		
		
		internal void SetJournalEntryUniqueId(int AJournalEntryUniqueId)
		{
			FJournalEntryUniqueId = AJournalEntryUniqueId;
		}
		
		void IJournalEntryQuery.SetJournalEntryUniqueId(int AJournalEntryUniqueId)
		{
			SetJournalEntryUniqueId(AJournalEntryUniqueId);
		}
		
		
		internal int GetJournalUniqueId()
		{
			return FJournalUniqueId;
		}
		
		int IJournalEntryQuery.GetJournalUniqueId()
		{
			return GetJournalUniqueId();
		}
		
		
		internal void SetJournalUniqueId(int AJournalUniqueId)
		{
			FJournalUniqueId = AJournalUniqueId;
		}
		
		void IJournalEntryQuery.SetJournalUniqueId(int AJournalUniqueId)
		{
			SetJournalUniqueId(AJournalUniqueId);
		}
		
		
		internal string GetJournalIdAsFrom()
		{
			return FJournalIdAsFrom;
		}
		
		string IJournalEntryQuery.GetJournalIdAsFrom()
		{
			return GetJournalIdAsFrom();
		}
		
		
		internal void SetJournalIdAsFrom([In]string AJournalId)
		{
			FJournalIdAsFrom = AJournalId;
			// Records that the bound was given, so GetCommandText joins Journals and filters on
			// J.JournalId even when the value is empty.
			FGivenParameters = FGivenParameters | TGivenJournalEntryQueryParameters.gjeqpJournalIdAsFrom;
		}
		
		void IJournalEntryQuery.SetJournalIdAsFrom(string AJournalId)
		{
			SetJournalIdAsFrom(AJournalId);
		}
		
		
		internal string GetJournalIdUpTo()
		{
			return FJournalIdUpTo;
		}
		
		string IJournalEntryQuery.GetJournalIdUpTo()
		{
			return GetJournalIdUpTo();
		}
		
		
		internal void SetJournalIdUpTo([In]string AJournalId)
		{
			FJournalIdUpTo = AJournalId;
			// Same flag handling as the lower bound, using the upper-bound flag.
			FGivenParameters = FGivenParameters | TGivenJournalEntryQueryParameters.gjeqpJournalIdUpTo;
		}
		
		void IJournalEntryQuery.SetJournalIdUpTo(string AJournalId)
		{
			SetJournalIdUpTo(AJournalId);
		}
		
		
		/// <summary>
		/// Returns the single origin id only when the array holds exactly one element. It returns
		/// -1 when the array is empty, null or holds two or more ids. For example, [7] gives 7,
		/// while [7, 9] gives -1.
		/// </summary>
		internal int GetJournalEntryOriginUniqueId()
		{
			int Result;
			if ((FArrayOfJournalEntryOriginUniqueId != null ? FArrayOfJournalEntryOriginUniqueId.Length : 0) == 1)
			Result = FArrayOfJournalEntryOriginUniqueId[0];
			else
			Result = -1;
			return Result;
		}
		
		int IJournalEntryQuery.GetJournalEntryOriginUniqueId()
		{
			return GetJournalEntryOriginUniqueId();
		}
		
		
		internal void SetJournalEntryOriginUniqueId(int AJournalEntryOriginUniqueId)
		{
			// -1 clears the filter to an empty array. Any other value replaces the whole array
			// with a one-element array, dropping ids set earlier through
			// SetArrayOfJournalEntryOriginUniqueId.
			if (AJournalEntryOriginUniqueId != -1)
			{
				FArrayOfJournalEntryOriginUniqueId = new int[0 + 1];
				FArrayOfJournalEntryOriginUniqueId[0] = AJournalEntryOriginUniqueId;
			}
			else
			FArrayOfJournalEntryOriginUniqueId = new int[0];
		}
		
		void IJournalEntryQuery.SetJournalEntryOriginUniqueId(int AJournalEntryOriginUniqueId)
		{
			SetJournalEntryOriginUniqueId(AJournalEntryOriginUniqueId);
		}
		
		
		internal int[] GetArrayOfJournalEntryOriginUniqueId()
		{
			return FArrayOfJournalEntryOriginUniqueId;
		}
		
		int[] IJournalEntryQuery.GetArrayOfJournalEntryOriginUniqueId()
		{
			return GetArrayOfJournalEntryOriginUniqueId();
		}
		
		
		internal void SetArrayOfJournalEntryOriginUniqueId(int[] AArrayOfJournalEntryOriginUniqueId)
		{
			// Stores the caller's array reference as is. A null or empty array means no origin
			// filter.
			FArrayOfJournalEntryOriginUniqueId = AArrayOfJournalEntryOriginUniqueId;
		}
		
		void IJournalEntryQuery.SetArrayOfJournalEntryOriginUniqueId(int[] AArrayOfJournalEntryOriginUniqueId)
		{
			SetArrayOfJournalEntryOriginUniqueId(AArrayOfJournalEntryOriginUniqueId);
		}
		
		
		internal string GetJournalEntryId()
		{
			return FJournalEntryId;
		}
		
		string IJournalEntryQuery.GetJournalEntryId()
		{
			return GetJournalEntryId();
		}
		
		
		internal void SetJournalEntryId([In]string AJournalEntryId)
		{
			FJournalEntryId = AJournalEntryId;
		}
		
		void IJournalEntryQuery.SetJournalEntryId(string AJournalEntryId)
		{
			SetJournalEntryId(AJournalEntryId);
		}
		
		
		internal string GetJournalEntryOriginalId()
		{
			return FJournalEntryOriginalId;
		}
		
		string IJournalEntryQuery.GetJournalEntryOriginalId()
		{
			return GetJournalEntryOriginalId();
		}
		
		
		internal void SetJournalEntryOriginalId([In]string AJournalEntryOriginalId)
		{
			FJournalEntryOriginalId = AJournalEntryOriginalId;
		}
		
		void IJournalEntryQuery.SetJournalEntryOriginalId(string AJournalEntryOriginalId)
		{
			SetJournalEntryOriginalId(AJournalEntryOriginalId);
		}
		
		
		internal string GetJournalEntryOriginalIdAsFrom()
		{
			return FJournalEntryOriginalIdAsFrom;
		}
		
		string IJournalEntryQuery.GetJournalEntryOriginalIdAsFrom()
		{
			return GetJournalEntryOriginalIdAsFrom();
		}
		
		
		internal void SetJournalEntryOriginalIdAsFrom([In]string AJournalEntryOriginalId)
		{
			FJournalEntryOriginalIdAsFrom = AJournalEntryOriginalId;
		}
		
		void IJournalEntryQuery.SetJournalEntryOriginalIdAsFrom(string AJournalEntryOriginalId)
		{
			SetJournalEntryOriginalIdAsFrom(AJournalEntryOriginalId);
		}
		
		
		internal string GetJournalEntryOriginalIdUpTo()
		{
			return FJournalEntryOriginalIdUpTo;
		}
		
		string IJournalEntryQuery.GetJournalEntryOriginalIdUpTo()
		{
			return GetJournalEntryOriginalIdUpTo();
		}
		
		
		internal void SetJournalEntryOriginalIdUpTo([In]string AJournalEntryOriginalId)
		{
			FJournalEntryOriginalIdUpTo = AJournalEntryOriginalId;
		}
		
		void IJournalEntryQuery.SetJournalEntryOriginalIdUpTo(string AJournalEntryOriginalId)
		{
			SetJournalEntryOriginalIdUpTo(AJournalEntryOriginalId);
		}
		
		
		internal TExtendedBoolean GetCancelled()
		{
			return FCancelled;
		}
		
		TExtendedBoolean IJournalEntryQuery.GetCancelled()
		{
			return GetCancelled();
		}
		
		
		internal void SetCancelled(TExtendedBoolean AValue)
		{
			FCancelled = AValue;
		}
		
		void IJournalEntryQuery.SetCancelled(TExtendedBoolean AValue)
		{
			SetCancelled(AValue);
		}
		
		
		internal TJournalEntrySortOrder GetSortOrder()
		{
			return FSortOrder;
		}
		
		TJournalEntrySortOrder IJournalEntryQuery.GetSortOrder()
		{
			return GetSortOrder();
		}
		
		
		internal void SetSortOrder(TJournalEntrySortOrder Value)
		{
			FSortOrder = Value;
		}
		
		void IJournalEntryQuery.SetSortOrder(TJournalEntrySortOrder Value)
		{
			SetSortOrder(Value);
		}
		
		
		internal TSortDirection GetSortDirection()
		{
			return FSortDirection;
		}
		
		TSortDirection IJournalEntryQuery.GetSortDirection()
		{
			return GetSortDirection();
		}
		
		
		internal void SetSortDirection(TSortDirection Value)
		{
			FSortDirection = Value;
		}
		
		void IJournalEntryQuery.SetSortDirection(TSortDirection Value)
		{
			SetSortDirection(Value);
		}
		
		
		internal object GetInstance()
		{
			return this;
		}
		
		object IGetInstance.GetInstance()
		{
			return GetInstance();
		}
		
		internal void Validate()
		{
			// A single financial year and a financial-year range cannot both be set. Each adds its
			// own WHERE condition, and the range may also need the FinancialYears join.
			if (FFinancialYearUniqueId != -1)
			{
				if (FFinancialYearAsFrom != -1 || FFinancialYearUpTo != -1)
				throw new Exception("TJournalEntryQuery.Validate: Using both FinancialYearUniqueId and FinancialYearAsFrom/FinancialYearUpTo.");
			}
			
			// A journal unique id cannot be combined with a journal-id bound. The check reads the
			// given-flags, not the string values, so an empty bound still counts as set.
			if (FJournalUniqueId != -1)
			{
				if ((FGivenParameters & TGivenJournalEntryQueryParameters.gjeqpJournalIdAsFrom) != 0 || (FGivenParameters & TGivenJournalEntryQueryParameters.gjeqpJournalIdUpTo) != 0)
				throw new Exception("TJournalEntryQuery.Validate: Using both JournalUniqueId and JournalIdAsFrom/JournalIdUpTo.");
			}
		}

		internal string GetCommandText(TAccountsDatabase DB)
		{
			string Result;
			bool JournalIdIsNeeded;
			ev QueryType;
			string CommandText;
			bool Empty;
			string WhereStr;
			TDateTime tmpBeginDateFY;
			TDateTime tmpEndDateFY;
			TDateTime tmpBeginDatePeriod;
			TDateTime tmpEndDatePeriod;
			// Validate runs first, so invalid combinations throw before any SQL is built.
			Validate();
			// These two sort orders put J.JournalId in their ORDER BY, so they always need the
			// Journals join. Any other sort order needs the join only when a journal-id bound was
			// given.
			switch (FSortOrder)
			{
				case TJournalEntrySortOrder.jesoJournalIdJournalEntryIdJournalEntryDateEtc:
				case TJournalEntrySortOrder.jesoJournalEntryDateJournalIdJournalEntryId:
					
					JournalIdIsNeeded = true;
					break;
				
				default:
					if ((FGivenParameters & TGivenJournalEntryQueryParameters.gjeqpJournalIdAsFrom) != 0 || (FGivenParameters & TGivenJournalEntryQueryParameters.gjeqpJournalIdUpTo) != 0)
					JournalIdIsNeeded = true;
					else
						JournalIdIsNeeded = false;
					break;
			}
			
			if (!JournalIdIsNeeded)
			{
				// Use JournalEntries alone if not JournalId is pertinent.
				CommandText = "SELECT * FROM JournalEntries JE";
			}
			else
			{
				// Use Journals and JournalEntries if JournalId is pertinent.
				CommandText = "SELECT JE.*, J.JournalId FROM Journals J INNER JOIN JournalEntries JE ON J.UniqueId = JE.JournalUniqueId";
			}
			
			// When there is no narrowing of any kind, the WHERE clause is skipped.
			if (!(FFinancialYearUniqueId == -1 && FFinancialYearAsFrom == -1 && FFinancialYearUpTo == -1 && FPeriodAsFrom == -1 && FPeriodUpTo == -1 && FPeriodNumberAsFrom == -1 && FPeriodNumberUpTo == -1 && FJournalEntryDateAsFrom == 0 && FJournalEntryDateUpTo == 0 && FJournalEntryRegisteredDateAsFrom == 0 && FJournalEntryRegisteredDateUpTo == 0 && FJournalEntryUniqueId == -1 && FJournalUniqueId == -1 && (FArrayOfJournalEntryOriginUniqueId != null ? FArrayOfJournalEntryOriginUniqueId.Length : 0) == 0 && string.IsNullOrEmpty(FJournalEntryId) && string.IsNullOrEmpty(FJournalEntryOriginalId) && string.IsNullOrEmpty(FJournalEntryOriginalIdAsFrom) && string.IsNullOrEmpty(FJournalEntryOriginalIdUpTo) && FCancelled == TExtendedBoolean.ebBoth && FGivenParameters == 0))
			{
				// Use WhereStr to put the WHERE string collected in the string below and then concatenate
				// WHERE with WhereStr at the end of the routine.
				Empty = true;
				// Empty is passed by reference to each TMiscRoutines.AddToSqlString call along
				// with the growing WhereStr.
				WhereStr = "";
				// The FinancialYears table is joined only for a financial-year range with
				// different bounds, because those conditions compare FY.BeginDate. When both
				// bounds are the same year, the filter becomes P.FinancialYearUniqueId, so joining
				// Periods is enough.
				if (FFinancialYearAsFrom != -1 || FFinancialYearUpTo != -1)
				{
					if (FFinancialYearAsFrom != FFinancialYearUpTo)
					{
						QueryType = ev.ttuJournalEntryAndPeriodAndFinancialYear;
					}
					else
					QueryType = ev.ttuJournalEntryAndPeriod;
				}
				else
				{
					// The && binds tighter than the || operators. A period range needs Periods
					// only when its bounds differ, because equal bounds become a JE.PeriodUniqueId
					// test. A period-number bound always needs Periods. A single financial year
					// needs Periods for P.FinancialYearUniqueId. For example, from-period 5 and
					// to-period 5 with nothing else set gives ttuJournalEntry; from-period 5 with
					// no upper bound gives ttuJournalEntryAndPeriod.
					if (FFinancialYearUniqueId != -1 || FFinancialYearAsFrom != -1 || FFinancialYearUpTo != -1 || ((FPeriodAsFrom != -1 || FPeriodUpTo != -1) && FPeriodAsFrom != FPeriodUpTo || FPeriodNumberAsFrom != -1 || FPeriodNumberUpTo != -1))
					QueryType = ev.ttuJournalEntryAndPeriod;
					else
						QueryType = ev.ttuJournalEntry;
				}
				
				// QueryType ttuJournalEntry matches no case here, so the SELECT chosen above is
				// kept.
				switch (QueryType)
				{
					case ev.ttuJournalEntryAndPeriod:
						// Use Periods and JournalEntries if FinancialYear, Period number, or 
						// Period dates are pertinent.
						if (!JournalIdIsNeeded)
						{
							// Replaces the earlier SELECT. Column names left unqualified in later
							// conditions must still resolve without ambiguity across the joined
							// tables.
							CommandText = "SELECT JE.* FROM Periods P INNER JOIN JournalEntries JE ON P.UniqueId = JE.PeriodUniqueId";
						}
						else
						{
							// The Journals join is nested inside the Periods join so J.JournalId
							// stays available for journal-id filters and sort orders.
							CommandText = "SELECT JE.*, J.JournalId FROM Periods P INNER JOIN (Journals J INNER JOIN JournalEntries JE ON J.UniqueId = JE.JournalUniqueId) ON P.UniqueId = JE.PeriodUniqueId";
						}
						break;
					
					case ev.ttuJournalEntryAndPeriodAndFinancialYear:
						// Use FinancialYears, Periods, and JournalEntries if FinancialYear, Period
						// number, or Period dates are pertinent, and not just a single FinancialYear.
						if (!JournalIdIsNeeded)
						{
							CommandText = "SELECT JE.* FROM (FinancialYears FY INNER JOIN Periods P ON FY.UniqueId = P.FinancialYearUniqueId) INNER JOIN JournalEntries JE ON P.UniqueId = JE.PeriodUniqueId";
						}
						else
						{
							CommandText = "SELECT JE.*, J.JournalId FROM FinancialYears FY INNER JOIN (Periods P INNER JOIN (Journals J INNER JOIN JournalEntries JE ON J.UniqueId = JE.JournalUniqueId) ON P.UniqueId = JE.PeriodUniqueId) ON FY.UniqueId = P.FinancialYearUniqueId";
						}
						break;
				}
				
				if (FJournalEntryUniqueId != -1)
				{
					// A unique-id match also makes the method skip ORDER BY at the end.
					WhereStr = TMiscRoutines.AddToSqlString(WhereStr, Borland.Vcl.Units.SysUtils.Format("(JE.UniqueId = %d)", (new System.Object[]{FJournalEntryUniqueId})), ref Empty);
				}
				
				if (FJournalUniqueId != -1)
				{
					WhereStr = TMiscRoutines.AddToSqlString(WhereStr, Borland.Vcl.Units.SysUtils.Format("(JournalUniqueId = %d)", (new System.Object[]{FJournalUniqueId})), ref Empty);
				}
				
				if ((FArrayOfJournalEntryOriginUniqueId != null ? FArrayOfJournalEntryOriginUniqueId.Length : 0) != 0)
				{
					// DynamicIntegerArrayToSqlStr supplies the list inside IN (...).
					WhereStr = TMiscRoutines.AddToSqlString(WhereStr, Borland.Vcl.Units.SysUtils.Format("(JournalEntryOriginUniqueId IN (%s))", (new System.Object[]{TMiscRoutines.DynamicIntegerArrayToSqlStr(FArrayOfJournalEntryOriginUniqueId)})), ref Empty);
				}
				
				if (!string.IsNullOrEmpty(FJournalEntryId))
				{
					// QuotedStr wraps the value in single quotes and doubles any quote inside it,
					// so it becomes a SQL string literal.
					WhereStr = TMiscRoutines.AddToSqlString(WhereStr, Borland.Vcl.Units.SysUtils.Format("(JournalEntryId = %s)", (new System.Object[]{Borland.Vcl.Units.SysUtils.QuotedStr(FJournalEntryId)})), ref Empty);
				}
				
				if (!string.IsNullOrEmpty(FJournalEntryOriginalId))
				{
					WhereStr = TMiscRoutines.AddToSqlString(WhereStr, Borland.Vcl.Units.SysUtils.Format("(JournalEntryOriginalId = %s)", (new System.Object[]{Borland.Vcl.Units.SysUtils.QuotedStr(FJournalEntryOriginalId)})), ref Empty);
				}
				
				// ebBoth adds no condition. Any other value is turned into SQL by
				// TAccountsDatabase.ExtendedBooleanToSqlStr.
				if (FCancelled != TExtendedBoolean.ebBoth)
				{
					WhereStr = TMiscRoutines.AddToSqlString(WhereStr, Borland.Vcl.Units.SysUtils.Format("(Cancelled = %s)", (new System.Object[]{AccountsDbUnit.TAccountsDatabase.ExtendedBooleanToSqlStr(FCancelled)})), ref Empty);
				}
				
				// Four cases from the two given-flags: only the lower bound gives >=, only the
				// upper gives <=, both give = when the strings are equal and BETWEEN otherwise,
				// and neither adds nothing. For the equality test, null and empty count as equal.
				if ((FGivenParameters & TGivenJournalEntryQueryParameters.gjeqpJournalIdAsFrom) != 0 && (FGivenParameters & TGivenJournalEntryQueryParameters.gjeqpJournalIdUpTo) == 0)
				{
					WhereStr = TMiscRoutines.AddToSqlString(WhereStr, Borland.Vcl.Units.SysUtils.Format("J.JournalId >= %s", (new System.Object[]{Borland.Vcl.Units.SysUtils.QuotedStr(FJournalIdAsFrom)})), ref Empty);
				}
				else
				{
					if ((FGivenParameters & TGivenJournalEntryQueryParameters.gjeqpJournalIdAsFrom) == 0 && (FGivenParameters & TGivenJournalEntryQueryParameters.gjeqpJournalIdUpTo) != 0)
					{
						WhereStr = TMiscRoutines.AddToSqlString(WhereStr, Borland.Vcl.Units.SysUtils.Format("J.JournalId <= %s", (new System.Object[]{Borland.Vcl.Units.SysUtils.QuotedStr(FJournalIdUpTo)})), ref Empty);
					}
					else
					{
						if ((FGivenParameters & TGivenJournalEntryQueryParameters.gjeqpJournalIdAsFrom) != 0 && (FGivenParameters & TGivenJournalEntryQueryParameters.gjeqpJournalIdUpTo) != 0)
						{
							if (string.CompareOrdinal(FJournalIdAsFrom ?? "", FJournalIdUpTo ?? "") == 0)
							{
								WhereStr = TMiscRoutines.AddToSqlString(WhereStr, Borland.Vcl.Units.SysUtils.Format("J.JournalId = %s", (new System.Object[]{Borland.Vcl.Units.SysUtils.QuotedStr(FJournalIdAsFrom)})), ref Empty);
							}
							else
							{
								WhereStr = TMiscRoutines.AddToSqlString(WhereStr, Borland.Vcl.Units.SysUtils.Format("J.JournalId BETWEEN %s AND %s", (new System.Object[]{Borland.Vcl.Units.SysUtils.QuotedStr(FJournalIdAsFrom), Borland.Vcl.Units.SysUtils.QuotedStr(FJournalIdUpTo)})), ref Empty);
							}
						}
					}
				}
				
				// The column is padded on the left with spaces to 30 characters and compared as
				// text. The bound goes through LeftPadJournalEntryOriginalId before being quoted.
				// The rule is which of the two strings is non-empty, not a given-flag, so an empty
				// bound counts as unset.
				if (!string.IsNullOrEmpty(FJournalEntryOriginalIdAsFrom) && string.IsNullOrEmpty(FJournalEntryOriginalIdUpTo))
				{
					WhereStr = TMiscRoutines.AddToSqlString(WhereStr, Borland.Vcl.Units.SysUtils.Format("(Space(30 - Len(JournalEntryOriginalId)) + JournalEntryOriginalId >= %s)", (new System.Object[]{Borland.Vcl.Units.SysUtils.QuotedStr(AMMiscellaneousRoutinesUnit.TMiscRoutines.LeftPadJournalEntryOriginalId(FJournalEntryOriginalIdAsFrom))})), ref Empty);
				}
				else
				{
					if (string.IsNullOrEmpty(FJournalEntryOriginalIdAsFrom) && !string.IsNullOrEmpty(FJournalEntryOriginalIdUpTo))
					{
						WhereStr = TMiscRoutines.AddToSqlString(WhereStr, Borland.Vcl.Units.SysUtils.Format("(Space(30 - Len(JournalEntryOriginalId)) + JournalEntryOriginalId <= %s)", (new System.Object[]{Borland.Vcl.Units.SysUtils.QuotedStr(AMMiscellaneousRoutinesUnit.TMiscRoutines.LeftPadJournalEntryOriginalId(FJournalEntryOriginalIdUpTo))})), ref Empty);
					}
					else
					{
						if (!string.IsNullOrEmpty(FJournalEntryOriginalIdAsFrom) && !string.IsNullOrEmpty(FJournalEntryOriginalIdUpTo))
						{
							// Equal bounds use a plain match on the stored column with the
							// unpadded value. Only a real range compares padded forms.
							if (string.CompareOrdinal(FJournalEntryOriginalIdAsFrom, FJournalEntryOriginalIdUpTo) == 0)
							{
								WhereStr = TMiscRoutines.AddToSqlString(WhereStr, Borland.Vcl.Units.SysUtils.Format("(JournalEntryOriginalId = %s)", (new System.Object[]{Borland.Vcl.Units.SysUtils.QuotedStr(FJournalEntryOriginalIdAsFrom)})), ref Empty);
							}
							else
							{
								WhereStr = TMiscRoutines.AddToSqlString(WhereStr, Borland.Vcl.Units.SysUtils.Format("(Space(30 - Len(JournalEntryOriginalId)) + JournalEntryOriginalId BETWEEN %s AND %s)", (new System.Object[]{Borland.Vcl.Units.SysUtils.QuotedStr(AMMiscellaneousRoutinesUnit.TMiscRoutines.LeftPadJournalEntryOriginalId(FJournalEntryOriginalIdAsFrom)), Borland.Vcl.Units.SysUtils.QuotedStr(AMMiscellaneousRoutinesUnit.TMiscRoutines.LeftPadJournalEntryOriginalId(FJournalEntryOriginalIdUpTo))})), ref Empty);
							}
						}
					}
				}
				
				// Uses the Periods alias P. The QueryType choice above makes sure Periods is
				// joined whenever this id is set.
				if (FFinancialYearUniqueId != -1)
				{
					WhereStr = TMiscRoutines.AddToSqlString(WhereStr, Borland.Vcl.Units.SysUtils.Format("(P.FinancialYearUniqueId = %d)", (new System.Object[]{FFinancialYearUniqueId})), ref Empty);
				}
				
				// Each range bound is a financial-year unique id, turned into that year's
				// BeginDate by a separate query per bound. An id that does not match exactly one
				// year yields 0.
				if (FFinancialYearAsFrom != -1)
				{
					tmpBeginDateFY = TJournalEntryQuery.GetAcceptableFinancialYearBeginDate(FFinancialYearAsFrom, DB);
				}
				else
				tmpBeginDateFY = 0;
				
				if (FFinancialYearUpTo != -1)
				{
					// The upper bound also uses the year's begin date, not its end date.
					// FY.BeginDate <= that date still includes the upper year itself, because its
					// own begin date equals the bound.
					tmpEndDateFY = TJournalEntryQuery.GetAcceptableFinancialYearBeginDate(FFinancialYearUpTo, DB);
				}
				else
				tmpEndDateFY = 0;
				
				if (FFinancialYearAsFrom != -1 && FFinancialYearUpTo == -1)
				{
					WhereStr = TMiscRoutines.AddToSqlString(WhereStr, Borland.Vcl.Units.SysUtils.Format("(FY.BeginDate >= %s)", (new System.Object[]{AccountsDbUnit.TAccountsDatabase.DateToSqlStr(tmpBeginDateFY)})), ref Empty);
				}
				else
				{
					if (FFinancialYearAsFrom == -1 && FFinancialYearUpTo != -1)
					{
						WhereStr = TMiscRoutines.AddToSqlString(WhereStr, Borland.Vcl.Units.SysUtils.Format("(FY.BeginDate <= %s)", (new System.Object[]{AccountsDbUnit.TAccountsDatabase.DateToSqlStr(tmpEndDateFY)})), ref Empty);
					}
					else
					{
						if (FFinancialYearAsFrom != -1 && FFinancialYearUpTo != -1)
						{
							// Equal bounds skip the date comparison and match the year id
							// directly. This is the case where QueryType left FinancialYears out
							// of the join.
							if (FFinancialYearAsFrom == FFinancialYearUpTo)
							{
								WhereStr = TMiscRoutines.AddToSqlString(WhereStr, Borland.Vcl.Units.SysUtils.Format("(P.FinancialYearUniqueId = %d)", (new System.Object[]{FFinancialYearAsFrom})), ref Empty);
							}
							else
							{
								WhereStr = TMiscRoutines.AddToSqlString(WhereStr, Borland.Vcl.Units.SysUtils.Format("(FY.BeginDate BETWEEN %s AND %s)", (new System.Object[]{AccountsDbUnit.TAccountsDatabase.DateToSqlStr(tmpBeginDateFY), AccountsDbUnit.TAccountsDatabase.DateToSqlStr(tmpEndDateFY)})), ref Empty);
							}
						}
					}
				}
				
				// Period bounds are handled the same way as financial-year bounds: each id becomes
				// that period's BeginDate, or 0 if the lookup does not return exactly one period.
				if (FPeriodAsFrom != -1)
				{
					tmpBeginDatePeriod = TJournalEntryQuery.GetAcceptablePeriodBeginDate(FPeriodAsFrom, DB);
				}
				else
				tmpBeginDatePeriod = 0;
				
				if (FPeriodUpTo != -1)
				{
					tmpEndDatePeriod = TJournalEntryQuery.GetAcceptablePeriodBeginDate(FPeriodUpTo, DB);
				}
				else
				tmpEndDatePeriod = 0;
				
				if (FPeriodAsFrom != -1 && FPeriodUpTo == -1)
				{
					WhereStr = TMiscRoutines.AddToSqlString(WhereStr, Borland.Vcl.Units.SysUtils.Format("(P.BeginDate >= %s)", (new System.Object[]{AccountsDbUnit.TAccountsDatabase.DateToSqlStr(tmpBeginDatePeriod)})), ref Empty);
				}
				else
				{
					if (FPeriodAsFrom == -1 && FPeriodUpTo != -1)
					{
						WhereStr = TMiscRoutines.AddToSqlString(WhereStr, Borland.Vcl.Units.SysUtils.Format("(P.BeginDate <= %s)", (new System.Object[]{AccountsDbUnit.TAccountsDatabase.DateToSqlStr(tmpEndDatePeriod)})), ref Empty);
					}
					else
					{
						if (FPeriodAsFrom != -1 && FPeriodUpTo != -1)
						{
							// Equal period bounds compare JE.PeriodUniqueId directly, which is why
							// QueryType may leave Periods unjoined in this case.
							if (FPeriodAsFrom == FPeriodUpTo)
							{
								WhereStr = TMiscRoutines.AddToSqlString(WhereStr, Borland.Vcl.Units.SysUtils.Format("(JE.PeriodUniqueId = %d)", (new System.Object[]{FPeriodAsFrom})), ref Empty);
							}
							else
							{
								WhereStr = TMiscRoutines.AddToSqlString(WhereStr, Borland.Vcl.Units.SysUtils.Format("(P.BeginDate BETWEEN %s AND %s)", (new System.Object[]{AccountsDbUnit.TAccountsDatabase.DateToSqlStr(tmpBeginDatePeriod), AccountsDbUnit.TAccountsDatabase.DateToSqlStr(tmpEndDatePeriod)})), ref Empty);
							}
						}
					}
				}
				
				// Period numbers are sbyte. They are tested against -1 and inserted with %d, with
				// the same four-case pattern as the other ranges.
				if (FPeriodNumberAsFrom != -1 && FPeriodNumberUpTo == -1)
				{
					WhereStr = TMiscRoutines.AddToSqlString(WhereStr, Borland.Vcl.Units.SysUtils.Format("(P.OrderNumberWithinFinancialYear >= %d)", (new System.Object[]{FPeriodNumberAsFrom})), ref Empty);
				}
				else
				{
					if (FPeriodNumberAsFrom == -1 && FPeriodNumberUpTo != -1)
					{
						WhereStr = TMiscRoutines.AddToSqlString(WhereStr, Borland.Vcl.Units.SysUtils.Format("(P.OrderNumberWithinFinancialYear <= %d)", (new System.Object[]{FPeriodNumberUpTo})), ref Empty);
					}
					else
					{
						if (FPeriodNumberAsFrom != -1 && FPeriodNumberUpTo != -1)
						{
							if (FPeriodNumberAsFrom == FPeriodNumberUpTo)
							{
								WhereStr = TMiscRoutines.AddToSqlString(WhereStr, Borland.Vcl.Units.SysUtils.Format("(P.OrderNumberWithinFinancialYear = %d)", (new System.Object[]{FPeriodNumberAsFrom})), ref Empty);
							}
							else
							{
								WhereStr = TMiscRoutines.AddToSqlString(WhereStr, Borland.Vcl.Units.SysUtils.Format("(P.OrderNumberWithinFinancialYear BETWEEN %d AND %d)", (new System.Object[]{FPeriodNumberAsFrom, FPeriodNumberUpTo})), ref Empty);
							}
						}
					}
				}
				
				// Dates use 0 as unset. Equal bounds give an equality test, different bounds give
				// BETWEEN, and DateToSqlStr writes each date as SQL.
				if (FJournalEntryDateAsFrom != 0 && FJournalEntryDateUpTo == 0)
				{
					WhereStr = TMiscRoutines.AddToSqlString(WhereStr, Borland.Vcl.Units.SysUtils.Format("(JournalEntryDate >= %s)", (new System.Object[]{AccountsDbUnit.TAccountsDatabase.DateToSqlStr(FJournalEntryDateAsFrom)})), ref Empty);
				}
				else
				{
					if (FJournalEntryDateAsFrom == 0 && FJournalEntryDateUpTo != 0)
					{
						WhereStr = TMiscRoutines.AddToSqlString(WhereStr, Borland.Vcl.Units.SysUtils.Format("(JournalEntryDate <= %s)", (new System.Object[]{AccountsDbUnit.TAccountsDatabase.DateToSqlStr(FJournalEntryDateUpTo)})), ref Empty);
					}
					else
					{
						if (FJournalEntryDateAsFrom != 0 && FJournalEntryDateUpTo != 0)
						{
							if (FJournalEntryDateAsFrom == FJournalEntryDateUpTo)
							{
								WhereStr = TMiscRoutines.AddToSqlString(WhereStr, Borland.Vcl.Units.SysUtils.Format("(JournalEntryDate = %s)", (new System.Object[]{AccountsDbUnit.TAccountsDatabase.DateToSqlStr(FJournalEntryDateAsFrom)})), ref Empty);
							}
							else
							{
								WhereStr = TMiscRoutines.AddToSqlString(WhereStr, Borland.Vcl.Units.SysUtils.Format("(JournalEntryDate BETWEEN %s AND %s)", (new System.Object[]{AccountsDbUnit.TAccountsDatabase.DateToSqlStr(FJournalEntryDateAsFrom), AccountsDbUnit.TAccountsDatabase.DateToSqlStr(FJournalEntryDateUpTo)})), ref Empty);
							}
						}
					}
				}
				
				// Same four-case rule as the entry date, applied to the registered date.
				if (FJournalEntryRegisteredDateAsFrom != 0 && FJournalEntryRegisteredDateUpTo == 0)
				{
					WhereStr = TMiscRoutines.AddToSqlString(WhereStr, Borland.Vcl.Units.SysUtils.Format("(JournalEntryRegisteredDate >= %s)", (new System.Object[]{AccountsDbUnit.TAccountsDatabase.DateToSqlStr(FJournalEntryRegisteredDateAsFrom)})), ref Empty);
				}
				else
				{
					if (FJournalEntryRegisteredDateAsFrom == 0 && FJournalEntryRegisteredDateUpTo != 0)
					{
						WhereStr = TMiscRoutines.AddToSqlString(WhereStr, Borland.Vcl.Units.SysUtils.Format("(JournalEntryRegisteredDate <= %s)", (new System.Object[]{AccountsDbUnit.TAccountsDatabase.DateToSqlStr(FJournalEntryRegisteredDateUpTo)})), ref Empty);
					}
					else
					{
						if (FJournalEntryRegisteredDateAsFrom != 0 && FJournalEntryRegisteredDateUpTo != 0)
						{
							if (FJournalEntryRegisteredDateAsFrom == FJournalEntryRegisteredDateUpTo)
							{
								WhereStr = TMiscRoutines.AddToSqlString(WhereStr, Borland.Vcl.Units.SysUtils.Format("(JournalEntryRegisteredDate = %s)", (new System.Object[]{AccountsDbUnit.TAccountsDatabase.DateToSqlStr(FJournalEntryRegisteredDateAsFrom)})), ref Empty);
							}
							else
							{
								WhereStr = TMiscRoutines.AddToSqlString(WhereStr, Borland.Vcl.Units.SysUtils.Format("(JournalEntryRegisteredDate BETWEEN %s AND %s)", (new System.Object[]{AccountsDbUnit.TAccountsDatabase.DateToSqlStr(FJournalEntryRegisteredDateAsFrom), AccountsDbUnit.TAccountsDatabase.DateToSqlStr(FJournalEntryRegisteredDateUpTo)})), ref Empty);
							}
						}
					}
				}
				
				// WhereStr is appended as built, after the single " WHERE " keyword.
				CommandText = CommandText + " WHERE " + WhereStr;
			}
			
			// A filter on one journal entry unique id matches at most that entry, so no ORDER BY
			// is appended. Every statement ends with a semicolon.
			if (FJournalEntryUniqueId != -1)
			CommandText = CommandText + ";";
			else
				CommandText = CommandText + GetOrderByCommandText() + ";";
			
			Result = CommandText;
			return Result;
		}
		
		internal string GetOrderByCommandText()
		{
			string Result;
			// A zero (default) sort order returns an empty string without reaching the switch.
			if (FSortOrder != default(TJournalEntrySortOrder))
			{
				// Each template has one %s. Each later %0:s reuses argument 0 in Delphi's Format,
				// so the single direction argument applies to every column. For example,
				// jesoJournalEntryDate with sdDescending gives " ORDER BY JournalEntryDate DESC,
				// JournalEntryRegisteredDate DESC".
				switch (FSortOrder)
				{
					case TJournalEntrySortOrder.jesoUniqueId:
						Result = " ORDER BY JE.UniqueId %s";
						break;
					
					case TJournalEntrySortOrder.jesoJournalEntryId:
					case TJournalEntrySortOrder.jesoJournalEntryOriginalId:
						// Both ids are padded on the left with spaces inside SQL, to 30 and 51
						// characters, so they sort by their right-aligned text form. This
						// expression matches the one used in the original-id range filters.
						Result = " ORDER BY Space(30 - Len(JournalEntryOriginalId)) + JournalEntryOriginalId %s, Space(51 - Len(JournalEntryId)) + JournalEntryId %0:s";
						break;
					
					case TJournalEntrySortOrder.jesoJournalEntryIdJournalEntryDateEtc:
						Result = " ORDER BY Space(30 - Len(JournalEntryOriginalId)) + JournalEntryOriginalId %s, Space(51 - Len(JournalEntryId)) + JournalEntryId %0:s, JournalEntryDate %0:s, JournalEntryRegisteredDate %0:s";
						break;
					
					case TJournalEntrySortOrder.jesoJournalIdJournalEntryIdJournalEntryDateEtc:
						// J.JournalId comes first, which is why GetCommandText treats this sort
						// order as needing the Journals join.
						Result = " ORDER BY J.JournalId %s, Space(30 - Len(JournalEntryOriginalId)) + JournalEntryOriginalId %0:s, Space(51 - Len(JournalEntryId)) + JournalEntryId %0:s, JournalEntryDate %0:s, JournalEntryRegisteredDate %0:s";
						break;
					
					case TJournalEntrySortOrder.jesoJournalEntryDateJournalEntryId:
						Result = " ORDER BY JournalEntryDate %s, Space(30 - Len(JournalEntryOriginalId)) + JournalEntryOriginalId %0:s, Space(51 - Len(JournalEntryId)) + JournalEntryId %0:s";
						break;
					
					case TJournalEntrySortOrder.jesoJournalEntryDateJournalIdJournalEntryId:
						// Also uses J.JournalId, so GetCommandText joins Journals for this order
						// too.
						Result = " ORDER BY JournalEntryDate %s, J.JournalId %0:s, Space(30 - Len(JournalEntryOriginalId)) + JournalEntryOriginalId %0:s, Space(51 - Len(JournalEntryId)) + JournalEntryId %0:s";
						break;
					
					case TJournalEntrySortOrder.jesoJournalEntryText:
						Result = " ORDER BY JournalEntryText %s";
						break;
					
					case TJournalEntrySortOrder.jesoJournalEntryDate:
						Result = " ORDER BY JournalEntryDate %s, JournalEntryRegisteredDate %0:s";
						break;
					
					case TJournalEntrySortOrder.jesoJournalEntryRegisteredDate:
						Result = " ORDER BY JournalEntryRegisteredDate %s, JournalEntryDate %0:s";
						break;
					
					case TJournalEntrySortOrder.jesoJournalEntrySignature:
						Result = " ORDER BY JournalEntrySignature %s";
						break;
					
					// An empty template passes through Format unchanged, so the result is "".
					case TJournalEntrySortOrder.jesoUnspecified:
					default:
						Result = "";
						break;
					
				}
				
				// Ascending fills every placeholder with an empty string and relies on SQL's
				// default ascending order. This leaves an extra space before each comma, which SQL
				// ignores.
				if (FSortDirection == TSortDirection.sdDescending)
				Result = Borland.Vcl.Units.SysUtils.Format(Result, (new System.Object[]{"DESC"}));
				else
					Result = Borland.Vcl.Units.SysUtils.Format(Result, (new System.Object[]{""}));
			}
			else
			Result = "";
			
			return Result;
		}
		
		internal int GetMaxRecords()
		{
			return FMaxRecords;
		}
		
		int IJournalEntryQuery.GetMaxRecords()
		{
			return GetMaxRecords();
		}
		
		
		internal void SetMaxRecords(int Value)
		{
			FMaxRecords = Value;
		}
		
		void IJournalEntryQuery.SetMaxRecords(int Value)
		{
			SetMaxRecords(Value);
		}
		
		/// <summary>
		/// Sets every filter to its "unset" value. The exceptions are FCancelled, set to ebFalse
		/// instead of ebBoth, and the string and sort fields, which keep their language defaults.
		/// </summary>
		public TJournalEntryQuery()
		{
			FFinancialYearUniqueId = -1;
			FFinancialYearAsFrom = -1;
			FFinancialYearUpTo = -1;
			FPeriodAsFrom = -1;
			FPeriodUpTo = -1;
			FPeriodNumberAsFrom = -1;
			FPeriodNumberUpTo = -1;
			FJournalEntryDateAsFrom = 0;
			FJournalEntryDateUpTo = 0;
			FJournalEntryRegisteredDateAsFrom = 0;
			FJournalEntryRegisteredDateUpTo = 0;
			FJournalEntryUniqueId = -1;
			FJournalUniqueId = -1;
			// Starts as an empty array, not null, so the length checks see zero.
			FArrayOfJournalEntryOriginUniqueId = new int[0];
			FCancelled = TExtendedBoolean.ebFalse;
			FMaxRecords = 0;
		}

		/// <summary>
		/// Gets the concrete object behind an IJournalEntryQuery through IGetInstance. The cast
		/// throws if the object does not implement IGetInstance or is not a TJournalEntryQuery.
		/// </summary>
		public static TJournalEntryQuery GetInstance(IJournalEntryQuery JournalEntryQuery)
		{
			return (TJournalEntryQuery) ((IGetInstance)JournalEntryQuery).GetInstance();
		}
		
		/// <summary>
		/// Runs a separate financial-year query by unique id. It returns BeginDate only when
		/// exactly one year comes back, and 0 otherwise. That 0 is still placed into the SQL
		/// comparison by GetCommandText.
		/// </summary>
		[return: TDate]private static TDateTime GetAcceptableFinancialYearBeginDate(int AFinancialYearUniqueId, TAccountsDatabase DB)
		{
			TDateTime Result;
			IFinancialYearQuery FinancialYearQuery;
			IFinancialYearList FinancialYears;
			FinancialYearQuery = DB.AccountsManager.NewFinancialYearQuery();
			FinancialYearQuery.FinancialYearUniqueId = AFinancialYearUniqueId;
			FinancialYears = DB.AccountsManager.GetFinancialYearList(FinancialYearQuery);
			if (FinancialYears.Count == 1)
			{
				Result = FinancialYears[0].BeginDate;
			}
			else
			{
				Result = 0;
			}
			
			return Result;
		}
		
		/// <summary>
		/// Same lookup pattern for periods: the BeginDate of the one matching period, or 0 when
		/// zero or several periods match.
		/// </summary>
		[return: TDate]private static TDateTime GetAcceptablePeriodBeginDate(int APeriodUniqueId, TAccountsDatabase DB)
		{
			TDateTime Result;
			IPeriodQuery PeriodQuery;
			IPeriodList Periods;
			PeriodQuery = DB.AccountsManager.NewPeriodQuery();
			PeriodQuery.PeriodUniqueId = APeriodUniqueId;
			Periods = DB.AccountsManager.GetPeriodList(PeriodQuery);
			if (Periods.Count == 1)
			{
				Result = Periods[0].BeginDate;
			}
			else
			{
				Result = 0;
			}
			
			return Result;
		}
		
		/// <summary>
		/// The three join shapes GetCommandText chooses among: JournalEntries alone, JournalEntries
		/// with Periods, or with both Periods and FinancialYears. Journals may be added to any of
		/// these.
		/// </summary>
		internal enum ev : byte { ttuJournalEntry, ttuJournalEntryAndPeriod, ttuJournalEntryAndPeriodAndFinancialYear }
	}
}
