/*
 * Supplies journal, journal entry and ledger entry values from the accounts manager to an
 * address-driven report engine through the IDataProviderItem interface. The nested TSettings holds
 * the report filter and layout options, turns them into an export query in InitQuery, persists
 * them through TMEPSettings, and streams the accounting object column definitions
 * (TAccountingObjectTypeInfo). The provider item builds and caches the filtered ledger entries on
 * first use and hands them to a TJournalEntriesAddressLoopIterator together with the shared
 * FLedgerSum. Each value request first lets the enclosing loop iterators patch the address with
 * their current position, then switches on the address kind to read from the current journal,
 * journal entry or ledger entry. Account ids are resolved through a string index kept parallel to
 * the account list.
 */
using System.Runtime.InteropServices;
using CyveviaSystemUtils;

namespace JournalEntriesDataProviderItemUnit
{
	using AccountsManagerInterfaceUnit;
	using DataProviderItemInterfaceUnit;
	using JournalEntriesAddressFactoryUnit;
	using JournalEntriesAddressLoopIteratorUnit;
	using JournalEntriesAddressUnit;
	using LoopIteratorInterfaceUnit;
	using LoopIteratorStackUnit;
	using IxreVo;
	using CYVEVIASettingsUnit;
	using ProviderDefaultListUnit;
	using System;
	using System.ComponentModel;
	using AccountsManagerUIStrings.Units;
	using Borland.Delphi;
	using Borland.Vcl;
	using Borland.Vcl.Units;
	
	public partial class TJournalEntriesDataProviderItem : DataProviderItemInterfaceUnit.IDataProviderItem, IDisposable
	{
		/// <summary>
		/// Describes one accounting object type shown as a report column: the type's unique id, its
		/// caption, its width in millimetres and its alignment.
		/// </summary>
		public class TAccountingObjectTypeInfo
		{
			internal int FUniqueId;

			internal string FCaption;

			internal int FWidthMM;

			internal bool FLeftAlign;

			public TAccountingObjectTypeInfo() : base()
			{
			}

			/// <summary>
			/// Fills all four fields in one call, for building a column definition in code rather
			/// than reading it from a stream.
			/// </summary>
			public TAccountingObjectTypeInfo(int UniqueId, [In] string Caption, int WidthMM, bool LeftAlign) : this()
			{
				FUniqueId = UniqueId;
				FCaption = Caption;
				FWidthMM = WidthMM;
				FLeftAlign = LeftAlign;
			}

			/// <summary>
			/// Reads the binary record that Write produces, in the same order: a 4-byte id, a
			/// string via TStreamHelper, a 4-byte width and a 1-byte alignment flag. Both methods
			/// must change together, or every record after the first will be read out of step.
			/// </summary>
			public void Read(TStream Stream)
			{
				Stream.ReadBuffer(ref FUniqueId, 4);
				FCaption = TStreamHelper.ReadString(Stream);
				Stream.ReadBuffer(ref FWidthMM, 4);
				Stream.ReadBuffer(ref FLeftAlign, 1);
			}

			/// <summary>
			/// Writes the record as a 4-byte id, a helper-encoded string, a 4-byte width and a
			/// 1-byte flag; ReadAccountingObjectSettings relies on this exact order.
			/// </summary>
			public void Write(TStream Stream)
			{
				Stream.WriteBuffer(FUniqueId, 4);
				TStreamHelper.WriteString(Stream, FCaption);
				Stream.WriteBuffer(FWidthMM, 4);
				Stream.WriteBuffer(FLeftAlign, 1);
			}

			[Browsable(false)]
			public int UniqueId
			{
				get
				{
					return FUniqueId;
				}

				set => FUniqueId = value;
			}

			[Browsable(false)]
			public string Caption
			{
				get
				{
					return FCaption;
				}

				set => FCaption = value;
			}

			[Browsable(false)]
			public int WidthMM
			{
				get
				{
					return FWidthMM;
				}

				set => FWidthMM = value;
			}

			[Browsable(false)]
			public bool LeftAlign
			{
				get
				{
					return FLeftAlign;
				}

				set => FLeftAlign = value;
			}
		}

		/// <summary>
		/// Holds the journal entries report filter and layout options. The constructor restores
		/// some of them and disposal persists them to the registry section named by cSectionName.
		/// </summary>
		public class TSettings : IDisposable
		{
			internal const string cSectionName = "JournalEntriesDataProvider";

			internal const string cAllJournals = "AllJournals";

			internal const string cJournalIdAsFrom = "JournalIdAsFrom";

			internal const string cJournalIdUpTo = "JournalIdUpTo";

			internal const string cAllJournalEntries = "AllJournalEntries";

			internal const string cJournalEntryIdAsFrom = "JournalEntryIdAsFrom";

			internal const string cJournalEntryIdUpTo = "JournalEntryIdUpTo";

			internal const string cFinancialYearUniqueId = "FinancialYearUniqueId";

			internal const string cJournalEntryOriginIdsCaption = "JournalEntryOriginIdsCaption";

			internal const string cUseJournalEntryOriginIds = "UseJournalEntryOriginIds";

			internal const string cJournalEntryDateAsFrom = "JournalEntryDateAsFrom";

			internal const string cJournalEntryDateUpTo = "JournalEntryDateUpTo";

			internal const string cCompressReport = "CompressReport";

			internal const string cLandscapeReport = "LandscapeReport";

			internal const string cLastJournalEntryIdInQuery = "LastJournalEntryIdInQuery";

			internal const string cShowLongNameForObjects = "ShowLongNameForObjects";

			/// <summary>
			/// Tracks which journal id bounds were set through their setters; InitQuery passes a
			/// bound to the query only when its flag is present.
			/// </summary>
			internal TOptions FOptions;

			internal bool FAllJournals;

			internal string FJournalIdAsFrom;

			internal string FJournalIdUpTo;

			/// <summary>
			/// When this array is non-empty, InitQuery uses it in place of the
			/// JournalIdAsFrom/JournalIdUpTo range.
			/// </summary>
			internal string[] FJournalIdArray;

			internal bool FAllJournalEntries;

			internal string FJournalEntryIdAsFrom;

			internal string FJournalEntryIdUpTo;

			/// <summary>
			/// -1 is the constructor default; the value is written to the registry but is not read
			/// back by ReadFromReg.
			/// </summary>
			internal int FFinancialYearUniqueId;

			internal int[] FJournalEntryOriginUniqueIds;

			internal string FJournalEntryOriginIdsCaption;

			internal bool FUseJournalEntryOriginIds;

			internal TDateTime FJournalEntryDateAsFrom;

			internal TDateTime FJournalEntryDateUpTo;

			internal bool FCompressReport;

			/// <summary>
			/// Owns TAccountingObjectTypeInfo items, one per accounting object column;
			/// AccountingObjectTypeVisibleColIndex on an address selects an item by position.
			/// </summary>
			internal TObjectList FAccountingObjectTypeInfoList;

			internal bool FLandscapeReport;

			internal string FLastJournalEntryIdInQuery;

			internal bool FShowLongNameForObjects;

			internal string FHeaderStr_SearchTermStr2;

			/// <summary>
			/// Guards Dispose so WriteToReg and freeing the list happen only once.
			/// </summary>
			protected internal bool Disposed_;

			/// <summary>
			/// Besides storing the value, sets the oJournalIdAsFrom flag so InitQuery sends the
			/// lower bound even when it is an empty string.
			/// </summary>
			internal void SetJournalIdAsFrom([In] string Value)
			{
				FJournalIdAsFrom = Value;
				FOptions = FOptions | TOptions.oJournalIdAsFrom;
			}

			/// <summary>
			/// Sets the oJournalIdUpTo flag so InitQuery sends this upper bound.
			/// </summary>
			internal void SetJournalIdUpTo([In] string Value)
			{
				FJournalIdUpTo = Value;
				FOptions = FOptions | TOptions.oJournalIdUpTo;
			}

			/// <summary>
			/// Copies the filter onto an export query. The journal filter and the entry id filter
			/// apply only when their "All" switch is off, while the date range and the cancelled
			/// setting are always applied.
			/// </summary>
			internal void InitQuery(IExportLedgerEntriesQuery Query)
			{
				if (!AllJournals)
				{
					// A non-empty journal id array takes precedence, so a range set through the
					// setters is ignored for as long as the array has entries.
					if ((FJournalIdArray != null ? FJournalIdArray.Length : 0) > 0)
					{
						Query.SetJournalIdArray(FJournalIdArray);
					}
					else
					{
						// Each bound is independent: setting only JournalIdAsFrom gives an
						// open-ended range from that journal onwards.
						if ((FOptions & TOptions.oJournalIdAsFrom) != 0)
						{
							Query.SetJournalIdAsFrom(JournalIdAsFrom);
						}

						if ((FOptions & TOptions.oJournalIdUpTo) != 0)
						{
							Query.SetJournalIdUpTo(JournalIdUpTo);
						}
					}
				}

				if (!AllJournalEntries)
				{
					// Both entry id bounds are always sent together, even if one of them was never
					// assigned.
					Query.SetJournalEntryOriginalIdAsFrom(JournalEntryIdAsFrom);
					Query.SetJournalEntryOriginalIdUpTo(JournalEntryIdUpTo);
				}

				// Dates are passed even when they are 0, which is the value the constructor uses
				// when no financial year is found.
				Query.SetJournalEntryDateAsFrom(JournalEntryDateAsFrom);
				Query.SetJournalEntryDateUpTo(JournalEntryDateUpTo);
				// ebBoth asks for cancelled and non-cancelled entries alike.
				Query.SetCancelled(TExtendedBoolean.ebBoth);
				// The origin id list is used only while UseJournalEntryOriginIds is on; otherwise
				// entries of every origin pass this filter.
				if (UseJournalEntryOriginIds)
				{
					Query.SetArrayOfJournalEntryOriginUniqueId(JournalEntryOriginUniqueIds);
				}
			}

			/// <summary>
			/// Restores only these four booleans; the journal and entry ranges, dates and caption
			/// keep the values the constructor assigns.
			/// </summary>
			internal void ReadFromReg()
			{
				FUseJournalEntryOriginIds = TMEPSettings.GetInstance().ReadBool(cSectionName, cUseJournalEntryOriginIds, true);

				FCompressReport = TMEPSettings.GetInstance().ReadBool(cSectionName, cCompressReport, false);
				FLandscapeReport = TMEPSettings.GetInstance().ReadBool(cSectionName, cLandscapeReport, false);
				FShowLongNameForObjects = TMEPSettings.GetInstance().ReadBool(cSectionName, cShowLongNameForObjects, false);
			}

			/// <summary>
			/// Persists every setting, with dates stored as floats (the TDateTime numeric value);
			/// Dispose calls this, so changes are saved only when the settings object is disposed.
			/// </summary>
			internal void WriteToReg()
			{
				TMEPSettings.GetInstance().WriteBool(cSectionName, cAllJournals, FAllJournals);
				TMEPSettings.GetInstance().WriteString(cSectionName, cJournalIdAsFrom, FJournalIdAsFrom);
				TMEPSettings.GetInstance().WriteString(cSectionName, cJournalIdUpTo, FJournalIdUpTo);
				TMEPSettings.GetInstance().WriteBool(cSectionName, cAllJournalEntries, FAllJournalEntries);
				TMEPSettings.GetInstance().WriteString(cSectionName, cJournalEntryIdAsFrom, FJournalEntryIdAsFrom);
				TMEPSettings.GetInstance().WriteString(cSectionName, cJournalEntryIdUpTo, FJournalEntryIdUpTo);
				TMEPSettings.GetInstance().WriteInteger(cSectionName, cFinancialYearUniqueId, FFinancialYearUniqueId);
				TMEPSettings.GetInstance().WriteString(cSectionName, cJournalEntryOriginIdsCaption, FJournalEntryOriginIdsCaption);
				TMEPSettings.GetInstance().WriteBool(cSectionName, cUseJournalEntryOriginIds, FUseJournalEntryOriginIds);
				TMEPSettings.GetInstance().WriteFloat(cSectionName, cJournalEntryDateAsFrom, (double)FJournalEntryDateAsFrom);
				TMEPSettings.GetInstance().WriteFloat(cSectionName, cJournalEntryDateUpTo, (double)FJournalEntryDateUpTo);
				TMEPSettings.GetInstance().WriteBool(cSectionName, cCompressReport, FCompressReport);
				TMEPSettings.GetInstance().WriteBool(cSectionName, cLandscapeReport, FLandscapeReport);
				TMEPSettings.GetInstance().WriteBool(cSectionName, cShowLongNameForObjects, FShowLongNameForObjects);
			}

			/// <summary>
			/// Sets defaults first, then lets ReadFromReg override the four stored booleans, then
			/// replaces the zero dates with the latest financial year. Reordering these steps would
			/// change which source wins.
			/// </summary>
			public TSettings(IAccountsManager AccountsManager)
			{
				FUseJournalEntryOriginIds = true;

				FJournalEntryOriginIdsCaption = Forms.Application.Title;
				FFinancialYearUniqueId = -1;
				FAllJournals = true;
				FAllJournalEntries = true;
				FJournalEntryDateAsFrom = (TDateTime)0;
				FJournalEntryDateUpTo = (TDateTime)0;
				FShowLongNameForObjects = false;
				FCompressReport = false;

				// Runs after the defaults so stored user choices replace them, including
				// UseJournalEntryOriginIds, which defaults to true.
				ReadFromReg();
				// Without an accounts manager, both dates stay 0, and GetAsText then leaves out
				// the date phrase.
				if (AccountsManager != null)
				{
					// Requests only the single most recent financial year; with an empty list the
					// dates remain 0.
					IFinancialYearList YearList = AccountsManager.GetLastXFinancialYearList(1);
					if (YearList.GetCount() > 0)
					{
						FJournalEntryDateAsFrom = YearList.GetFinancialYear(0).GetBeginDate();
						FJournalEntryDateUpTo = YearList.GetFinancialYear(0).GetEndDate();
					}
				}

				// Created last, so it is empty until ReadAccountingObjectSettings fills it.
				FAccountingObjectTypeInfoList = new TObjectList();
			}

			/// <summary>
			/// Persists the settings before freeing the column list; the Disposed_ flag turns any
			/// later call into a no-op.
			/// </summary>
			public virtual void Dispose()
			{
				if (!Disposed_)
				{
					WriteToReg();
					FAccountingObjectTypeInfoList.Free();
					Disposed_ = true;
				}
			}

			/// <summary>
			/// Builds a one-line description of the filter, e.g. with AllJournals off,
			/// AllJournalEntries on, both dates set and CompressReport off: the series phrase, a
			/// space, the dates phrase and a space, then trimmed and ended with ".".
			/// </summary>
			public string GetAsText()
			{
				string result = "";
				// When both "All" switches are on, a single fixed phrase replaces the series and
				// numbers phrases.
				if (AllJournals && AllJournalEntries)
				{
					result = AccountsManagerUIStrings.JournalEntriesReportAllJournalEntries + " ";
					
				}
				else
				{
					if (AllJournals == false)
					{
						string SeriesFormat = AccountsManagerUIStrings.JournalEntriesReportSeries;
						object[] SeriesArgs = new object[] {JournalIdAsFrom, JournalIdUpTo};
						result += SysUtils.Format(SeriesFormat, SeriesArgs) + " ";
					}

					if (AllJournalEntries == false)
					{
						string NumbersFormat = AccountsManagerUIStrings.JournalEntriesReportNumbers;
						object[] NumbersArgs = new object[] {JournalEntryIdAsFrom, JournalEntryIdUpTo};
						result += SysUtils.Format(NumbersFormat, NumbersArgs) + " ";
					}
				}

				// The date phrase appears only when both dates are non-zero; a single set date is
				// not described.
				if ((JournalEntryDateAsFrom != (TDateTime)0) && (JournalEntryDateUpTo != (TDateTime)0))
				{
					string DatesFormat = AccountsManagerUIStrings.JournalEntriesReportBetweenDates;
					object[] DatesArgs = new object[] {SysUtils.DateToStr(JournalEntryDateAsFrom), SysUtils.DateToStr(JournalEntryDateUpTo)};
					result += SysUtils.Format(DatesFormat, DatesArgs) + " ";
				}

				if (CompressReport)
				{
					result += AccountsManagerUIStrings.JournalEntriesReportCompressed;
				}

				// Trimming removes the trailing space left by the last phrase (or leaves an empty
				// string) before the full stop is added, so the result is at least ".".
				result = SysUtils.Trim(result) + ".";
				return result;
			}

			/// <summary>
			/// Returns a fresh element-by-element copy, so the caller can change it without
			/// affecting FJournalIdArray; when no array is set, the result is an empty array.
			/// </summary>
			public void GetJournalIdArray(ref string[] Value)
			{
				int count = FJournalIdArray != null ? FJournalIdArray.Length : 0;
				Value = new string[count];
				for (int i = 0; i < count; i++)
				{
					Value[i] = FJournalIdArray[i];
				}
			}

			/// <summary>
			/// Stores the caller's array reference directly, without copying it.
			/// </summary>
			public void SetJournalIdArray([In] string[] Value)
			{
				FJournalIdArray = Value;
			}

			/// <summary>
			/// Reads the layout written by WriteAccountingObjectSettings: a 4-byte leading value, a
			/// 4-byte count, that many column records, then a 1-byte landscape flag.
			/// </summary>
			public void ReadAccountingObjectSettings(TStream Stream)
			{
				// Clearing first means an empty or unreadable stream leaves no columns behind.
				FAccountingObjectTypeInfoList.Clear();
				TAccountingObjectTypeInfo TempInfo;
				int SettingsCount = 0;
				// An empty stream is skipped entirely, so LandscapeReport keeps its current value.
				if (Stream.Size != 0)
				{
					try
					{
						// Consumes the leading 4-byte value, which WriteAccountingObjectSettings
						// writes as 1; the next read overwrites it with the count.
						Stream.ReadBuffer(ref SettingsCount, 4);
						Stream.ReadBuffer(ref SettingsCount, 4);
						// Runs SettingsCount times; the loop counter is not used, so records are
						// added in stream order.
						for (int i = SettingsCount - 1; i >= 0; i--)
						{
							TempInfo = new TAccountingObjectTypeInfo();
							TempInfo.Read(Stream);
							FAccountingObjectTypeInfoList.Add(TempInfo);
						}

						// Landscape is stored after the column records, so it is restored only if
						// every record was read.
						Stream.ReadBuffer(ref FLandscapeReport, 1);
					}
					catch (Exception)
					{
						// Any read failure drops the partly read columns; a landscape flag read
						// before the failure is not possible, since it comes last.
						FAccountingObjectTypeInfoList.Clear();
					}
				}
			}

			/// <summary>
			/// Writes the leading value 1, the column count, each column record in list order, and
			/// finally the landscape flag.
			/// </summary>
			public void WriteAccountingObjectSettings(TStream Stream)
			{
				int i, lastIndex;
				int Value = 1;
				Stream.WriteBuffer(Value, 4);
				Value = FAccountingObjectTypeInfoList.Count;
				Stream.WriteBuffer(Value, 4);
				for (i = 0, lastIndex = FAccountingObjectTypeInfoList.Count - 1; i <= lastIndex; i++)
				{
					((TAccountingObjectTypeInfo)FAccountingObjectTypeInfoList[i]).Write(Stream);
				}

				Stream.WriteBuffer(FLandscapeReport, 1);
			}

			[Browsable(false)]
			public int[] JournalEntryOriginUniqueIds
			{
				get
				{
					return FJournalEntryOriginUniqueIds;
				}

				set => FJournalEntryOriginUniqueIds = value;
			}

			[Browsable(false)]
			public bool UseJournalEntryOriginIds
			{
				get
				{
					return FUseJournalEntryOriginIds;
				}

				set => FUseJournalEntryOriginIds = value;
			}

			[Browsable(false)]
			public string JournalEntryOriginIdsCaption
			{
				get
				{
					return FJournalEntryOriginIdsCaption;
				}

				set => FJournalEntryOriginIdsCaption = value;
			}

			[Browsable(false)]
			public bool AllJournals
			{
				get
				{
					return FAllJournals;
				}

				set => FAllJournals = value;
			}

			[Browsable(false)]
			public string JournalIdAsFrom
			{
				get
				{
					return FJournalIdAsFrom;
				}

				set => SetJournalIdAsFrom(value);
			}

			[Browsable(false)]
			public string JournalIdUpTo
			{
				get
				{
					return FJournalIdUpTo;
				}

				set => SetJournalIdUpTo(value);
			}

			[Browsable(false)]
			public bool AllJournalEntries
			{
				get
				{
					return FAllJournalEntries;
				}

				set => FAllJournalEntries = value;
			}

			[Browsable(false)]
			public string JournalEntryIdAsFrom
			{
				get
				{
					return FJournalEntryIdAsFrom;
				}

				set => FJournalEntryIdAsFrom = value;
			}

			[Browsable(false)]
			public string JournalEntryIdUpTo
			{
				get
				{
					return FJournalEntryIdUpTo;
				}

				set => FJournalEntryIdUpTo = value;
			}

			[Browsable(false)]
			public TDateTime JournalEntryDateAsFrom
			{
				get
				{
					return FJournalEntryDateAsFrom;
				}

				set => FJournalEntryDateAsFrom = value;
			}

			[Browsable(false)]
			public TDateTime JournalEntryDateUpTo
			{
				get
				{
					return FJournalEntryDateUpTo;
				}

				set => FJournalEntryDateUpTo = value;
			}

			[Browsable(false)]
			public bool CompressReport
			{
				get
				{
					return FCompressReport;
				}

				set => FCompressReport = value;
			}

			/// <summary>
			/// Read-only property: callers change the columns by editing the list itself, which
			/// this settings object owns and frees.
			/// </summary>
			[Browsable(false)]
			public TObjectList AccountingObjectTypeInfoList
			{
				get
				{
					return FAccountingObjectTypeInfoList;
				}
			}

			[Browsable(false)]
			public bool LandscapeReport
			{
				get
				{
					return FLandscapeReport;
				}

				set => FLandscapeReport = value;
			}

			[Browsable(false)]
			public string LastJournalEntryIdInQuery
			{
				get
				{
					return FLastJournalEntryIdInQuery;
				}

				set => FLastJournalEntryIdInQuery = value;
			}

			[Browsable(false)]
			public bool ShowLongNameForObjects
			{
				get
				{
					return FShowLongNameForObjects;
				}

				set => FShowLongNameForObjects = value;
			}

			[Browsable(false)]
			public string HeaderStr_SearchTermStr2
			{
				get
				{
					return FHeaderStr_SearchTermStr2;
				}

				set => FHeaderStr_SearchTermStr2 = value;
			}

			/// <summary>
			/// Flags form used by FOptions; the values 1 and 2 are distinct bits so both bounds can
			/// be marked at once.
			/// </summary>
			[TSetElementType(typeof(TOption))]
			[Flags]
			internal enum TOptions : byte
			{
				oJournalIdAsFrom = 1,
				oJournalIdUpTo = 2
			}

			/// <summary>
			/// Ordinal form of the same options; TOptions refers to it through TSetElementType.
			/// </summary>
			internal enum TOption : byte
			{
				oJournalIdAsFrom = 0,
				oJournalIdUpTo = 1
			}
		}

		/// <summary>
		/// Source of queries, account lists and ledger entries; set to null on Dispose.
		/// </summary>
		internal IAccountsManager FAccountsManager;

		/// <summary>
		/// Shared with the caller, which keeps ownership; this item reads its filter and column
		/// list and writes LastJournalEntryIdInQuery.
		/// </summary>
		internal TSettings FSettings;

		/// <summary>
		/// Cached result of the filtered export, built once by GetLedgerEntries.
		/// </summary>
		internal IExportLedgerEntries FLedgerEntries;

		internal IAccountList FAccountList;

		/// <summary>
		/// Holds each account's unique id as text at the same position as the account in
		/// FAccountList, so IndexOf yields the account's list position.
		/// </summary>
		internal THashedStringList FAccountListIndex;

		protected internal bool Disposed_;

		/// <summary>
		/// Walks the iterator stack from the last entry down to index 0, letting each enclosing
		/// loop write its current journal, entry or ledger position into the address before it is
		/// read.
		/// </summary>
		internal void PatchAddress(TLoopIteratorStack PrevLoopIterators, [In] ICyveviaAddress Address)
		{
			for (int i = PrevLoopIterators.Count - 1; i >= 0; i--)
			{
				PrevLoopIterators[i].UpdateAddress(Address);
			}
		}

		/// <summary>
		/// Builds the filtered ledger entries on first call and returns the same object afterwards,
		/// so settings changed after the first call do not affect this item.
		/// </summary>
		[return: MarshalAs(UnmanagedType.Interface)]
		internal IExportLedgerEntries GetLedgerEntries()
		{
			IExportLedgerEntries result;
			if (FLedgerEntries == null)
			{
				// The account index is refreshed here because ledger entries carry only account
				// unique ids, which GetAccountId later resolves through it.
				InitAccountList();
				IExportLedgerEntriesQuery Query = FAccountsManager.NewExportLedgerEntriesQuery();
				FSettings.InitQuery(Query);
				FLedgerEntries = FAccountsManager.GetExportLedgerEntries(Query);
			}

			result = FLedgerEntries;
			return result;
		}

		/// <summary>
		/// Reloads every account with an unrestricted query and rebuilds the parallel index. For
		/// example, an account with unique id 57 at position 3 is indexed as "57" at position 3.
		/// </summary>
		internal void InitAccountList()
		{
			FAccountList = FAccountsManager.GetAccountList(FAccountsManager.NewAccountQuery());
			FAccountListIndex.Clear();
			for (int i = 0, lastIndex = FAccountList.GetCount() - 1; i <= lastIndex; i++)
			{
				FAccountListIndex.Add(SysUtils.IntToStr(FAccountList.GetAccount(i).GetUniqueId()));
			}
		}

		/// <summary>
		/// Returns the visible account id for a unique id, or an empty string when the id is not in
		/// the index (for example -1).
		/// </summary>
		[return: MarshalAs(UnmanagedType.BStr)]
		internal string GetAccountId(int AccountUniqueId)
		{
			int index = FAccountListIndex.IndexOf(SysUtils.IntToStr(AccountUniqueId));
			return index >= 0 ? FAccountList.GetAccount(index).AccountId : "";
		}

		/// <summary>
		/// Finds the accounting object on the current ledger entry whose type matches the column
		/// chosen by the address, returning its name when LongName is true and its id otherwise.
		/// The result is empty when the column index is out of range, there is no ledger entry, or
		/// no object matches.
		/// </summary>
		[return: MarshalAs(UnmanagedType.BStr)]
		internal string GetAccountingObjectVisibleColData(TJournalEntriesAddress AddressObj, bool LongName)
		{
			int i, lastIndex;
			TAccountingObjectTypeInfo TempAccountingObjectTypeInfo;
			string result = "";
			// Bounds-checks the column index against the settings list, so a column that was
			// removed from the settings gives an empty value rather than an exception.
			if ((AddressObj != null) && (AddressObj.LedgerEntry != null) && (AddressObj.AccountingObjectTypeVisibleColIndex >= 0) && (AddressObj.AccountingObjectTypeVisibleColIndex < FSettings.FAccountingObjectTypeInfoList.Count))
			{
				TempAccountingObjectTypeInfo = FSettings.FAccountingObjectTypeInfoList[AddressObj.AccountingObjectTypeVisibleColIndex] as TAccountingObjectTypeInfo;
				IAccountingObjectList TempAccountingObjectList = AddressObj.LedgerEntry.GetAccountingObjectList();
				if (TempAccountingObjectList != null)
				{
					// The loop does not stop at a match, so if several objects share the column's
					// type, the last one wins.
					for (i = 0, lastIndex = TempAccountingObjectList.GetCount() - 1; i <= lastIndex; i++)
					{
						if (TempAccountingObjectTypeInfo.UniqueId == TempAccountingObjectList.GetAccountingObject(i).GetObjectType().GetUniqueId())
						{
							if (LongName)
							{
								result = TempAccountingObjectList.GetAccountingObject(i).GetObjectName();
							}
							else
							{
								result = TempAccountingObjectList.GetAccountingObject(i).GetObjectId();
							}
						}
					}
				}
			}

			return result;
		}

		/// <summary>
		/// Runs a query filtered only by the report dates and returns the last journal entry id of
		/// each journal, comma-separated. For example, journal "A" ending at entry 17 followed by a
		/// journal with an empty id ending at 42 gives "A 17, 42".
		/// </summary>
		[return: MarshalAs(UnmanagedType.BStr)]
		internal string GetLastJournalEntryIdInQuery()
		{
			string WorkStr = "";
			string LastJournalEntryId = "";
			// Refreshes the account list and index as a side effect; the constructor depends on
			// this when it calls the method.
			InitAccountList();
			// A separate query from GetLedgerEntries: journal, entry id and origin filters are not
			// applied here.
			IExportLedgerEntriesQuery Query = FAccountsManager.NewExportLedgerEntriesQuery();
			Query.SetJournalEntryDateAsFrom(FSettings.JournalEntryDateAsFrom);
			Query.SetJournalEntryDateUpTo(FSettings.JournalEntryDateUpTo);
			IExportLedgerEntries LedgerEntries = FAccountsManager.GetExportLedgerEntries(Query);
			IJournal Journal = LedgerEntries.GetNextJournal();
			if (Journal != null)
			{
				do
				{
					// Drains all entries of the current journal and keeps the id of the last one.
					// LastJournalEntryId keeps its value across journals, so a journal without
					// entries repeats the previous journal's id.
					IJournalEntry TempJournalEntry = LedgerEntries.GetNextJournalEntry();
					if (TempJournalEntry != null)
					{
						do
						{
							LastJournalEntryId = TempJournalEntry.GetJournalEntryId();
							TempJournalEntry = LedgerEntries.GetNextJournalEntry();
						}
						while (TempJournalEntry != null);
					}

					// The first item is written without a leading separator; later items are
					// prefixed with ", ".
					if (System.String.CompareOrdinal(WorkStr, "") == 0)
					{
						// The journal id and a space are added only when the journal id is
						// non-empty, giving "17" rather than " 17".
						WorkStr = StrUtils.IfThen(System.String.CompareOrdinal(Journal.GetJournalId(), "") != 0, Journal.GetJournalId() + " ", "") + LastJournalEntryId;
					}
					else
					{
						WorkStr = WorkStr + ", " + StrUtils.IfThen(System.String.CompareOrdinal(Journal.GetJournalId(), "") != 0, Journal.GetJournalId() + " ", "") + LastJournalEntryId;
					}

					Journal = LedgerEntries.GetNextJournal();
				}
				while (Journal != null);
			}

			return WorkStr;
		}

		/// <summary>
		/// Reports whether the addressed field has a meaningful value, after the enclosing loops
		/// have positioned the address. Loop kinds and unknown kinds always return false, and
		/// EmptyIsAnything is not consulted.
		/// </summary>
		internal bool AnythingIn(TLoopIteratorStack PrevLoopIterators, TProviderDefaultList ProviderDefaultList, ICyveviaAddress Address, [Optional, DefaultParameterValue(false)] bool EmptyIsAnything)
		{
			PatchAddress(PrevLoopIterators, Address);
			TJournalEntriesAddress ItemAddress = (TJournalEntriesAddress)Address.GetAsObject();
			switch (ItemAddress.Kind)
			{
				case TJournalEntriesAddress.TKind.kLoopJournal:
				case TJournalEntriesAddress.TKind.kLoopJournalEntry:
				case TJournalEntriesAddress.TKind.kLoopLedgerEntry:
				{
					return false;
				}

				case TJournalEntriesAddress.TKind.kJournalId:
				{
					return ItemAddress.Journal != null;
				}

				case TJournalEntriesAddress.TKind.kJournalEntryId:
				{
					return ItemAddress.JournalEntry != null;
				}

				case TJournalEntriesAddress.TKind.kJournalIdAndJournalEntryId:
				{
					return (ItemAddress.Journal != null) && (ItemAddress.JournalEntry != null);
				}

				case TJournalEntriesAddress.TKind.kJournalEntryDate:
				{
					// A zero date counts as no date.
					return (ItemAddress.JournalEntry != null) && (ItemAddress.JournalEntry.GetJournalEntryDate() != (TDateTime)0);
				}

				case TJournalEntriesAddress.TKind.kJournalEntryText:
				{
					return (ItemAddress.JournalEntry != null) && (((System.String.CompareOrdinal(ItemAddress.JournalEntry.GetJournalEntryText(), "") != 0)));
				}

				case TJournalEntriesAddress.TKind.kLedgerEntryDebitSum:
				case TJournalEntriesAddress.TKind.kLedgerEntryCreditSum:
				{
					// The sum kinds depend on the shared FLedgerSum, which the loop iterator
					// fills, rather than on the current ledger entry.
					return FLedgerSum.LedgerCount > 0;
				}

				case TJournalEntriesAddress.TKind.kLedgerEntryAccountId:
				{
					// An account unique id of -1 counts as no account.
					return (ItemAddress.LedgerEntry != null) && (ItemAddress.LedgerEntry.GetAccountUniqueId() != -1);
				}

				case TJournalEntriesAddress.TKind.kLedgerEntryText:
				{
					// True if either the ledger entry text or the journal entry text is non-empty,
					// matching the fallback used by ValueAsString.
					return ((ItemAddress.LedgerEntry != null) && (System.String.CompareOrdinal(ItemAddress.LedgerEntry.GetLedgerEntryText(), "") != 0)) || ((ItemAddress.JournalEntry != null) && (System.String.CompareOrdinal(ItemAddress.JournalEntry.GetJournalEntryText(), "") != 0));
				}

				case TJournalEntriesAddress.TKind.kLedgerEntryAmount:
				{
					return (ItemAddress.LedgerEntry != null) && (ItemAddress.LedgerEntry.GetAmount() != 0);
				}

				case TJournalEntriesAddress.TKind.kLedgerEntryDebit:
				{
					// Debit and credit are taken from the sign of one amount: positive counts as
					// debit, negative as credit, and zero as neither.
					return (ItemAddress.LedgerEntry != null) && (ItemAddress.LedgerEntry.GetAmount() > 0);
				}

				case TJournalEntriesAddress.TKind.kLedgerEntryCredit:
				{
					return (ItemAddress.LedgerEntry != null) && (ItemAddress.LedgerEntry.GetAmount() < 0);
				}

				case TJournalEntriesAddress.TKind.kLedgerEntryAccountingObjectId:
				{
					// Relies on GetAccountingObjectVisibleColData, so an out-of-range column or a
					// missing object of that type reports nothing.
					return (ItemAddress.LedgerEntry != null) && (System.String.CompareOrdinal(GetAccountingObjectVisibleColData(ItemAddress, false), "") != 0);
				}

				case TJournalEntriesAddress.TKind.kLedgerEntryAccountingObjectName:
				{
					return (ItemAddress.LedgerEntry != null) && (System.String.CompareOrdinal(GetAccountingObjectVisibleColData(ItemAddress, true), "") != 0);
				}

				default:
				{
					return false;
				}
			}
		}

		bool IDataProviderItem.AnythingIn(TLoopIteratorStack PrevLoopIterators, TProviderDefaultList ProviderDefaultList, ICyveviaAddress Address, bool EmptyIsAnything)
		{
			return this.AnythingIn(PrevLoopIterators, ProviderDefaultList, Address, EmptyIsAnything);
		}

		/// <summary>
		/// Section data is not handled by this provider; returning false is the only result.
		/// </summary>
		internal bool DoneSectionData([In] string SectionData)
		{
			return false;
		}

		bool IDataProviderItem.DoneSectionData(string SectionData)
		{
			return this.DoneSectionData(SectionData);
		}

		internal object GetAsObject()
		{
			return this;
		}

		object IDataProviderItem.GetAsObject()
		{
			return this.GetAsObject();
		}

		/// <summary>
		/// Lets the iterator class check that the enclosing loops suit this loop address, then
		/// gives the iterator the cached ledger entries and the shared FLedgerSum that the sum
		/// kinds later read.
		/// </summary>
		[return: MarshalAs(UnmanagedType.Interface)]
		internal ILoopIterator GetLoopIterator(TLoopIteratorStack PrevLoopIterators, TProviderDefaultList ProviderDefaultList, ICyveviaAddress LoopAddress)
		{
			TJournalEntriesAddressLoopIterator.ValidatePrevIterators(PrevLoopIterators, LoopAddress);
			return new TJournalEntriesAddressLoopIterator(GetLedgerEntries(), LoopAddress, FLedgerSum);
		}

		ILoopIterator IDataProviderItem.GetLoopIterator(TLoopIteratorStack PrevLoopIterators, TProviderDefaultList ProviderDefaultList, ICyveviaAddress LoopAddress)
		{
			return this.GetLoopIterator(PrevLoopIterators, ProviderDefaultList, LoopAddress);
		}

		/// <summary>
		/// Accepts an address only when its factory id matches the journal entries address factory
		/// exactly (ordinal, case-sensitive).
		/// </summary>
		internal bool HandleFactoryId([In] string FactoryId)
		{
			return System.String.CompareOrdinal(FactoryId, TJournalEntriesAddressFactory.FactoryId()) == 0;
		}

		bool IDataProviderItem.HandleFactoryId(string FactoryId)
		{
			return this.HandleFactoryId(FactoryId);
		}

		internal bool InitSectionData([In] string SectionData)
		{
			return false;
		}

		bool IDataProviderItem.InitSectionData(string SectionData)
		{
			return this.InitSectionData(SectionData);
		}

		/// <summary>
		/// No address kind of this provider yields a boolean or integer value, so these return
		/// false and 0.
		/// </summary>
		internal bool ValueAsBoolean(TLoopIteratorStack PrevLoopIterators, TProviderDefaultList ProviderDefaultList, ICyveviaAddress Address)
		{
			return false;
		}

		bool IDataProviderItem.ValueAsBoolean(TLoopIteratorStack PrevLoopIterators, TProviderDefaultList ProviderDefaultList, ICyveviaAddress Address)
		{
			return this.ValueAsBoolean(PrevLoopIterators, ProviderDefaultList, Address);
		}

		/// <summary>
		/// Only the journal entry date kind produces a value; every other kind, and a missing
		/// journal entry, yields 0.
		/// </summary>
		internal virtual TDateTime ValueAsDateTime(TLoopIteratorStack PrevLoopIterators, TProviderDefaultList ProviderDefaultList, ICyveviaAddress Address)
		{
			TDateTime result = (TDateTime)0;
			PatchAddress(PrevLoopIterators, Address);
			TJournalEntriesAddress ItemAddress = (TJournalEntriesAddress)Address.GetAsObject();
			switch (ItemAddress.Kind)
			{
				case TJournalEntriesAddress.TKind.kJournalEntryDate:
				{
					if (ItemAddress.JournalEntry != null)
					{
						result = ItemAddress.JournalEntry.GetJournalEntryDate();
					}

					break;
				}
			}

			return result;
		}

		TDateTime IDataProviderItem.ValueAsDateTime(TLoopIteratorStack PrevLoopIterators, TProviderDefaultList ProviderDefaultList, ICyveviaAddress Address)
		{
			return this.ValueAsDateTime(PrevLoopIterators, ProviderDefaultList, Address);
		}

		/// <summary>
		/// Converts amounts to double per kind, with 0 for missing ledger entries and for kinds not
		/// listed.
		/// </summary>
		internal double ValueAsFloat(TLoopIteratorStack PrevLoopIterators, TProviderDefaultList ProviderDefaultList, ICyveviaAddress Address)
		{
			double result = 0;
			PatchAddress(PrevLoopIterators, Address);
			TJournalEntriesAddress ItemAddress = (TJournalEntriesAddress)Address.GetAsObject();
			switch (ItemAddress.Kind)
			{
				case TJournalEntriesAddress.TKind.kLedgerEntryAmount:
				{
					if (ItemAddress.LedgerEntry != null)
					{
						result = (double)ItemAddress.LedgerEntry.GetAmount();
					}

					break;
				}

				// Negative amounts are clamped to 0, so an amount of -250 gives a debit of 0.
				case TJournalEntriesAddress.TKind.kLedgerEntryDebit:
				{
					if (ItemAddress.LedgerEntry != null)
					{
						result = (double)ItemAddress.LedgerEntry.GetAmount();
						if (result < 0)
						{
							result = 0;
						}
					}

					break;
				}

				case TJournalEntriesAddress.TKind.kLedgerEntryCredit:
				{
					if (ItemAddress.LedgerEntry != null)
					{
						// The amount is negated and then clamped, so -250 gives a credit of 250
						// and +250 gives 0.
						result = (double)(-ItemAddress.LedgerEntry.GetAmount());
						if (result < 0)
						{
							result = 0;
						}
					}

					break;
				}

				// Sums come from FLedgerSum as accumulated by the loop iterator at the time of the
				// call.
				case TJournalEntriesAddress.TKind.kLedgerEntryDebitSum:
				{
					result = (double)FLedgerSum.DebitSum;
					break;
				}

				case TJournalEntriesAddress.TKind.kLedgerEntryCreditSum:
				{
					result = (double)FLedgerSum.CreditSum;
					break;
				}
			}

			return result;
		}

		double IDataProviderItem.ValueAsFloat(TLoopIteratorStack PrevLoopIterators, TProviderDefaultList ProviderDefaultList, ICyveviaAddress Address)
		{
			return this.ValueAsFloat(PrevLoopIterators, ProviderDefaultList, Address);
		}

		internal int ValueAsInteger(TLoopIteratorStack PrevLoopIterators, TProviderDefaultList ProviderDefaultList, ICyveviaAddress Address)
		{
			return 0;
		}

		int IDataProviderItem.ValueAsInteger(TLoopIteratorStack PrevLoopIterators, TProviderDefaultList ProviderDefaultList, ICyveviaAddress Address)
		{
			return this.ValueAsInteger(PrevLoopIterators, ProviderDefaultList, Address);
		}

		/// <summary>
		/// Returns the text for string kinds after the enclosing loops have patched the address; a
		/// missing journal, entry or ledger entry, or a non-string kind, gives an empty string.
		/// </summary>
		internal string ValueAsString(TLoopIteratorStack PrevLoopIterators, TProviderDefaultList ProviderDefaultList, ICyveviaAddress Address)
		{
			string result = "";
			PatchAddress(PrevLoopIterators, Address);
			TJournalEntriesAddress ItemAddress = (TJournalEntriesAddress)Address.GetAsObject();
			switch (ItemAddress.Kind)
			{
				case TJournalEntriesAddress.TKind.kJournalId:
				{
					if (ItemAddress.Journal != null)
					{
						result = ItemAddress.Journal.GetJournalId();
					}

					break;
				}

				case TJournalEntriesAddress.TKind.kJournalEntryId:
				{
					if (ItemAddress.JournalEntry != null)
					{
						result = ItemAddress.JournalEntry.GetJournalEntryId();
					}

					break;
				}

				// Joins the journal id and entry id with a space, or gives just the entry id when
				// the journal id is empty (e.g. "A 17" or "17").
				case TJournalEntriesAddress.TKind.kJournalIdAndJournalEntryId:
				{
					if ((ItemAddress.Journal != null) && (ItemAddress.JournalEntry != null))
					{
						result = StrUtils.IfThen(System.String.CompareOrdinal(ItemAddress.Journal.GetJournalId(), "") != 0, ItemAddress.Journal.GetJournalId() + " ", "") + ItemAddress.JournalEntry.GetJournalEntryId();
					}

					break;
				}

				case TJournalEntriesAddress.TKind.kJournalEntryText:
				{
					if (ItemAddress.JournalEntry != null)
					{
						result = ItemAddress.JournalEntry.GetJournalEntryText();
					}

					break;
				}

				case TJournalEntriesAddress.TKind.kLedgerEntryAccountId:
				{
					if (ItemAddress.LedgerEntry != null)
					{
						result = GetAccountId(ItemAddress.LedgerEntry.GetAccountUniqueId());
					}

					break;
				}

				// Falls back to the journal entry text when the ledger entry has no text of its
				// own.
				case TJournalEntriesAddress.TKind.kLedgerEntryText:
				{
					if ((ItemAddress.LedgerEntry != null) && (System.String.CompareOrdinal(ItemAddress.LedgerEntry.GetLedgerEntryText(), "") != 0))
					{
						result = ItemAddress.LedgerEntry.GetLedgerEntryText();
					}
					else if ((ItemAddress.JournalEntry != null) && (System.String.CompareOrdinal(ItemAddress.JournalEntry.GetJournalEntryText(), "") != 0))
					{
						result = ItemAddress.JournalEntry.GetJournalEntryText();
					}

					break;
				}

				case TJournalEntriesAddress.TKind.kLedgerEntryAccountingObjectId:
				{
					if (ItemAddress.LedgerEntry != null)
					{
						result = GetAccountingObjectVisibleColData(ItemAddress, false);
					}

					break;
				}

				case TJournalEntriesAddress.TKind.kLedgerEntryAccountingObjectName:
				{
					if (ItemAddress.LedgerEntry != null)
					{
						result = GetAccountingObjectVisibleColData(ItemAddress, true);
					}

					break;
				}
			}

			return result;
		}

		string IDataProviderItem.ValueAsString(TLoopIteratorStack PrevLoopIterators, TProviderDefaultList ProviderDefaultList, ICyveviaAddress Address)
		{
			return this.ValueAsString(PrevLoopIterators, ProviderDefaultList, Address);
		}

		/// <summary>
		/// Maps each address kind to its value type without reading any data. Loop kinds report
		/// integer.
		/// </summary>
		internal TAddressType ValueType(TLoopIteratorStack PrevLoopIterators, TProviderDefaultList ProviderDefaultList, ICyveviaAddress Address)
		{
			TAddressType result;
			switch (((TJournalEntriesAddress)Address.GetAsObject()).Kind)
			{
				case TJournalEntriesAddress.TKind.kLoopJournal:
				case TJournalEntriesAddress.TKind.kLoopJournalEntry:
				case TJournalEntriesAddress.TKind.kLoopLedgerEntry:
				{
					result = TAddressType.atInteger;
					break;
				}

				case TJournalEntriesAddress.TKind.kJournalId:
				case TJournalEntriesAddress.TKind.kJournalEntryId:
				case TJournalEntriesAddress.TKind.kJournalIdAndJournalEntryId:
				{
					result = TAddressType.atString;
					break;
				}

				case TJournalEntriesAddress.TKind.kJournalEntryDate:
				{
					result = TAddressType.atDateTime;
					break;
				}

				case TJournalEntriesAddress.TKind.kJournalEntryText:
				{
					result = TAddressType.atString;
					break;
				}

				case TJournalEntriesAddress.TKind.kLedgerEntryDebitSum:
				case TJournalEntriesAddress.TKind.kLedgerEntryCreditSum:
				{
					result = TAddressType.atFloat;
					break;
				}

				case TJournalEntriesAddress.TKind.kLedgerEntryAccountId:
				{
					result = TAddressType.atString;
					break;
				}

				case TJournalEntriesAddress.TKind.kLedgerEntryText:
				{
					result = TAddressType.atString;
					break;
				}

				case TJournalEntriesAddress.TKind.kLedgerEntryAmount:
				case TJournalEntriesAddress.TKind.kLedgerEntryDebit:
				case TJournalEntriesAddress.TKind.kLedgerEntryCredit:
				{
					result = TAddressType.atFloat;
					break;
				}

				case TJournalEntriesAddress.TKind.kLedgerEntryAccountingObjectId:
				{
					result = TAddressType.atString;
					break;
				}

				case TJournalEntriesAddress.TKind.kLedgerEntryAccountingObjectName:
				{
					result = TAddressType.atString;
					break;
				}

				// Unknown kinds throw here, whereas AnythingIn and the Value methods return empty
				// defaults for them.
				default:
				{
					throw new Exception("TJournalEntriesDataProviderItem.ValueType: Kind Valuetype not defined.");
				}
			}

			return result;
		}

		TAddressType IDataProviderItem.ValueType(TLoopIteratorStack PrevLoopIterators, TProviderDefaultList ProviderDefaultList, ICyveviaAddress Address)
		{
			return this.ValueType(PrevLoopIterators, ProviderDefaultList, Address);
		}

		/// <summary>
		/// The index must be created before GetLastJournalEntryIdInQuery runs, because that method
		/// calls InitAccountList, which clears and fills FAccountListIndex.
		/// </summary>
		public TJournalEntriesDataProviderItem(IAccountsManager aAccountsManager, TSettings aSettings, [Optional, DefaultParameterValue(true)] bool aInitLastJournalEntryIdStr)
		{
			this.FAccountsManager = aAccountsManager;
			this.FSettings = aSettings;
			this.FAccountListIndex = new THashedStringList();
			this.FLedgerSum = new TJournalEntriesAddressLoopIterator.TLedgerSum();
			// With the default true, construction runs a full date-filtered export to store the
			// last entry ids on the settings; passing false skips that query.
			if (aInitLastJournalEntryIdStr)
			{
				this.FSettings.LastJournalEntryIdInQuery = this.GetLastJournalEntryIdInQuery();
			}
		}

		/// <summary>
		/// Drops the interface references and frees the owned index and ledger sum; the settings
		/// object is not disposed here, since the caller owns it.
		/// </summary>
		public virtual void Dispose()
		{
			if (!this.Disposed_)
			{
				this.FLedgerEntries = null;
				this.FAccountList = null;
				// FreeAndNil takes an object reference, so each field goes through a local
				// variable and is then assigned back, leaving the field null.
				object AccountListIndex = this.FAccountListIndex;
				SysUtils.FreeAndNil(ref AccountListIndex);
				this.FAccountListIndex = AccountListIndex as THashedStringList;
				object LedgerSum = this.FLedgerSum;
				SysUtils.FreeAndNil(ref LedgerSum);
				this.FLedgerSum = LedgerSum as TJournalEntriesAddressLoopIterator.TLedgerSum;
				this.FAccountsManager = null;
				this.Disposed_ = true;
			}
		}
	}
}
