/*
 * Static helpers on TCompData read and write typed values in an address-keyed model tree owned by
 * a storage unit, and keep a list of financial years under /root/years. The typed getters and
 * setters cast the storage unit to TAuditStorageUnit, resolve an address through its ModelManager,
 * and cast the found model to the expected value type. A null storage unit or an unresolved
 * address gives a zero-like default on reads and leaves the tree unchanged on writes. Company
 * fundamentals all live under year 1's fundamentaldata branch, and each of their setters first
 * calls CreateFundamentalDataModel. Financial-year periods are stored as ISO 8601 strings and are
 * mirrored into the AccountsManager and KeyRatioManager when years are set, added or deleted. A
 * last group formats today's date and supplies fixed report captions and signer names.
 */
using System;
using Borland.Delphi;
using Borland.Vcl;
using Borland.Vcl.Units;
using BaseAppStorageUnit;
using AuditStorageUnit;
using MvModelUnit;
using MvUtilsUnit;
using MvNavigationTreeUnit;
using MvFundamentalDataUnit;
using MvModelViewControlsUnit;
using SignatureFrameUnit;
using AMUtilitiesUnit;
using CYVEVIADateUnit;

namespace CompDataUnit
{
	public partial class TCompData
	{
		/// <summary>
		/// Looks up the form item registered under the type name of TMvFundamentalDataModel in the
		/// storage unit's tree model and calls FormDataNeeded on it. The fundamental-data setters
		/// run this before each write, since the typed setters below silently skip any address they
		/// cannot resolve.
		/// </summary>
		internal static void CreateFundamentalDataModel(TBaseAppStorageUnit AppStorageUnit)
		{
			TMvFormItemMd.FindFormItemMd(typeof(TMvFundamentalDataModel).Name, ((TAuditStorageUnit)AppStorageUnit).GetTreeModel(true)).FormDataNeeded();
		}

		/// <summary>
		/// Resolves aAddress through the ModelManager and returns the model's boolean value. A null
		/// storage unit and an unknown address both give false, so a caller cannot tell a stored
		/// false from a missing model. A model of another type at that address makes the cast to
		/// TBoolMd throw InvalidCastException.
		/// </summary>
		public static bool GetBoolMdValue(TBaseAppStorageUnit AppStorageUnit, string aAddress)
		{
			TMd theStdModel;
			bool result = false;
			if (AppStorageUnit != null)
			{
				theStdModel = ((TAuditStorageUnit)AppStorageUnit).ModelManager.GetModelWithAddress(aAddress);
				if (theStdModel != null)
				{
					result = ((TBoolMd)theStdModel).Value;
				}
			}
			return result;
		}

		/// <summary>
		/// Writing counterpart of GetBoolMdValue: the value is stored only when the address
		/// resolves, and a null storage unit or unknown address is ignored without any error, so
		/// callers that need the value to land must make sure the model exists first.
		/// </summary>
		public static void SetBoolMdValue(TBaseAppStorageUnit AppStorageUnit, string aAddress, bool aValue)
		{
			TMd theStdModel;
			if (AppStorageUnit != null)
			{
				theStdModel = ((TAuditStorageUnit)AppStorageUnit).ModelManager.GetModelWithAddress(aAddress);
				if (theStdModel != null)
				{
					((TBoolMd)theStdModel).Value = aValue;
				}
			}
		}

		/// <summary>
		/// Same lookup-and-cast path as GetBoolMdValue but for TStrMd, with the empty string as the
		/// default for a null storage unit or unresolved address.
		/// </summary>
		public static string GetStrMdValue(TBaseAppStorageUnit AppStorageUnit, string aAddress)
		{
			TMd theStrModel;
			string result = "";
			if (AppStorageUnit != null)
			{
				theStrModel = ((TAuditStorageUnit)AppStorageUnit).ModelManager.GetModelWithAddress(aAddress);
				if (theStrModel != null)
				{
					result = ((TStrMd)theStrModel).Value;
				}
			}
			return result;
		}

		/// <summary>
		/// Writes only when the address resolves to a model; otherwise the call changes nothing and
		/// reports nothing.
		/// </summary>
		public static void SetStrMdValue(TBaseAppStorageUnit AppStorageUnit, string aAddress, string aValue)
		{
			TMd theStrModel;
			if (AppStorageUnit != null)
			{
				theStrModel = ((TAuditStorageUnit)AppStorageUnit).ModelManager.GetModelWithAddress(aAddress);
				if (theStrModel != null)
				{
					((TStrMd)theStrModel).Value = aValue;
				}
			}
		}

		/// <summary>
		/// Returns 0 when the storage unit is null or the address does not resolve, so for callers
		/// 0 also stands for "not present".
		/// </summary>
		public static double GetFloatMdValue(TBaseAppStorageUnit AppStorageUnit, string aAddress)
		{
			TMd theFloatModel;
			double result = 0d;
			if (AppStorageUnit != null)
			{
				theFloatModel = ((TAuditStorageUnit)AppStorageUnit).ModelManager.GetModelWithAddress(aAddress);
				if (theFloatModel != null)
				{
					result = ((TFloatMd)theFloatModel).Value;
				}
			}
			return result;
		}

		/// <summary>
		/// Float counterpart of SetStrMdValue; unresolved addresses are ignored.
		/// </summary>
		public static void SetFloatMdValue(TBaseAppStorageUnit AppStorageUnit, string aAddress, double aValue)
		{
			TMd theFloatModel;
			if (AppStorageUnit != null)
			{
				theFloatModel = ((TAuditStorageUnit)AppStorageUnit).ModelManager.GetModelWithAddress(aAddress);
				if (theFloatModel != null)
				{
					((TFloatMd)theFloatModel).Value = aValue;
				}
			}
		}

		/// <summary>
		/// Returns a TDateTime of 0 when nothing is found; members further down treat 0 as "no
		/// date", for example the IsImported checks compare the result with 0.
		/// </summary>
		public static TDateTime GetDateMdValue(TBaseAppStorageUnit AppStorageUnit, string aAddress)
		{
			TMd theDateModel;
			TDateTime result = 0;
			if (AppStorageUnit != null)
			{
				theDateModel = ((TAuditStorageUnit)AppStorageUnit).ModelManager.GetModelWithAddress(aAddress);
				if (theDateModel != null)
				{
					result = ((TDateMd)theDateModel).Value;
				}
			}
			return result;
		}

		/// <summary>
		/// Writing 0 through this method is how the closing-account import setters clear a stored
		/// date.
		/// </summary>
		public static void SetDateMdValue(TBaseAppStorageUnit AppStorageUnit, string aAddress, TDateTime aValue)
		{
			TMd theDateModel;
			if (AppStorageUnit != null)
			{
				theDateModel = ((TAuditStorageUnit)AppStorageUnit).ModelManager.GetModelWithAddress(aAddress);
				if (theDateModel != null)
				{
					((TDateMd)theDateModel).Value = aValue;
				}
			}
		}

		/// <summary>
		/// Integer counterpart of the getters above; 0 is the default for a null storage unit or
		/// unresolved address.
		/// </summary>
		public static int GetIntMdValue(TBaseAppStorageUnit AppStorageUnit, string aAddress)
		{
			TMd theIntModel;
			int result = 0;
			if (AppStorageUnit != null)
			{
				theIntModel = ((TAuditStorageUnit)AppStorageUnit).ModelManager.GetModelWithAddress(aAddress);
				if (theIntModel != null)
				{
					result = ((TIntMd)theIntModel).Value;
				}
			}
			return result;
		}

		public static void SetIntMdValue(TBaseAppStorageUnit AppStorageUnit, string aAddress, int aValue)
		{
			TMd theIntModel;
			if (AppStorageUnit != null)
			{
				theIntModel = ((TAuditStorageUnit)AppStorageUnit).ModelManager.GetModelWithAddress(aAddress);
				if (theIntModel != null)
				{
					((TIntMd)theIntModel).Value = aValue;
				}
			}
		}

		/// <summary>
		/// Appends aAddStr to aOrgStr with a hyphen between them, skipping empty parts so no
		/// leading, trailing or doubled hyphen appears. Example: ("", "46") gives "46", then ("46",
		/// "") stays "46", then ("46", "8") gives "46-8". A null aOrgStr with a null or empty
		/// aAddStr is returned as null.
		/// </summary>
		public static string AddWithDelimiter(string aOrgStr, string aAddStr)
		{
			string result = aOrgStr;
			if (!string.IsNullOrEmpty(aAddStr))
			{
				if (!string.IsNullOrEmpty(aOrgStr))
					result += "-";
				result += aAddStr;
			}
			return result;
		}

		/// <summary>
		/// Builds the 1-based address prefix of one financial year, for example 3 gives
		/// "/root/years[3]/". Callers append a child name directly after it, so the trailing slash
		/// is required. Zero or a negative year throws instead of producing an address.
		/// </summary>
		public static string MakeYearsStr(int aYear)
		{
			string result = "";
			if (aYear > 0)
				result = "/root/years[" + SysUtils.IntToStr(aYear) + "]/";
			else
				throw new Exception("No specified year is given in method.");
			return result;
		}

		/// <summary>
		/// Company details are always read from year 1's fundamental data branch, whichever
		/// financial year is being worked on.
		/// </summary>
		public static string GetCompanyIdNo(TBaseAppStorageUnit AppStorageUnit)
		{
			if (AppStorageUnit != null)
				return GetStrMdValue(AppStorageUnit, "/root/years[1]/fundamentaldata/fundamental data/corporate-idno-edit");
			else
				return "";
		}

		/// <summary>
		/// Like every fundamental-data setter below, this runs CreateFundamentalDataModel and then
		/// writes; a null storage unit skips both steps.
		/// </summary>
		public static void SetCompanyIdNo(TBaseAppStorageUnit AppStorageUnit, string aValue)
		{
			if (AppStorageUnit != null)
			{
				CreateFundamentalDataModel(AppStorageUnit);
				SetStrMdValue(AppStorageUnit, "/root/years[1]/fundamentaldata/fundamental data/corporate-idno-edit", aValue);
			}
		}

		/// <summary>
		/// Joins the start and end dates with " - ". Each half is the empty string when its date is
		/// missing, so a year with no dates gives " - " rather than "".
		/// </summary>
		public static string GetWholeFinancialYear(TBaseAppStorageUnit AppStorageUnit, int aYear = 1)
		{
			if (AppStorageUnit != null)
				return GetStartFinancialYear(AppStorageUnit, aYear) + " - " + GetEndFinancialYear(AppStorageUnit, aYear);
			else
				return "";
		}

		/// <summary>
		/// Reads the year's start as an ISO 8601 string, parses it with
		/// TCyveviaDate.ISO8601StrToDateTime and reformats it with SysUtils.DateToStr, so the text
		/// follows the process's short date settings. A missing model or an empty string yields "".
		/// </summary>
		public static string GetStartFinancialYear(TBaseAppStorageUnit AppStorageUnit, int aYear = 1)
		{
			TMd theFinancialYearSourceModel;
			string result = "";
			if (AppStorageUnit != null)
			{
				// MakeYearsStr runs after the null check, so aYear <= 0 throws only when a storage
				// unit is given.
				theFinancialYearSourceModel = ((TAuditStorageUnit)AppStorageUnit).ModelManager.GetModelWithAddress(MakeYearsStr(aYear) + "financial-year-start-edit");
				// The emptiness test keeps empty strings away from the parser; year 1 holds empty
				// strings after SetFinancialYear clears it.
				if (theFinancialYearSourceModel != null && !string.IsNullOrEmpty(((TStrMd)theFinancialYearSourceModel).Value))
					result = SysUtils.DateToStr(TCyveviaDate.ISO8601StrToDateTime(((TStrMd)theFinancialYearSourceModel).Value));
			}
			return result;
		}

		/// <summary>
		/// End-date twin of GetStartFinancialYear, reading financial-year-end-edit under the same
		/// empty-result rules.
		/// </summary>
		public static string GetEndFinancialYear(TBaseAppStorageUnit AppStorageUnit, int aYear = 1)
		{
			TMd theFinancialYearSourceModel;
			string result = "";
			if (AppStorageUnit != null)
			{
				theFinancialYearSourceModel = ((TAuditStorageUnit)AppStorageUnit).ModelManager.GetModelWithAddress(MakeYearsStr(aYear) + "financial-year-end-edit");
				if (theFinancialYearSourceModel != null && !string.IsNullOrEmpty(((TStrMd)theFinancialYearSourceModel).Value))
					result = SysUtils.DateToStr(TCyveviaDate.ISO8601StrToDateTime(((TStrMd)theFinancialYearSourceModel).Value));
			}
			return result;
		}

		/// <summary>
		/// Formats the year's start date with the TDateRules mask XXYYZZ through a temporary
		/// TCyveviaDate, instead of the locale format used by GetStartFinancialYear; "" when the
		/// start is missing or empty.
		/// </summary>
		public static string GetStartFinancialYearShortFormat(TBaseAppStorageUnit AppStorageUnit, int aYear = 1)
		{
			TMd theFinancialYearSourceModel;
			string result = "";
			TCyveviaDate Date1;
			if (AppStorageUnit != null)
			{
				theFinancialYearSourceModel = ((TAuditStorageUnit)AppStorageUnit).ModelManager.GetModelWithAddress(MakeYearsStr(aYear) + "financial-year-start-edit");
				if (theFinancialYearSourceModel != null && !string.IsNullOrEmpty(((TStrMd)theFinancialYearSourceModel).Value))
				{
					result = "";
					Date1 = new TCyveviaDate();
					// The temporary TCyveviaDate is freed even if parsing the stored string throws.
					try
					{
						// The parsed TDateTime is loaded into the date object through
						// DelphiDateFactor, which is what ConvertDateToMask then reads.
						Date1.DelphiDateFactor = TCyveviaDate.ISO8601StrToDateTime(((TStrMd)theFinancialYearSourceModel).Value);
						result = TDateRules.GetInstance().ConvertDateToMask(Date1, TDateRules.XXYYZZ);
					}
					finally
					{
						Date1.Free();
					}
				}
			}
			return result;
		}

		/// <summary>
		/// Same as the start variant but reads financial-year-end-edit; "" when the end is missing
		/// or empty.
		/// </summary>
		public static string GetEndFinancialYearShortFormat(TBaseAppStorageUnit AppStorageUnit, int aYear = 1)
		{
			TMd theFinancialYearSourceModel;
			string result = "";
			TCyveviaDate Date1;
			if (AppStorageUnit != null)
			{
				theFinancialYearSourceModel = ((TAuditStorageUnit)AppStorageUnit).ModelManager.GetModelWithAddress(MakeYearsStr(aYear) + "financial-year-end-edit");
				if (theFinancialYearSourceModel != null && !string.IsNullOrEmpty(((TStrMd)theFinancialYearSourceModel).Value))
				{
					result = "";
					Date1 = new TCyveviaDate();
					try
					{
						Date1.DelphiDateFactor = TCyveviaDate.ISO8601StrToDateTime(((TStrMd)theFinancialYearSourceModel).Value);
						result = TDateRules.GetInstance().ConvertDateToMask(Date1, TDateRules.XXYYZZ);
					}
					finally
					{
						Date1.Free();
					}
				}
			}
			return result;
		}

		/// <summary>
		/// Returns the year's start as a TDateTime, with 0 standing for a missing or empty start.
		/// FindFinancialYearIndex, IsFinancialYear, IsFinancialYearACalendarYear, GetRYearFld and
		/// GetFinancialYearOnlyAsYear all build on this and its end-date twin.
		/// </summary>
		public static TDateTime GetStartFinancialYearTDateTime(TBaseAppStorageUnit AppStorageUnit, int aYear = 1)
		{
			TMd theFinancialYearSourceModel;
			TDateTime result = 0;
			if (AppStorageUnit != null)
			{
				theFinancialYearSourceModel = ((TAuditStorageUnit)AppStorageUnit).ModelManager.GetModelWithAddress(MakeYearsStr(aYear) + "financial-year-start-edit");
				if (theFinancialYearSourceModel != null && !string.IsNullOrEmpty(((TStrMd)theFinancialYearSourceModel).Value))
					result = TCyveviaDate.ISO8601StrToDateTime(((TStrMd)theFinancialYearSourceModel).Value);
			}
			return result;
		}

		/// <summary>
		/// End-date twin of GetStartFinancialYearTDateTime; 0 when the end is missing or empty.
		/// </summary>
		public static TDateTime GetEndFinancialYearTDateTime(TBaseAppStorageUnit AppStorageUnit, int aYear = 1)
		{
			TMd theFinancialYearSourceModel;
			TDateTime result = 0;
			if (AppStorageUnit != null)
			{
				theFinancialYearSourceModel = ((TAuditStorageUnit)AppStorageUnit).ModelManager.GetModelWithAddress(MakeYearsStr(aYear) + "financial-year-end-edit");
				if (theFinancialYearSourceModel != null && !string.IsNullOrEmpty(((TStrMd)theFinancialYearSourceModel).Value))
					result = TCyveviaDate.ISO8601StrToDateTime(((TStrMd)theFinancialYearSourceModel).Value);
			}
			return result;
		}

		/// <summary>
		/// Counts the child models of /root/years, which includes years whose dates are empty; 0
		/// when the storage unit is null or the years node is absent.
		/// </summary>
		public static int GetFinancialYearCount(TBaseAppStorageUnit AppStorageUnit)
		{
			TMd theFinancialYearSourceModel;
			int result = 0;
			if (AppStorageUnit != null)
			{
				theFinancialYearSourceModel = ((TAuditStorageUnit)AppStorageUnit).ModelManager.GetModelWithAddress("/root/years");
				if (theFinancialYearSourceModel != null)
					result = theFinancialYearSourceModel.ModelCount();
			}
			return result;
		}

		/// <summary>
		/// Scans years 1 to the year count and returns the 1-based index of the first whose stored
		/// start and end both equal the given dates, or -1. The TDateTime comparison is exact, so a
		/// time-of-day fraction must match too. Example: with two years stored and a match on the
		/// second, the result is 2; a zero date, a null storage unit or no match gives -1.
		/// </summary>
		public static int FindFinancialYearIndex(TBaseAppStorageUnit AppStorageUnit, TDateTime FromDate, TDateTime ToDate)
		{
			int Count;
			int Index;
			int Res = -1;
			if (AppStorageUnit == null || ((FromDate == 0) || (ToDate == 0)))
				return Res;
			Count = GetFinancialYearCount(AppStorageUnit);
			// Each pass re-reads and re-parses both dates from the model tree, so the cost grows
			// with the number of years.
			for (Index = 1; Index <= Count; Index++)
			{
				if ((GetStartFinancialYearTDateTime(AppStorageUnit, Index) == FromDate) && (GetEndFinancialYearTDateTime(AppStorageUnit, Index) == ToDate))
				{
					Res = Index;
					break;
				}
			}
			return Res;
		}

		/// <summary>
		/// Gives the calendar years of a financial year: "2023" when start and end fall in the same
		/// year, "2023/2024" when they span two. An empty string comes back for a null storage unit
		/// or a zero start date.
		/// </summary>
		public static string GetFinancialYearOnlyAsYear(TBaseAppStorageUnit AppStorageUnit, int aYear = 1)
		{
			TCyveviaDate StartDate, EndDate;
			if (AppStorageUnit != null)
			{
				StartDate = new TCyveviaDate();
				EndDate = new TCyveviaDate();
				// The returns inside the try still run the finally block, so both date objects are
				// freed on every path.
				try
				{
					StartDate.DelphiDateFactor = GetStartFinancialYearTDateTime(AppStorageUnit, aYear);
					// A zero start means no stored start date, in which case the end date is never
					// read.
					if (StartDate.DelphiDateFactor != 0)
					{
						EndDate.DelphiDateFactor = GetEndFinancialYearTDateTime(AppStorageUnit, aYear);
						if (StartDate.Year == EndDate.Year)
							return SysUtils.IntToStr(StartDate.Year);
						else
							return SysUtils.IntToStr(StartDate.Year) + "/" + SysUtils.IntToStr(EndDate.Year);
					}
					else
						return "";
				}
				finally
				{
					StartDate.Free();
					EndDate.Free();
				}
			}
			else
				return "";
		}

		/// <summary>
		/// True only for a period from 1 January to 31 December of one year: 2023-01-01 to
		/// 2023-12-31 gives true, while 2023-07-01 to 2024-06-30 or 2023-01-01 to 2023-12-30 give
		/// false. A null storage unit or a missing date gives false because the getters return 0.
		/// </summary>
		public static bool IsFinancialYearACalendarYear(TBaseAppStorageUnit AppStorageUnit, int aYear = 1)
		{
			bool result = false;
			TDateTime StartDate = GetStartFinancialYearTDateTime(AppStorageUnit, aYear);
			TDateTime EndDate = GetEndFinancialYearTDateTime(AppStorageUnit, aYear);
			ushort StartYear = new ushort();
			ushort StartMonth = new ushort();
			ushort StartDay = new ushort();
			ushort EndYear = new ushort();
			ushort EndMonth = new ushort();
			ushort EndDay = new ushort();
			// Decoding is skipped for zero dates, so no year, month or day is derived from an
			// unset value.
			if (StartDate != 0 && EndDate != 0)
			{
				SysUtils.DecodeDate(StartDate, ref StartYear, ref StartMonth, ref StartDay);
				SysUtils.DecodeDate(EndDate, ref EndYear, ref EndMonth, ref EndDay);
				result = ((StartYear == EndYear) && (StartMonth == 1) && (StartDay == 1) && (EndMonth == 12) && (EndDay == 31));
			}
			return result;
		}

		/// <summary>
		/// True when both the start and end of the year parse to a positive TDateTime; a year with
		/// either date empty or missing counts as unset, and a null storage unit gives false
		/// through the getters.
		/// </summary>
		public static bool IsFinancialYear(TBaseAppStorageUnit AppStorageUnit, int aYear = 1)
		{
			return (double)GetStartFinancialYearTDateTime(AppStorageUnit, aYear) > 0f && (double)GetEndFinancialYearTDateTime(AppStorageUnit, aYear) > 0f;
		}

		/// <summary>
		/// Maps a 1-based option number onto one date of the year list: odd options pick the start
		/// and even options the end of year (Option + 1) / 2. Example: 1 is year 1 start, 2 is year
		/// 1 end, 3 is year 2 start, 4 is year 2 end. Returns true and fills RYearDate only when
		/// that year has a non-empty start date.
		/// </summary>
		public static bool GetRYearFld(TBaseAppStorageUnit AppStorageUnit, byte Option, TCyveviaDate RYearDate)
		{
			ushort YearNo;
			ushort DateNo;
			bool result = false;
			if (AppStorageUnit != null)
			{
				// RYearDate is reset with SetDate(0, 0, 0) before anything else, so a false result
				// never leaves a date from an earlier call in it; RYearDate itself must not be
				// null.
				RYearDate.SetDate(0, 0, 0);
				YearNo = (ushort)((Option - 1) / 2 + 1);
				DateNo = (ushort)((Option - 1) % 2);
				// The year is tested through its start date only; when the start is present but
				// the end is empty, an even option still returns true with DelphiDateFactor set to
				// 0.
				if (!string.IsNullOrEmpty(GetStartFinancialYear(AppStorageUnit, YearNo)))
				{
					if (DateNo == 0)
						RYearDate.DelphiDateFactor = GetStartFinancialYearTDateTime(AppStorageUnit, YearNo);
					else
						RYearDate.DelphiDateFactor = GetEndFinancialYearTDateTime(AppStorageUnit, YearNo);
					result = true;
				}
			}
			return result;
		}

		/// <summary>
		/// Adds a financial year: a new "year" node is inserted at index 1 of /root/years, the
		/// current first year's start and end strings are copied into it, the new period is
		/// registered with the AccountsManager and KeyRatioManager, and year 1 is then overwritten
		/// with StartDate and EndDate. The copy must come before SetFinancialYear, or the previous
		/// year-1 dates would be lost. There is no null guard, so AppStorageUnit must be a
		/// TAuditStorageUnit.
		/// </summary>
		public static void NewFinancialYear(TBaseAppStorageUnit AppStorageUnit, TDateTime StartDate, TDateTime EndDate)
		{
			TMd YearsModel = ((TAuditStorageUnit)AppStorageUnit).ModelManager.GetModelWithAddress("/root/years");
			TStrMd YearModel;
			TMd NewModel = YearsModel.InsertModel(1, new TMd("year"), true);
			YearModel = (TStrMd)NewModel.AddModel(new TStrMd("financial-year-start-edit", ""), true);
			// GetModel(0) is the current first year node; the copied strings are empty if that
			// year had no dates.
			YearModel.Value = ((TStrMd)(YearsModel.GetModel(0).GetModelWithAddress("financial-year-start-edit"))).Value;
			YearModel = (TStrMd)NewModel.AddModel(new TStrMd("financial-year-end-edit", ""), true);
			YearModel.Value = ((TStrMd)(YearsModel.GetModel(0).GetModelWithAddress("financial-year-end-edit"))).Value;
			TAMUtilities.AddFinancialYearIfNotExists(StartDate, EndDate, ((TAuditStorageUnit)AppStorageUnit).AccountsManager);
			((TAuditStorageUnit)AppStorageUnit).KeyRatioManager.AddFinancialYear(StartDate, EndDate);
			// Year 1 is overwritten last; since aYear defaults to 1, SetFinancialYear also runs
			// its AccountsManager and KeyRatioManager update for index 0 with these dates.
			SetFinancialYear(AppStorageUnit, StartDate, EndDate);
		}

		/// <summary>
		/// Stores ISO 8601 start and end strings for the 1-based year aYear, creating missing year
		/// nodes and edit models on the way, and mirrors the period into the AccountsManager and
		/// KeyRatioManager. Empty values leave the stored ones untouched, except that year 1 with
		/// both values empty has both cleared, which is how DeleteFinancialYear empties the first
		/// year. A null storage unit makes the call do nothing.
		/// </summary>
		public static void SetFinancialYear(TBaseAppStorageUnit AppStorageUnit, string aStartValue, string aEndValue, int aYear = 1)
		{
			TAuditStorageUnit TheAuditStorageUnit = (TAuditStorageUnit)AppStorageUnit;
			int Index;
			TMd theYearsModel;
			TMd theYearModel, noneUsedModel = null;
			TDateTime DelphiDate1, DelphiDate2;
			if (TheAuditStorageUnit != null)
			{
				theYearsModel = TheAuditStorageUnit.ModelManager.GetModelWithAddress("/root/years");
				// Grows the list until it holds aYear years, each new node getting empty start and
				// end models. Example: with 1 year and aYear 3, Index runs 1 and 2 and two nodes
				// are added; when aYear does not exceed the count the loop does nothing.
				for (Index = theYearsModel.ModelCount(); Index <= aYear - 1; Index++)
				{
					theYearModel = TheAuditStorageUnit.ModelManager.AddModel(theYearsModel, new TMd("year"));
					TheAuditStorageUnit.ModelManager.AddModel(theYearModel, new TStrMd("financial-year-start-edit"));
					TheAuditStorageUnit.ModelManager.AddModel(theYearModel, new TStrMd("financial-year-end-edit"));
				}
				theYearModel = TheAuditStorageUnit.ModelManager.GetModelWithAddress(MakeYearsStr(aYear));
				// An existing year node may lack either edit model, so each is added on demand;
				// the model FindModel returns is discarded into noneUsedModel.
				if (!theYearModel.FindModel("financial-year-start-edit", ref noneUsedModel, false))
				{
					TheAuditStorageUnit.ModelManager.AddModel(theYearModel, new TStrMd("financial-year-start-edit"));
				}
				if (!theYearModel.FindModel("financial-year-end-edit", ref noneUsedModel, false))
				{
					TheAuditStorageUnit.ModelManager.AddModel(theYearModel, new TStrMd("financial-year-end-edit"));
				}
				if (!string.IsNullOrEmpty(aStartValue))
				{
					TMvUtil.SetStrModel(theYearModel, "financial-year-start-edit", aStartValue);
				}
				if (!string.IsNullOrEmpty(aEndValue))
				{
					TMvUtil.SetStrModel(theYearModel, "financial-year-end-edit", aEndValue);
				}
				// Reached only with two empty strings, so this writes empty values into year 1 and
				// clears it; other years are never cleared by this method.
				if (aYear == 1 && string.IsNullOrEmpty(aStartValue) && string.IsNullOrEmpty(aEndValue))
				{
					TMvUtil.SetStrModel(theYearModel, "financial-year-start-edit", aStartValue);
					TMvUtil.SetStrModel(theYearModel, "financial-year-end-edit", aEndValue);
				}
				// The managers are synchronised only when both dates are present and for years 1
				// to 6; beyond that only the model tree is written. The managers take 0-based
				// indexes, hence aYear - 1.
				if (!string.IsNullOrEmpty(aStartValue) && !string.IsNullOrEmpty(aEndValue) && aYear <= 6)
				{
					DelphiDate1 = TCyveviaDate.ISO8601StrToDateTime(aStartValue);
					DelphiDate2 = TCyveviaDate.ISO8601StrToDateTime(aEndValue);
					TAMUtilities.AddOrModifyFinancialYear(DelphiDate1, DelphiDate2, aYear - 1, TheAuditStorageUnit.AccountsManager);
					TDateTime OldStartDate = TheAuditStorageUnit.KeyRatioManager.GetFinancialYearStartFromIndex(aYear - 1);
					TDateTime OldEndDate = TheAuditStorageUnit.KeyRatioManager.GetFinancialYearEndFromIndex(aYear - 1);
					// A period already at that index is changed from its old dates to the new
					// ones; a zero start or end from the KeyRatioManager means there is none yet,
					// so the period is added instead.
					if ((OldStartDate != 0) && (OldEndDate != 0))
					{
						TheAuditStorageUnit.KeyRatioManager.ChangeFinancialYear(OldStartDate, OldEndDate, DelphiDate1, DelphiDate2);
					}
					else
					{
						TheAuditStorageUnit.KeyRatioManager.AddFinancialYear(DelphiDate1, DelphiDate2);
					}
				}
			}
		}

		/// <summary>
		/// Converts both TDateTime values to ISO 8601 strings and delegates to the string overload,
		/// so the same creation, clearing and synchronisation rules apply.
		/// </summary>
		public static void SetFinancialYear(TBaseAppStorageUnit AppStorageUnit, TDateTime FromDate, TDateTime ToDate, int aYear = 1)
		{
			if (AppStorageUnit != null)
				SetFinancialYear(AppStorageUnit, TCyveviaDate.DateTimeToISO8601Str(FromDate), TCyveviaDate.DateTimeToISO8601Str(ToDate), aYear);
		}

		/// <summary>
		/// Removes the 1-based year aYear from the model tree, the AccountsManager and the
		/// KeyRatioManager. Only the last year may go: for aYear &gt; 1 the years node must hold
		/// exactly aYear children, otherwise it throws before changing anything. Year 1 is never
		/// removed as a node; its dates are cleared through SetFinancialYear with empty strings
		/// instead.
		/// </summary>
		public static void DeleteFinancialYear(TBaseAppStorageUnit AppStorageUnit, int aYear)
		{
			TAuditStorageUnit TheAuditStorageUnit = (TAuditStorageUnit)AppStorageUnit;
			if (aYear > 1)
			{
				TMd theYearsModel = TMvUtil.GetModel(AppStorageUnit, "/root/years");
				if (theYearsModel.ModelCount() == aYear)
				{
					// GetModel(aYear - 1) is the 0-based position of the last year, and its
					// address is what ModelManager.DeleteModel takes.
					TheAuditStorageUnit.ModelManager.DeleteModel(theYearsModel.GetModel(aYear - 1).GetAddress());
				}
				else
				{
					throw new Exception("TCompData.DeleteFinancialYear: Not deleting last year.");
				}
			}
			else
			{
				SetFinancialYear(AppStorageUnit, "", "");
			}
			// Runs for every aYear, including 1, with the 0-based index.
			TAMUtilities.DeleteFinancialYear(aYear - 1, TheAuditStorageUnit.AccountsManager);
			// The KeyRatioManager must also hold exactly aYear periods; if not, the exception is
			// thrown only after the years model and the AccountsManager have been changed.
			if (TheAuditStorageUnit.KeyRatioManager.FinancialYearCount() == aYear)
			{
				// With the count equal to aYear, index aYear - 1 is the last period, which is
				// deleted by its start and end dates.
				TDateTime StartDate = TheAuditStorageUnit.KeyRatioManager.GetFinancialYearStartFromIndex(aYear - 1);
				TDateTime EndDate = TheAuditStorageUnit.KeyRatioManager.GetFinancialYearEndFromIndex(aYear - 1);
				TheAuditStorageUnit.KeyRatioManager.DeleteFinancialYear(StartDate, EndDate);
			}
			else
			{
				throw new Exception("TCompData.DeleteFinancialYear: Not deleting last year in key ratio manager.");
			}
		}

		/// <summary>
		/// Returns "" for a null storage unit or a missing model; the value is read from year 1
		/// like all fundamental data.
		/// </summary>
		public static string GetCompanyType(TBaseAppStorageUnit AppStorageUnit)
		{
			if (AppStorageUnit != null)
				return GetStrMdValue(AppStorageUnit, "/root/years[1]/fundamentaldata/fundamental data/company-type-combo");
			else
				return "";
		}

		public static void SetCompanyType(TBaseAppStorageUnit AppStorageUnit, string aValue)
		{
			if (AppStorageUnit != null)
			{
				CreateFundamentalDataModel(AppStorageUnit);
				SetStrMdValue(AppStorageUnit, "/root/years[1]/fundamentaldata/fundamental data/company-type-combo", aValue);
			}
		}

		/// <summary>
		/// Same read pattern as GetCompanyType, here for the contact-person-edit model.
		/// </summary>
		public static string GetContactPerson(TBaseAppStorageUnit AppStorageUnit)
		{
			if (AppStorageUnit != null)
				return GetStrMdValue(AppStorageUnit, "/root/years[1]/fundamentaldata/fundamental data/contact-person-edit");
			else
				return "";
		}

		public static void SetContactPerson(TBaseAppStorageUnit AppStorageUnit, string aValue)
		{
			if (AppStorageUnit != null)
			{
				CreateFundamentalDataModel(AppStorageUnit);
				SetStrMdValue(AppStorageUnit, "/root/years[1]/fundamentaldata/fundamental data/contact-person-edit", aValue);
			}
		}

		/// <summary>
		/// The firm name is a plain string model; an unset or missing model reads as "".
		/// </summary>
		public static string GetFirmName(TBaseAppStorageUnit AppStorageUnit)
		{
			if (AppStorageUnit != null)
				return GetStrMdValue(AppStorageUnit, "/root/years[1]/fundamentaldata/fundamental data/firmname-edit");
			else
				return "";
		}

		public static void SetFirmName(TBaseAppStorageUnit AppStorageUnit, string aValue)
		{
			if (AppStorageUnit != null)
			{
				CreateFundamentalDataModel(AppStorageUnit);
				SetStrMdValue(AppStorageUnit, "/root/years[1]/fundamentaldata/fundamental data/firmname-edit", aValue);
			}
		}

		public static string GetClientNo(TBaseAppStorageUnit AppStorageUnit)
		{
			if (AppStorageUnit != null)
				return GetStrMdValue(AppStorageUnit, "/root/years[1]/fundamentaldata/fundamental data/clientnumber-edit");
			else
				return "";
		}

		public static void SetClientNo(TBaseAppStorageUnit AppStorageUnit, string aValue)
		{
			if (AppStorageUnit != null)
			{
				CreateFundamentalDataModel(AppStorageUnit);
				SetStrMdValue(AppStorageUnit, "/root/years[1]/fundamentaldata/fundamental data/clientnumber-edit", aValue);
			}
		}

		public static string GetParentIdNo(TBaseAppStorageUnit AppStorageUnit)
		{
			if (AppStorageUnit != null)
				return GetStrMdValue(AppStorageUnit, "/root/years[1]/fundamentaldata/fundamental data/parent-company-idno-edit");
			else
				return "";
		}

		public static void SetParentIdNo(TBaseAppStorageUnit AppStorageUnit, string aValue)
		{
			if (AppStorageUnit != null)
			{
				CreateFundamentalDataModel(AppStorageUnit);
				SetStrMdValue(AppStorageUnit, "/root/years[1]/fundamentaldata/fundamental data/parent-company-idno-edit", aValue);
			}
		}

		public static string GetAuthorizedSignatory1(TBaseAppStorageUnit AppStorageUnit)
		{
			if (AppStorageUnit != null)
				return GetStrMdValue(AppStorageUnit, "/root/years[1]/fundamentaldata/fundamental data/authorized-signatory-1-edit");
			else
				return "";
		}

		public static void SetAuthorizedSignatory1(TBaseAppStorageUnit AppStorageUnit, string aValue)
		{
			if (AppStorageUnit != null)
			{
				CreateFundamentalDataModel(AppStorageUnit);
				SetStrMdValue(AppStorageUnit, "/root/years[1]/fundamentaldata/fundamental data/authorized-signatory-1-edit", aValue);
			}
		}

		public static string GetAuthorizedSignatory2(TBaseAppStorageUnit AppStorageUnit)
		{
			if (AppStorageUnit != null)
				return GetStrMdValue(AppStorageUnit, "/root/years[1]/fundamentaldata/fundamental data/authorized-signatory-2-edit");
			else
				return "";
		}

		public static void SetAuthorizedSignatory2(TBaseAppStorageUnit AppStorageUnit, string aValue)
		{
			if (AppStorageUnit != null)
			{
				CreateFundamentalDataModel(AppStorageUnit);
				SetStrMdValue(AppStorageUnit, "/root/years[1]/fundamentaldata/fundamental data/authorized-signatory-2-edit", aValue);
			}
		}

		public static string GetParentDomicile(TBaseAppStorageUnit AppStorageUnit)
		{
			if (AppStorageUnit != null)
				return GetStrMdValue(AppStorageUnit, "/root/years[1]/fundamentaldata/fundamental data/parent-domicile-edit");
			else
				return "";
		}

		public static void SetParentDomicile(TBaseAppStorageUnit AppStorageUnit, string aValue)
		{
			if (AppStorageUnit != null)
			{
				CreateFundamentalDataModel(AppStorageUnit);
				SetStrMdValue(AppStorageUnit, "/root/years[1]/fundamentaldata/fundamental data/parent-domicile-edit", aValue);
			}
		}

		/// <summary>
		/// Reads date-of-registration-dateedit as a TDateMd; 0 means unset or not found.
		/// </summary>
		public static TDateTime GetParentRegDate(TBaseAppStorageUnit AppStorageUnit)
		{
			if (AppStorageUnit != null)
				return GetDateMdValue(AppStorageUnit, "/root/years[1]/fundamentaldata/fundamental data/date-of-registration-dateedit");
			else
				return 0;
		}

		/// <summary>
		/// Date setter; passing 0 stores the unset value that GetParentRegDate reports as 0.
		/// </summary>
		public static void SetParentRegDate(TBaseAppStorageUnit AppStorageUnit, TDateTime aValue)
		{
			if (AppStorageUnit != null)
			{
				CreateFundamentalDataModel(AppStorageUnit);
				SetDateMdValue(AppStorageUnit, "/root/years[1]/fundamentaldata/fundamental data/date-of-registration-dateedit", aValue);
			}
		}

		public static string GetEmailAddr(TBaseAppStorageUnit AppStorageUnit)
		{
			if (AppStorageUnit != null)
				return GetStrMdValue(AppStorageUnit, "/root/years[1]/fundamentaldata/fundamental data/email-edit");
			else
				return "";
		}

		public static void SetEmailAddr(TBaseAppStorageUnit AppStorageUnit, string aValue)
		{
			if (AppStorageUnit != null)
			{
				CreateFundamentalDataModel(AppStorageUnit);
				SetStrMdValue(AppStorageUnit, "/root/years[1]/fundamentaldata/fundamental data/email-edit", aValue);
			}
		}

		public static string GetWebAddr(TBaseAppStorageUnit AppStorageUnit)
		{
			if (AppStorageUnit != null)
				return GetStrMdValue(AppStorageUnit, "/root/years[1]/fundamentaldata/fundamental data/web-addr-edit");
			else
				return "";
		}

		public static void SetWebAddr(TBaseAppStorageUnit AppStorageUnit, string aValue)
		{
			if (AppStorageUnit != null)
			{
				CreateFundamentalDataModel(AppStorageUnit);
				SetStrMdValue(AppStorageUnit, "/root/years[1]/fundamentaldata/fundamental data/web-addr-edit", aValue);
			}
		}

		/// <summary>
		/// The address parts are separate string models, read one by one; no combined address
		/// getter exists in this class.
		/// </summary>
		public static string GetFirmAddress_Street(TBaseAppStorageUnit AppStorageUnit)
		{
			if (AppStorageUnit != null)
				return GetStrMdValue(AppStorageUnit, "/root/years[1]/fundamentaldata/fundamental data/address-street-edit");
			else
				return "";
		}

		public static void SetFirmAddress_Street(TBaseAppStorageUnit AppStorageUnit, string aValue)
		{
			if (AppStorageUnit != null)
			{
				CreateFundamentalDataModel(AppStorageUnit);
				SetStrMdValue(AppStorageUnit, "/root/years[1]/fundamentaldata/fundamental data/address-street-edit", aValue);
			}
		}

		public static string GetFirmAddress_2_Street(TBaseAppStorageUnit AppStorageUnit)
		{
			if (AppStorageUnit != null)
				return GetStrMdValue(AppStorageUnit, "/root/years[1]/fundamentaldata/fundamental data/address-street-2-edit");
			else
				return "";
		}

		public static void SetFirmAddress_2_Street(TBaseAppStorageUnit AppStorageUnit, string aValue)
		{
			if (AppStorageUnit != null)
			{
				CreateFundamentalDataModel(AppStorageUnit);
				SetStrMdValue(AppStorageUnit, "/root/years[1]/fundamentaldata/fundamental data/address-street-2-edit", aValue);
			}
		}

		public static string GetFirmAddress_Town(TBaseAppStorageUnit AppStorageUnit)
		{
			if (AppStorageUnit != null)
				return GetStrMdValue(AppStorageUnit, "/root/years[1]/fundamentaldata/fundamental data/address-town-edit");
			else
				return "";
		}

		public static void SetFirmAddress_Town(TBaseAppStorageUnit AppStorageUnit, string aValue)
		{
			if (AppStorageUnit != null)
			{
				CreateFundamentalDataModel(AppStorageUnit);
				SetStrMdValue(AppStorageUnit, "/root/years[1]/fundamentaldata/fundamental data/address-town-edit", aValue);
			}
		}

		public static string GetFirmAddress_ZipCode(TBaseAppStorageUnit AppStorageUnit)
		{
			if (AppStorageUnit != null)
				return GetStrMdValue(AppStorageUnit, "/root/years[1]/fundamentaldata/fundamental data/address-zipcode-edit");
			else
				return "";
		}

		public static void SetFirmAddress_ZipCode(TBaseAppStorageUnit AppStorageUnit, string aValue)
		{
			if (AppStorageUnit != null)
			{
				CreateFundamentalDataModel(AppStorageUnit);
				SetStrMdValue(AppStorageUnit, "/root/years[1]/fundamentaldata/fundamental data/address-zipcode-edit", aValue);
			}
		}

		public static string GetFirmAddress_Country(TBaseAppStorageUnit AppStorageUnit)
		{
			if (AppStorageUnit != null)
				return GetStrMdValue(AppStorageUnit, "/root/years[1]/fundamentaldata/fundamental data/address-country-edit");
			else
				return "";
		}

		public static void SetFirmAddress_Country(TBaseAppStorageUnit AppStorageUnit, string aValue)
		{
			if (AppStorageUnit != null)
			{
				CreateFundamentalDataModel(AppStorageUnit);
				SetStrMdValue(AppStorageUnit, "/root/years[1]/fundamentaldata/fundamental data/address-country-edit", aValue);
			}
		}

		/// <summary>
		/// Joins prefix, area code, number and extension with hyphens through AddWithDelimiter,
		/// dropping empty parts. Example: prefix "46", area code "", number "123456", extension ""
		/// gives "46-123456"; all four empty gives "".
		/// </summary>
		public static string GetWholeFirmTelephone(TBaseAppStorageUnit AppStorageUnit)
		{
			string result = "";
			if (AppStorageUnit != null)
			{
				result = AddWithDelimiter(result, GetFirmTelephone_Prefix(AppStorageUnit));
				result = AddWithDelimiter(result, GetFirmTelephone_AC(AppStorageUnit));
				result = AddWithDelimiter(result, GetFirmTelephone_Number(AppStorageUnit));
				result = AddWithDelimiter(result, GetFirmTelephone_Ext(AppStorageUnit));
			}
			return result;
		}

		public static string GetFirmTelephone_Prefix(TBaseAppStorageUnit AppStorageUnit)
		{
			if (AppStorageUnit != null)
				return GetStrMdValue(AppStorageUnit, "/root/years[1]/fundamentaldata/fundamental data/telephone-prefix-edit");
			else
				return "";
		}

		public static void SetFirmTelephone_Prefix(TBaseAppStorageUnit AppStorageUnit, string aValue)
		{
			if (AppStorageUnit != null)
			{
				CreateFundamentalDataModel(AppStorageUnit);
				SetStrMdValue(AppStorageUnit, "/root/years[1]/fundamentaldata/fundamental data/telephone-prefix-edit", aValue);
			}
		}

		public static string GetFirmTelephone_AC(TBaseAppStorageUnit AppStorageUnit)
		{
			if (AppStorageUnit != null)
				return GetStrMdValue(AppStorageUnit, "/root/years[1]/fundamentaldata/fundamental data/telephone-ac-edit");
			else
				return "";
		}

		public static void SetFirmTelephone_AC(TBaseAppStorageUnit AppStorageUnit, string aValue)
		{
			if (AppStorageUnit != null)
			{
				CreateFundamentalDataModel(AppStorageUnit);
				SetStrMdValue(AppStorageUnit, "/root/years[1]/fundamentaldata/fundamental data/telephone-ac-edit", aValue);
			}
		}

		public static string GetFirmTelephone_Number(TBaseAppStorageUnit AppStorageUnit)
		{
			if (AppStorageUnit != null)
				return GetStrMdValue(AppStorageUnit, "/root/years[1]/fundamentaldata/fundamental data/telephone-number-edit");
			else
				return "";
		}

		public static void SetFirmTelephone_Number(TBaseAppStorageUnit AppStorageUnit, string aValue)
		{
			if (AppStorageUnit != null)
			{
				CreateFundamentalDataModel(AppStorageUnit);
				SetStrMdValue(AppStorageUnit, "/root/years[1]/fundamentaldata/fundamental data/telephone-number-edit", aValue);
			}
		}

		public static string GetFirmTelephone_Ext(TBaseAppStorageUnit AppStorageUnit)
		{
			if (AppStorageUnit != null)
				return GetStrMdValue(AppStorageUnit, "/root/years[1]/fundamentaldata/fundamental data/telephone-ext-edit");
			else
				return "";
		}

		public static void SetFirmTelephone_Ext(TBaseAppStorageUnit AppStorageUnit, string aValue)
		{
			if (AppStorageUnit != null)
			{
				CreateFundamentalDataModel(AppStorageUnit);
				SetStrMdValue(AppStorageUnit, "/root/years[1]/fundamentaldata/fundamental data/telephone-ext-edit", aValue);
			}
		}

		/// <summary>
		/// Same joining as GetWholeFirmTelephone, over the four cellphone parts.
		/// </summary>
		public static string GetWholeFirmCellphone(TBaseAppStorageUnit AppStorageUnit)
		{
			string result = "";
			if (AppStorageUnit != null)
			{
				result = AddWithDelimiter(result, GetFirmCellphone_Prefix(AppStorageUnit));
				result = AddWithDelimiter(result, GetFirmCellphone_AC(AppStorageUnit));
				result = AddWithDelimiter(result, GetFirmCellphone_Number(AppStorageUnit));
				result = AddWithDelimiter(result, GetFirmCellphone_Ext(AppStorageUnit));
			}
			return result;
		}

		public static string GetFirmCellphone_Prefix(TBaseAppStorageUnit AppStorageUnit)
		{
			if (AppStorageUnit != null)
				return GetStrMdValue(AppStorageUnit, "/root/years[1]/fundamentaldata/fundamental data/cellphone-prefix-edit");
			else
				return "";
		}

		public static void SetFirmCellphone_Prefix(TBaseAppStorageUnit AppStorageUnit, string aValue)
		{
			if (AppStorageUnit != null)
			{
				CreateFundamentalDataModel(AppStorageUnit);
				SetStrMdValue(AppStorageUnit, "/root/years[1]/fundamentaldata/fundamental data/cellphone-prefix-edit", aValue);
			}
		}

		public static string GetFirmCellphone_AC(TBaseAppStorageUnit AppStorageUnit)
		{
			if (AppStorageUnit != null)
				return GetStrMdValue(AppStorageUnit, "/root/years[1]/fundamentaldata/fundamental data/cellphone-ac-edit");
			else
				return "";
		}

		public static void SetFirmCellphone_AC(TBaseAppStorageUnit AppStorageUnit, string aValue)
		{
			if (AppStorageUnit != null)
			{
				CreateFundamentalDataModel(AppStorageUnit);
				SetStrMdValue(AppStorageUnit, "/root/years[1]/fundamentaldata/fundamental data/cellphone-ac-edit", aValue);
			}
		}

		public static string GetFirmCellphone_Number(TBaseAppStorageUnit AppStorageUnit)
		{
			if (AppStorageUnit != null)
				return GetStrMdValue(AppStorageUnit, "/root/years[1]/fundamentaldata/fundamental data/cellphone-number-edit");
			else
				return "";
		}

		public static void SetFirmCellphone_Number(TBaseAppStorageUnit AppStorageUnit, string aValue)
		{
			if (AppStorageUnit != null)
			{
				CreateFundamentalDataModel(AppStorageUnit);
				SetStrMdValue(AppStorageUnit, "/root/years[1]/fundamentaldata/fundamental data/cellphone-number-edit", aValue);
			}
		}

		public static string GetFirmCellphone_Ext(TBaseAppStorageUnit AppStorageUnit)
		{
			if (AppStorageUnit != null)
				return GetStrMdValue(AppStorageUnit, "/root/years[1]/fundamentaldata/fundamental data/cellphone-ext-edit");
			else
				return "";
		}

		public static void SetFirmCellphone_Ext(TBaseAppStorageUnit AppStorageUnit, string aValue)
		{
			if (AppStorageUnit != null)
			{
				CreateFundamentalDataModel(AppStorageUnit);
				SetStrMdValue(AppStorageUnit, "/root/years[1]/fundamentaldata/fundamental data/cellphone-ext-edit", aValue);
			}
		}

		/// <summary>
		/// Same joining as GetWholeFirmTelephone, over the four fax parts.
		/// </summary>
		public static string GetWholeFirmFax(TBaseAppStorageUnit AppStorageUnit)
		{
			string result = "";
			if (AppStorageUnit != null)
			{
				result = AddWithDelimiter(result, GetFirmFax_Prefix(AppStorageUnit));
				result = AddWithDelimiter(result, GetFirmFax_AC(AppStorageUnit));
				result = AddWithDelimiter(result, GetFirmFax_Number(AppStorageUnit));
				result = AddWithDelimiter(result, GetFirmFax_Ext(AppStorageUnit));
			}
			return result;
		}

		public static string GetFirmFax_Prefix(TBaseAppStorageUnit AppStorageUnit)
		{
			if (AppStorageUnit != null)
				return GetStrMdValue(AppStorageUnit, "/root/years[1]/fundamentaldata/fundamental data/fax-prefix-edit");
			else
				return "";
		}

		public static void SetFirmFax_Prefix(TBaseAppStorageUnit AppStorageUnit, string aValue)
		{
			if (AppStorageUnit != null)
			{
				CreateFundamentalDataModel(AppStorageUnit);
				SetStrMdValue(AppStorageUnit, "/root/years[1]/fundamentaldata/fundamental data/fax-prefix-edit", aValue);
			}
		}

		public static string GetFirmFax_AC(TBaseAppStorageUnit AppStorageUnit)
		{
			if (AppStorageUnit != null)
				return GetStrMdValue(AppStorageUnit, "/root/years[1]/fundamentaldata/fundamental data/fax-ac-edit");
			else
				return "";
		}

		public static void SetFirmFax_AC(TBaseAppStorageUnit AppStorageUnit, string aValue)
		{
			if (AppStorageUnit != null)
			{
				CreateFundamentalDataModel(AppStorageUnit);
				SetStrMdValue(AppStorageUnit, "/root/years[1]/fundamentaldata/fundamental data/fax-ac-edit", aValue);
			}
		}

		public static string GetFirmFax_Number(TBaseAppStorageUnit AppStorageUnit)
		{
			if (AppStorageUnit != null)
				return GetStrMdValue(AppStorageUnit, "/root/years[1]/fundamentaldata/fundamental data/fax-number-edit");
			else
				return "";
		}

		public static void SetFirmFax_Number(TBaseAppStorageUnit AppStorageUnit, string aValue)
		{
			if (AppStorageUnit != null)
			{
				CreateFundamentalDataModel(AppStorageUnit);
				SetStrMdValue(AppStorageUnit, "/root/years[1]/fundamentaldata/fundamental data/fax-number-edit", aValue);
			}
		}

		public static string GetFirmFax_Ext(TBaseAppStorageUnit AppStorageUnit)
		{
			if (AppStorageUnit != null)
				return GetStrMdValue(AppStorageUnit, "/root/years[1]/fundamentaldata/fundamental data/fax-ext-edit");
			else
				return "";
		}

		public static void SetFirmFax_Ext(TBaseAppStorageUnit AppStorageUnit, string aValue)
		{
			if (AppStorageUnit != null)
			{
				CreateFundamentalDataModel(AppStorageUnit);
				SetStrMdValue(AppStorageUnit, "/root/years[1]/fundamentaldata/fundamental data/fax-ext-edit", aValue);
			}
		}

		/// <summary>
		/// Float model; 0d is returned both for a stored zero and for a null storage unit or
		/// missing model.
		/// </summary>
		public static double GetShares_NominalValue(TBaseAppStorageUnit AppStorageUnit)
		{
			if (AppStorageUnit != null)
				return GetFloatMdValue(AppStorageUnit, "/root/years[1]/fundamentaldata/fundamental data/nominal-value-edit");
			else
				return 0d;
		}

		/// <summary>
		/// Writes through SetFloatMdValue, so the model at this address must be a TFloatMd or the
		/// cast throws.
		/// </summary>
		public static void SetShares_NominalValue(TBaseAppStorageUnit AppStorageUnit, double aValue)
		{
			if (AppStorageUnit != null)
			{
				CreateFundamentalDataModel(AppStorageUnit);
				SetFloatMdValue(AppStorageUnit, "/root/years[1]/fundamentaldata/fundamental data/nominal-value-edit", aValue);
			}
		}

		public static double GetShares_SharesParticipationValue(TBaseAppStorageUnit AppStorageUnit)
		{
			if (AppStorageUnit != null)
				return GetFloatMdValue(AppStorageUnit, "/root/years[1]/fundamentaldata/fundamental data/share-participation-value");
			else
				return 0d;
		}

		public static void SetShares_SharesParticipationValue(TBaseAppStorageUnit AppStorageUnit, double aValue)
		{
			if (AppStorageUnit != null)
			{
				CreateFundamentalDataModel(AppStorageUnit);
				SetFloatMdValue(AppStorageUnit, "/root/years[1]/fundamentaldata/fundamental data/share-participation-value", aValue);
			}
		}

		/// <summary>
		/// Integer model; 0 is returned for a stored zero as well as for a missing model.
		/// </summary>
		public static int GetShares_NoOfAShares(TBaseAppStorageUnit AppStorageUnit)
		{
			if (AppStorageUnit != null)
				return GetIntMdValue(AppStorageUnit, "/root/years[1]/fundamentaldata/fundamental data/no-of-a-shares-intedit");
			else
				return 0;
		}

		public static void SetShares_NoOfAShares(TBaseAppStorageUnit AppStorageUnit, int aValue)
		{
			if (AppStorageUnit != null)
			{
				CreateFundamentalDataModel(AppStorageUnit);
				SetIntMdValue(AppStorageUnit, "/root/years[1]/fundamentaldata/fundamental data/no-of-a-shares-intedit", aValue);
			}
		}

		public static int GetShares_NoOfAVotes(TBaseAppStorageUnit AppStorageUnit)
		{
			if (AppStorageUnit != null)
				return GetIntMdValue(AppStorageUnit, "/root/years[1]/fundamentaldata/fundamental data/no-of-a-votes-intedit");
			else
				return 0;
		}

		public static void SetShares_NoOfAVotes(TBaseAppStorageUnit AppStorageUnit, int aValue)
		{
			if (AppStorageUnit != null)
			{
				CreateFundamentalDataModel(AppStorageUnit);
				SetIntMdValue(AppStorageUnit, "/root/years[1]/fundamentaldata/fundamental data/no-of-a-votes-intedit", aValue);
			}
		}

		public static int GetShares_NoOfBShares(TBaseAppStorageUnit AppStorageUnit)
		{
			if (AppStorageUnit != null)
				return GetIntMdValue(AppStorageUnit, "/root/years[1]/fundamentaldata/fundamental data/no-of-b-shares-intedit");
			else
				return 0;
		}

		public static void SetShares_NoOfBShares(TBaseAppStorageUnit AppStorageUnit, int aValue)
		{
			if (AppStorageUnit != null)
			{
				CreateFundamentalDataModel(AppStorageUnit);
				SetIntMdValue(AppStorageUnit, "/root/years[1]/fundamentaldata/fundamental data/no-of-b-shares-intedit", aValue);
			}
		}

		public static int GetShares_NoOfBVotes(TBaseAppStorageUnit AppStorageUnit)
		{
			if (AppStorageUnit != null)
				return GetIntMdValue(AppStorageUnit, "/root/years[1]/fundamentaldata/fundamental data/no-of-b-votes-intedit");
			else
				return 0;
		}

		public static void SetShares_NoOfBVotes(TBaseAppStorageUnit AppStorageUnit, int aValue)
		{
			if (AppStorageUnit != null)
			{
				CreateFundamentalDataModel(AppStorageUnit);
				SetIntMdValue(AppStorageUnit, "/root/years[1]/fundamentaldata/fundamental data/no-of-b-votes-intedit", aValue);
			}
		}

		/// <summary>
		/// Stored as a string model whose address ends in "combo"; the text is returned as written,
		/// with no mapping to a numeric range.
		/// </summary>
		public static string GetBusinessData_SalesInterval(TBaseAppStorageUnit AppStorageUnit)
		{
			if (AppStorageUnit != null)
				return GetStrMdValue(AppStorageUnit, "/root/years[1]/fundamentaldata/fundamental data/sales-interval-combo");
			else
				return "";
		}

		public static void SetBusinessData_SalesInterval(TBaseAppStorageUnit AppStorageUnit, string aValue)
		{
			if (AppStorageUnit != null)
			{
				CreateFundamentalDataModel(AppStorageUnit);
				SetStrMdValue(AppStorageUnit, "/root/years[1]/fundamentaldata/fundamental data/sales-interval-combo", aValue);
			}
		}

		public static string GetBusinessData_EmployeeInterval(TBaseAppStorageUnit AppStorageUnit)
		{
			if (AppStorageUnit != null)
				return GetStrMdValue(AppStorageUnit, "/root/years[1]/fundamentaldata/fundamental data/employee-interval-combo");
			else
				return "";
		}

		public static void SetBusinessData_EmployeeInterval(TBaseAppStorageUnit AppStorageUnit, string aValue)
		{
			if (AppStorageUnit != null)
			{
				CreateFundamentalDataModel(AppStorageUnit);
				SetStrMdValue(AppStorageUnit, "/root/years[1]/fundamentaldata/fundamental data/employee-interval-combo", aValue);
			}
		}

		public static string GetBusinessCode(TBaseAppStorageUnit AppStorageUnit)
		{
			if (AppStorageUnit != null)
				return GetStrMdValue(AppStorageUnit, "/root/years[1]/fundamentaldata/fundamental data/business-code-edit");
			else
				return "";
		}

		public static void SetBusinessCode(TBaseAppStorageUnit AppStorageUnit, string aValue)
		{
			if (AppStorageUnit != null)
			{
				CreateFundamentalDataModel(AppStorageUnit);
				SetStrMdValue(AppStorageUnit, "/root/years[1]/fundamentaldata/fundamental data/business-code-edit", aValue);
			}
		}

		public static string GetAccImport_FormOfImport(TBaseAppStorageUnit AppStorageUnit)
		{
			if (AppStorageUnit != null)
				return GetStrMdValue(AppStorageUnit, "/root/years[1]/fundamentaldata/fundamental data/importform-of-acc-data");
			else
				return "";
		}

		public static void SetAccImport_FormOfImport(TBaseAppStorageUnit AppStorageUnit, string aValue)
		{
			if (AppStorageUnit != null)
			{
				CreateFundamentalDataModel(AppStorageUnit);
				SetStrMdValue(AppStorageUnit, "/root/years[1]/fundamentaldata/fundamental data/importform-of-acc-data", aValue);
			}
		}

		/// <summary>
		/// 0 means no import date has been stored.
		/// </summary>
		public static TDateTime GetFileImport_DateOfFileImport(TBaseAppStorageUnit AppStorageUnit)
		{
			if (AppStorageUnit != null)
				return GetDateMdValue(AppStorageUnit, "/root/years[1]/fundamentaldata/fundamental data/date-of-file-import-dateedit");
			else
				return 0;
		}

		public static void SetFileImport_DateOfFileImport(TBaseAppStorageUnit AppStorageUnit, TDateTime aValue)
		{
			if (AppStorageUnit != null)
			{
				CreateFundamentalDataModel(AppStorageUnit);
				SetDateMdValue(AppStorageUnit, "/root/years[1]/fundamentaldata/fundamental data/date-of-file-import-dateedit", aValue);
			}
		}

		public static string GetFileImport_ApplicationName(TBaseAppStorageUnit AppStorageUnit)
		{
			if (AppStorageUnit != null)
				return GetStrMdValue(AppStorageUnit, "/root/years[1]/fundamentaldata/fundamental data/application-name-edit");
			else
				return "";
		}

		public static void SetFileImport_ApplicationName(TBaseAppStorageUnit AppStorageUnit, string aValue)
		{
			if (AppStorageUnit != null)
			{
				CreateFundamentalDataModel(AppStorageUnit);
				SetStrMdValue(AppStorageUnit, "/root/years[1]/fundamentaldata/fundamental data/application-name-edit", aValue);
			}
		}

		public static string GetFileImport_FileName(TBaseAppStorageUnit AppStorageUnit)
		{
			if (AppStorageUnit != null)
				return GetStrMdValue(AppStorageUnit, "/root/years[1]/fundamentaldata/fundamental data/file-name-edit");
			else
				return "";
		}

		public static void SetFileImport_FileName(TBaseAppStorageUnit AppStorageUnit, string aValue)
		{
			if (AppStorageUnit != null)
			{
				CreateFundamentalDataModel(AppStorageUnit);
				SetStrMdValue(AppStorageUnit, "/root/years[1]/fundamentaldata/fundamental data/file-name-edit", aValue);
			}
		}

		/// <summary>
		/// Reads a boolean model; false for a null storage unit, a missing model or a stored false.
		/// </summary>
		public static bool ClosingAccFileImport_ExecutedByBK(TBaseAppStorageUnit AppStorageUnit)
		{
			bool result = false;
			if (AppStorageUnit != null)
				result = GetBoolMdValue(AppStorageUnit, "/root/years[1]/fundamentaldata/fundamental data/closing-acc_rowmanager-file-import-executedbybk");
			return result;
		}

		public static void SetClosingAccFileImport_ExecutedByBK(TBaseAppStorageUnit AppStorageUnit, bool aValue)
		{
			if (AppStorageUnit != null)
			{
				CreateFundamentalDataModel(AppStorageUnit);
				SetBoolMdValue(AppStorageUnit, "/root/years[1]/fundamentaldata/fundamental data/closing-acc_rowmanager-file-import-executedbybk", aValue);
			}
		}

		public static string GetClosingAccFileImport_FileName(TBaseAppStorageUnit AppStorageUnit)
		{
			if (AppStorageUnit != null)
				return GetStrMdValue(AppStorageUnit, "/root/years[1]/fundamentaldata/fundamental data/closing-acc-file-name-edit");
			else
				return "";
		}

		public static void SetClosingAccFileImport_FileName(TBaseAppStorageUnit AppStorageUnit, string aValue)
		{
			if (AppStorageUnit != null)
			{
				CreateFundamentalDataModel(AppStorageUnit);
				SetStrMdValue(AppStorageUnit, "/root/years[1]/fundamentaldata/fundamental data/closing-acc-file-name-edit", aValue);
			}
		}

		/// <summary>
		/// True only when a positive date is stored; resetting through the matching setter stores 0
		/// and makes this false again.
		/// </summary>
		public static bool ClosingAccRowMFileImport_IsImported(TBaseAppStorageUnit AppStorageUnit) => GetClosingAccRowMFileImport_DateOfFileImport(AppStorageUnit) > 0;

		public static TDateTime GetClosingAccRowMFileImport_DateOfFileImport(TBaseAppStorageUnit AppStorageUnit)
		{
			if (AppStorageUnit != null)
				return GetDateMdValue(AppStorageUnit, "/root/years[1]/fundamentaldata/fundamental data/closing-acc-rowmanager-date-of-file-import-dateedit");
			else
				return 0;
		}

		/// <summary>
		/// With the default ResetDate false, stamps DateUtils.Today, which carries no time of day;
		/// with ResetDate true it stores 0, clearing the mark that
		/// ClosingAccRowMFileImport_IsImported reads.
		/// </summary>
		public static void SetClosingAccRowMFileImport_DateOfFileImport(TBaseAppStorageUnit AppStorageUnit, bool ResetDate = false)
		{
			if (AppStorageUnit != null)
			{
				CreateFundamentalDataModel(AppStorageUnit);
				if (!ResetDate)
					SetDateMdValue(AppStorageUnit, "/root/years[1]/fundamentaldata/fundamental data/closing-acc-rowmanager-date-of-file-import-dateedit", DateUtils.Today());
				else
					SetDateMdValue(AppStorageUnit, "/root/years[1]/fundamentaldata/fundamental data/closing-acc-rowmanager-date-of-file-import-dateedit", 0);
			}
		}

		/// <summary>
		/// True only when a positive date is stored at the accmanager import address.
		/// </summary>
		public static bool ClosingAccAccManFileImport_IsImported(TBaseAppStorageUnit AppStorageUnit) => GetClosingAccAccManFileImport_DateOfFileImport(AppStorageUnit) > 0;

		public static TDateTime GetClosingAccAccManFileImport_DateOfFileImport(TBaseAppStorageUnit AppStorageUnit)
		{
			if (AppStorageUnit != null)
				return GetDateMdValue(AppStorageUnit, "/root/years[1]/fundamentaldata/fundamental data/closing-acc-accmanager-date-of-file-import-dateedit");
			else
				return 0;
		}

		/// <summary>
		/// Same stamp-or-clear rule as the row-manager variant, on the accmanager import address.
		/// </summary>
		public static void SetClosingAccAccManFileImport_DateOfFileImport(TBaseAppStorageUnit AppStorageUnit, bool ResetDate = false)
		{
			if (AppStorageUnit != null)
			{
				CreateFundamentalDataModel(AppStorageUnit);
				if (!ResetDate)
					SetDateMdValue(AppStorageUnit, "/root/years[1]/fundamentaldata/fundamental data/closing-acc-accmanager-date-of-file-import-dateedit", DateUtils.Today());
				else
					SetDateMdValue(AppStorageUnit, "/root/years[1]/fundamentaldata/fundamental data/closing-acc-accmanager-date-of-file-import-dateedit", 0);
			}
		}

		public static TDateTime GetClosingAccFundDatFileImport_DateOfFileImport(TBaseAppStorageUnit AppStorageUnit)
		{
			if (AppStorageUnit != null)
				return GetDateMdValue(AppStorageUnit, "/root/years[1]/fundamentaldata/fundamental data/closing-acc-fundamentaldata-date-of-file-import-dateedit");
			else
				return 0;
		}

		/// <summary>
		/// Same stamp-or-clear rule as the other closing-account setters, on the fundamentaldata
		/// import address.
		/// </summary>
		public static void SetClosingAccFundDatFileImport_DateOfFileImport(TBaseAppStorageUnit AppStorageUnit, bool ResetDate = false)
		{
			if (AppStorageUnit != null)
			{
				CreateFundamentalDataModel(AppStorageUnit);
				if (!ResetDate)
					SetDateMdValue(AppStorageUnit, "/root/years[1]/fundamentaldata/fundamental data/closing-acc-fundamentaldata-date-of-file-import-dateedit", DateUtils.Today());
				else
					SetDateMdValue(AppStorageUnit, "/root/years[1]/fundamentaldata/fundamental data/closing-acc-fundamentaldata-date-of-file-import-dateedit", 0);
			}
		}

		/// <summary>
		/// The checksum is stored and returned as a string; nothing here computes or checks it.
		/// </summary>
		public static string GetFileImport_CheckSum(TBaseAppStorageUnit AppStorageUnit)
		{
			if (AppStorageUnit != null)
				return GetStrMdValue(AppStorageUnit, "/root/years[1]/fundamentaldata/fundamental data/file-checksum");
			else
				return "";
		}

		public static void SetFileImport_CheckSum(TBaseAppStorageUnit AppStorageUnit, string aValue)
		{
			if (AppStorageUnit != null)
			{
				CreateFundamentalDataModel(AppStorageUnit);
				SetStrMdValue(AppStorageUnit, "/root/years[1]/fundamentaldata/fundamental data/file-checksum", aValue);
			}
		}

		// === Bookkeeping
		public static string GetBookKeepingAgency(TBaseAppStorageUnit AppStorageUnit)
		{
			// Bookkeeping fields live in the same year-1 fundamental-data branch as the company
			// fields above.
			if (AppStorageUnit != null)
				return GetStrMdValue(AppStorageUnit, "/root/years[1]/fundamentaldata/fundamental data/bookkeeping-agency-edit");
			else
				return "";
		}

		public static void SetBookKeepingAgency(TBaseAppStorageUnit AppStorageUnit, string Value)
		{
			if (AppStorageUnit != null)
			{
				CreateFundamentalDataModel(AppStorageUnit);
				SetStrMdValue(AppStorageUnit, "/root/years[1]/fundamentaldata/fundamental data/bookkeeping-agency-edit", Value);
			}
		}

		public static string GetBookKeepingConsult(TBaseAppStorageUnit AppStorageUnit)
		{
			if (AppStorageUnit != null)
				return GetStrMdValue(AppStorageUnit, "/root/years[1]/fundamentaldata/fundamental data/consult-edit");
			else
				return "";
		}

		public static void SetBookKeepingConsult(TBaseAppStorageUnit AppStorageUnit, string Value)
		{
			if (AppStorageUnit != null)
			{
				CreateFundamentalDataModel(AppStorageUnit);
				SetStrMdValue(AppStorageUnit, "/root/years[1]/fundamentaldata/fundamental data/consult-edit", Value);
			}
		}

		//******************************************
		//
		//  Report support
		//
		//******************************************

		public static string TodayDate_Nice()
		{
			// Builds today's date as text: "den", the day number, the month name from
			// TCyveviaDate.MonthName and the year, filled into the SysUtils.Format pattern by
			// index; the date object is freed in the finally block.
			TCyveviaDate Date;
			string result = "";

			Date = new TCyveviaDate();
			try
			{
				Date.CurrentDate();
				result = SysUtils.Format("den %0:S %1:S %2:S", new object[]{SysUtils.IntToStr(Date.Day), Date.MonthName(), SysUtils.IntToStr(Date.Year)});
			}
			finally
			{
				Date.Free();
			}
			return result;
		}

		/// <summary>
		/// Each TodayDate helper formats DateUtils.Today with one TDateRules mask; only the mask
		/// differs between them.
		/// </summary>
		public static string TodayDateXXXX_YY_ZZ() => TDateRules.GetInstance().ConvertDateToMask(DateUtils.Today(), TDateRules.XXXX_YY_ZZ);

		public static string TodayDateXXYYZZ() => TDateRules.GetInstance().ConvertDateToMask(DateUtils.Today(), TDateRules.XXYYZZ);

		public static string TodayDateXXXXYYZZ() => TDateRules.GetInstance().ConvertDateToMask(DateUtils.Today(), TDateRules.XXXXYYZZ);

		public static string TodayDateXX_YY_ZZ() => TDateRules.GetInstance().ConvertDateToMask(DateUtils.Today(), TDateRules.XX_YY_ZZ);

		public static string TodayDateXXXX() => TDateRules.GetInstance().ConvertDateToMask(DateUtils.Today(), TDateRules.XXXX);

		public static string TodayDateXXXX_YY() => TDateRules.GetInstance().ConvertDateToMask(DateUtils.Today(), TDateRules.XXXX_YY);

		/// <summary>
		/// Parses InDate through TDateRules.GetDate into a temporary TCyveviaDate and, when the
		/// result is a valid date, formats it like TodayDate_Nice. An invalid date returns false
		/// with outDate "" and outTDate null.
		/// </summary>
		public static bool Date_Nice(string InDate, out string outDate, out TCyveviaDate outTDate)
		{
			TCyveviaDate Date;
			Date = new TCyveviaDate();
			try
			{
				TDateRules.GetInstance().GetDate(Date, InDate, "");
				if (Date.IsValidDate())
				{
					outDate = SysUtils.Format("den %0:S %1:S %2:S", new object[]{SysUtils.IntToStr(Date.Day), Date.MonthName(), SysUtils.IntToStr(Date.Year)});
					outTDate = Date;
					return true;
				}
				else
				{
					outDate = "";
					outTDate = null;
					return false;
				}
			}
			finally
			{
				Date.Free();
			}
		}

		/// <summary>
		/// Same parse-and-validate path as Date_Nice, but formats a valid date with the XXXX_YY_ZZ
		/// mask.
		/// </summary>
		public static bool Date_XXXX_YY_ZZ(string InDate, out string outDate, out TCyveviaDate outTDate)
		{
			TCyveviaDate Date;
			Date = new TCyveviaDate();
			try
			{
				TDateRules.GetInstance().GetDate(Date, InDate, "");
				if (Date.IsValidDate())
				{
					outDate = TDateRules.GetInstance().ConvertDateToMask(Date, TDateRules.XXXX_YY_ZZ);
					outTDate = Date;
					return true;
				}
				else
				{
					outDate = "";
					outTDate = null;
					return false;
				}
			}
			finally
			{
				Date.Free();
			}
		}

		/// <summary>
		/// Adds a "todaydate" node under year 1 and fills it with string models holding today's
		/// date in several formats. The values are computed at call time and are not refreshed
		/// afterwards. A null storage unit, or a null result from AddModel, means nothing is added.
		/// </summary>
		public static void CreateTodayDateMd(TBaseAppStorageUnit AppStorageUnit)
		{
			TAuditStorageUnit AuditStorageUnit = (TAuditStorageUnit)AppStorageUnit;
			if (AuditStorageUnit != null)
			{
				TMd DateModel;
				TMd YearModel = AuditStorageUnit.ModelManager.GetModelWithAddress("/root/years[1]/");
				TMd TodaysDateModel = YearModel.AddModel(new TMd("todaydate"), true);
				if (TodaysDateModel != null)
				{
					DateModel = AuditStorageUnit.ModelManager.AddModel(TodaysDateModel, new TStrMd("todaydate-nice"));
					((TStrMd)DateModel).Value = TodayDate_Nice();
					DateModel = AuditStorageUnit.ModelManager.AddModel(TodaysDateModel, new TStrMd("todaydate-xxxx-yy-zz"));
					((TStrMd)DateModel).Value = TodayDateXXXX_YY_ZZ();
					DateModel = AuditStorageUnit.ModelManager.AddModel(TodaysDateModel, new TStrMd("todaydate-xxyyzz"));
					((TStrMd)DateModel).Value = TodayDateXXYYZZ();
					DateModel = AuditStorageUnit.ModelManager.AddModel(TodaysDateModel, new TStrMd("todaydate-xxxxyyzz"));
					((TStrMd)DateModel).Value = TodayDateXXXXYYZZ();
					DateModel = AuditStorageUnit.ModelManager.AddModel(TodaysDateModel, new TStrMd("todaydate-xx-yy-zz"));
					((TStrMd)DateModel).Value = TodayDateXX_YY_ZZ();
					DateModel = AuditStorageUnit.ModelManager.AddModel(TodaysDateModel, new TStrMd("todaydate-xxx"));
					((TStrMd)DateModel).Value = TodayDateXXXX();
					DateModel = AuditStorageUnit.ModelManager.AddModel(TodaysDateModel, new TStrMd("todaydate-xxxx-yy-zz"));
					((TStrMd)DateModel).Value = TodayDateXXXX_YY_ZZ();
					DateModel = AuditStorageUnit.ModelManager.AddModel(TodaysDateModel, new TStrMd("todaydate-xxxx-yy"));
					((TStrMd)DateModel).Value = TodayDateXXXX_YY();
				}
			}
		}

		/// <summary>
		/// Looks up the assignment staff member for the given role label through
		/// TSignatureFrame.AssignmentstaffSigners and returns first name and surname separated by a
		/// space, or "" when no one is found.
		/// </summary>
		public static string GetClientResponsible(TBaseAppStorageUnit AppStorageUnit)
		{
			TAssignmentPerson AssignmentResponsible;
			if (TSignatureFrame.AssignmentstaffSigners(AppStorageUnit, "Klientansvarig (KA)", out AssignmentResponsible))
				return AssignmentResponsible.FirstName + " " + AssignmentResponsible.Surname;
			else
				return "";
		}

		/// <summary>
		/// Same lookup as GetClientResponsible with a different role label.
		/// </summary>
		public static string GetAuditResponsible(TBaseAppStorageUnit AppStorageUnit)
		{
			TAssignmentPerson AssignmentResponsible;
			if (TSignatureFrame.AssignmentstaffSigners(AppStorageUnit, "Revisionsansvarig (RA)", out AssignmentResponsible))
				return AssignmentResponsible.FirstName + " " + AssignmentResponsible.Surname;
			else
				return "";
		}

		/// <summary>
		/// Current date and time, formatted by SysUtils.DateTimeToStr with the process's date and
		/// time settings.
		/// </summary>
		public static string GetStandardDateName() => SysUtils.DateTimeToStr(SysUtils.Now());

		/// <summary>
		/// Returns true on every call, independent of any stored state.
		/// </summary>
		public static bool GetShowThirdCBAddToModified() => true;

		/// <summary>
		/// Sets fixed captions on the three checkboxes; none are checked for null, so all three
		/// must exist.
		/// </summary>
		public static void SetCbCaption(TMvCheckBox Pr, TMvCheckBox Rtf, TMvCheckBox Rb)
		{
			Pr.Caption = "Överför till: PM";
			Rtf.Caption = "Överför till: RTF";
			Rb.Caption = "Överför till: RB";
		}

		/// <summary>
		/// Sets a fixed caption; DLabel must not be null.
		/// </summary>
		public static void SetConclusionMemoCaption(TLabel DLabel) => DLabel.Caption = "Slutsats";
	}
}
