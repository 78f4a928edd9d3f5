/*
 * Holds the entries of one account ledger and prints them as a report. TAccountLedgerData carries
 * one entry's journal and ledger fields, a signed amount and a balance, and splits the amount into
 * debit and credit. TLedgerEntryFrameReport is built from a TLedgerEntryFrameReportDataRecord of
 * captions and totals, plus a sorted list of TAccountLedgerData items. Its Header and Body
 * overrides print the opening balance, the column headings, one block of rows per entry, the
 * column sums, the closing balance and the balance change. TListView is a list view that drops
 * message 522 while it lacks focus.
 */
using Borland.Delphi;
namespace AccountLedgerEntryFrameUnit {
	#region AccountLedgerEntryFrameUnit
	#region TAccountLedgerData
    [global::Borland.Delphi.TUnitNameAttribute("AccountLedgerEntryFrameUnit")]
	public partial class TAccountLedgerData {

        internal string FJournalId;

        internal int FJournalEntryUniqueId;

        internal string FJournalEntryId;

        internal string FJournalEntryText;

        internal global::Borland.Delphi.TDateTime FJournalEntryDate;

        internal int FLedgerEntryUniqueId;

        internal string FLedgerText;

        internal string FLedgerComment;

        internal int FUnknownLedgerEntryPeriodUniqueId;

        /// <summary>
        /// Signed amount. A positive value is reported by Debit, a negative one by Credit with the
        /// sign flipped, and zero by neither.
        /// </summary>
        internal global::Borland.Delphi.Currency FAmount;

        /// <summary>
        /// Printed as stored in the report's balance column. Nothing in this class computes or
        /// checks it against Amount.
        /// </summary>
        internal global::Borland.Delphi.Currency FBalance;

        /// <summary>
        /// The three unique ids start at -1 instead of the default 0. The string fields stay null
        /// until they are assigned.
        /// </summary>
        public TAccountLedgerData() {
            FJournalEntryUniqueId = -1;
            FLedgerEntryUniqueId = -1;
            FUnknownLedgerEntryPeriodUniqueId = -1;
        }

        /// <summary>
        /// Returns Amount when it is above zero and 0 otherwise. For example, 150.00 gives 150.00,
        /// while -40.00 or 0 gives 0. The value goes through double in IfThen and is then cast back
        /// to Currency.
        /// </summary>
        public global::Borland.Delphi.Currency Debit() {
            return ((global::Borland.Delphi.Currency)(global::Borland.Vcl.Units.Math.IfThen((FAmount > 0), (double)FAmount, 0d)));
        }

        /// <summary>
        /// Returns the negated Amount when Amount is below zero, so -40.00 gives 40.00, and 150.00
        /// or 0 gives 0. Credit is therefore never negative, and at most one of Debit and Credit is
        /// non-zero.
        /// </summary>
        public global::Borland.Delphi.Currency Credit() {
            return ((global::Borland.Delphi.Currency)(global::Borland.Vcl.Units.Math.IfThen((FAmount < 0), (double)(-FAmount), 0d)));
        }

		/// <summary>
		/// Browsable(false) keeps these properties out of the designer's property list. The getters
		/// and setters read and write the backing fields with no checks.
		/// </summary>
		[global::System.ComponentModel.Browsable(false)]
		public string JournalId {
			get {
				return FJournalId;
			}
			set {
				FJournalId = value;
			}
		}

		[global::System.ComponentModel.Browsable(false)]
		public int JournalEntryUniqueId {
			get {
				return FJournalEntryUniqueId;
			}
			set {
				FJournalEntryUniqueId = value;
			}
		}

		[global::System.ComponentModel.Browsable(false)]
		public string JournalEntryId {
			get {
				return FJournalEntryId;
			}
			set {
				FJournalEntryId = value;
			}
		}

		[global::System.ComponentModel.Browsable(false)]
		public string JournalEntryText {
			get {
				return FJournalEntryText;
			}
			set {
				FJournalEntryText = value;
			}
		}

		[global::System.ComponentModel.Browsable(false)]
		public global::Borland.Delphi.TDateTime JournalEntryDate {
			get {
				return FJournalEntryDate;
			}
			set {
				FJournalEntryDate = value;
			}
		}

		[global::System.ComponentModel.Browsable(false)]
		public int LedgerEntryUniqueId {
			get {
				return FLedgerEntryUniqueId;
			}
			set {
				FLedgerEntryUniqueId = value;
			}
		}

		[global::System.ComponentModel.Browsable(false)]
		public string LedgerText {
			get {
				return FLedgerText;
			}
			set {
				FLedgerText = value;
			}
		}

		[global::System.ComponentModel.Browsable(false)]
		public string LedgerComment {
			get {
				return FLedgerComment;
			}
			set {
				FLedgerComment = value;
			}
		}

		[global::System.ComponentModel.Browsable(false)]
		public int UnknownLedgerEntryPeriodUniqueId {
			get {
				return FUnknownLedgerEntryPeriodUniqueId;
			}
			set {
				FUnknownLedgerEntryPeriodUniqueId = value;
			}
		}

		[global::System.ComponentModel.Browsable(false)]
		public global::Borland.Delphi.Currency Amount {
			get {
				return FAmount;
			}
			set {
				FAmount = value;
			}
		}

		[global::System.ComponentModel.Browsable(false)]
		public global::Borland.Delphi.Currency Balance {
			get {
				return FBalance;
			}
			set {
				FBalance = value;
			}
		}

		/// <summary>
		/// Free and the members below it all forward to TObjectHelper, passing this instance or the
		/// given Self.
		/// </summary>
		public void Free() {
			global::Borland.Delphi.TObjectHelper.Free(this);
		}

		[return: global::Borland.Delphi.TAliasTypeAttribute(typeof(global::Borland.Delphi.__na21253d601aa31a4612b438b))]
		public global::Borland.Delphi.__na21253d601aa31a4612b438b ClassType() {
			return global::Borland.Delphi.TObjectHelper.ClassType(this);
		}

		/// <summary>
		/// The static members take Self explicitly instead of using this. Each one returns what the
		/// matching TObjectHelper call returns for that Self.
		/// </summary>
		[global::Borland.Delphi.TMethodAttribute(4u)]
		public static string ClassName(TAccountLedgerData.ae Self) {
			return global::Borland.Delphi.TObjectHelper.ClassName(Self);
		}

		[global::Borland.Delphi.TMethodAttribute(4u)]
		public static bool ClassNameIs(TAccountLedgerData.ae Self, [global::System.Runtime.InteropServices.InAttribute()] string Name) {
			return global::Borland.Delphi.TObjectHelper.ClassNameIs(Self, Name);
		}

		[global::Borland.Delphi.TMethodAttribute(4u)]
		[return: global::Borland.Delphi.TAliasTypeAttribute(typeof(global::Borland.Delphi.__na21253d601aa31a4612b438b))]
		public static global::Borland.Delphi.__na21253d601aa31a4612b438b ClassParent(TAccountLedgerData.ae Self) {
			return global::Borland.Delphi.TObjectHelper.ClassParent(Self);
		}

		[global::Borland.Delphi.TMethodAttribute(4u)]
		public static global::System.Type ClassInfo(TAccountLedgerData.ae Self) {
			return global::Borland.Delphi.TObjectHelper.ClassInfo(Self);
		}

		[global::Borland.Delphi.TMethodAttribute(4u)]
		public static bool InheritsFrom(TAccountLedgerData.ae Self, global::Borland.Delphi.__na21253d601aa31a4612b438b AClass) {
			return global::Borland.Delphi.TObjectHelper.InheritsFrom(Self, AClass);
		}

		[global::Borland.Delphi.TMethodAttribute(4u)]
		public static global::System.Reflection.MemberInfo MethodAddress(TAccountLedgerData.ae Self, [global::System.Runtime.InteropServices.InAttribute()] string AName) {
			return global::Borland.Delphi.TObjectHelper.MethodAddress(Self, AName);
		}

		[global::Borland.Delphi.TMethodAttribute(4u)]
		public static string MethodName(TAccountLedgerData.ae Self, global::System.Reflection.MemberInfo ACode) {
			return global::Borland.Delphi.TObjectHelper.MethodName(Self, ACode);
		}

		public object FieldAddress([global::System.Runtime.InteropServices.InAttribute()] string AName) {
			return global::Borland.Delphi.TObjectHelper.FieldAddress(this, AName);
		}

		public void Dispatch(ref object Message) {
			global::Borland.Delphi.TObjectHelper.Dispatch(this, ref Message);
		}
	}

	#endregion

	#region TListView
    [global::Borland.Delphi.TUnitNameAttribute("AccountLedgerEntryFrameUnit")]
	public class TListView
	: 
        global::Borland.Vcl.TListView
	 {
        #region Overriden methods

        /// <summary>
        /// While the control is unfocused, a message with Msg 522 is dropped and never reaches
        /// base.WndProc. Every other message, and every message while the control has focus, goes
        /// on to the base handler.
        /// </summary>
        protected internal override void WndProc(ref global::Borland.Vcl.TMessage Message) {
            if ((Focused()) || (Message.Msg != 522))
                base.WndProc(ref Message);
        }

        #endregion

		#region Instance Constructors

        public TListView(global::System.ComponentModel.Component AOwner) : base(AOwner) {
        }

		#endregion
	}

	#endregion

	#region TLedgerEntryFrameReportDataRecord
    /// <summary>
    /// Bundles the values the report constructor copies into its fields. LayoutKind.Auto lets the
    /// runtime choose the field order, so the struct must not be relied on for a fixed memory
    /// layout.
    /// </summary>
    [global::System.Runtime.InteropServices.StructLayout(global::System.Runtime.InteropServices.LayoutKind.Auto)]
    internal struct TLedgerEntryFrameReportDataRecord {

        public string Caption;

        public string Period;

        public global::Borland.Delphi.Currency PeriodOpeningBalance;

        public global::Borland.Delphi.Currency PeriodClosingBalance;

        public string SumDebit;

        public global::Borland.Delphi.Currency SumDebitValue;

        public string SumCredit;

        public global::Borland.Delphi.Currency SumCreditValue;

        public string BalanceChange;

        public global::Borland.Delphi.Currency BalanceChangeValue;

        /// <summary>
        /// When true, the report prints in landscape and adds a notes column that shows each
        /// entry's LedgerComment.
        /// </summary>
        public bool ShowNotations;
	}

	#endregion

	#region TLedgerEntryFrameReport
    /// <summary>
    /// Prints one account's ledger for a period, using the print calls inherited from
    /// TCyveviaReport. Columns are placed at fixed positions 0, 20, 40, 110 and 140, plus a balance
    /// column and an optional notes column.
    /// </summary>
    internal class TLedgerEntryFrameReport
	: 
		global::AlreVia.TCyveviaReport
	 {
        internal string FCaption;

        internal string FPeriod;

        internal global::Borland.Delphi.Currency FPeriodOpeningBalance;

        internal global::Borland.Delphi.Currency FPeriodClosingBalance;

        internal string FSumDebit;

        internal global::Borland.Delphi.Currency FSumDebitValue;

        internal string FSumCredit;

        internal global::Borland.Delphi.Currency FSumCreditValue;

        internal string FBalanceChange;

        internal global::Borland.Delphi.Currency FBalanceChangeValue;

        /// <summary>
        /// The entries to print. Body reads them in list order and takes each item as
        /// TAccountLedgerData.
        /// </summary>
        internal global::SortedObjectListUnit.TSortedObjectList FDataList;

        internal bool FShowNotations;

        /// <summary>
        /// When true, each entry row shows "- - -" in the balance column instead of the entry's
        /// Balance. The sum rows and total rows are printed either way.
        /// </summary>
        internal bool FDashOutDifferenceCol;

        #region Overriden methods

        /// <summary>
        /// Copies every record field into the matching F field, and passes the caption to the base
        /// constructor too. DataList is stored as given, without a copy.
        /// </summary>
        public TLedgerEntryFrameReport(global::DataProviderInterfaceUnit.IDataProvider DataProvider, [global::System.Runtime.InteropServices.In()] TLedgerEntryFrameReportDataRecord DataRecord, global::SortedObjectListUnit.TSortedObjectList DataList, bool aDashOutDifferenceCol) : base(DataProvider, DataRecord.Caption) {
            FCaption = DataRecord.Caption;
            FPeriod = DataRecord.Period;
            FPeriodOpeningBalance = DataRecord.PeriodOpeningBalance;
            FPeriodClosingBalance = DataRecord.PeriodClosingBalance;
            FSumDebit = DataRecord.SumDebit;
            FSumDebitValue = DataRecord.SumDebitValue;
            FSumCredit = DataRecord.SumCredit;
            FSumCreditValue = DataRecord.SumCreditValue;
            FBalanceChange = DataRecord.BalanceChange;
            FBalanceChangeValue = DataRecord.BalanceChangeValue;
            FDataList = DataList;
            FShowNotations = DataRecord.ShowNotations;
            // The notes column needs the extra width, so ShowNotations alone decides the default
            // page orientation.
            if (FShowNotations) {
                DefaultPageOrientation = global::Borland.Vcl.TPrinterOrientation.poLandscape;
            } else {
                DefaultPageOrientation = global::Borland.Vcl.TPrinterOrientation.poPortrait;
            }
            FDashOutDifferenceCol = aDashOutDifferenceCol;
        }

        public override void Header(int aPage) {
            // A short-date format built from a resource string. It is freed in the finally block,
            // even if one of the print calls throws.
            global::FormatListUnit.TFormatDateTime PrintTimeFormat = new global::FormatListUnit.TFormatDateTime(global::Borland.Delphi.Units.System.GetResourceString(typeof(AccountLedgerEntryFrameUnit.Units.AccountLedgerEntryFrameUnit),"AccountLedgerEntryFrameUnit:PrintTimeFormat"), global::FormatListUnit.TFormatDateTime.__n70abf4b4c7bcb25c2806b24e.dtShortDate);
            try {
                // The trimmed caption spans from position 0 to the right margin in style "H2".
                LongTextPrint(global::Borland.Vcl.Units.SysUtils.Trim(FCaption), 0, GlueToRightMargin(), "H2");
                NewRow();
                TextFieldPrint(new global::NaNorteRen.TNaCyveviaAddress("name"), 0, "BM");
                // The print date sits on the same row as the "name" field, centred at the right
                // margin. The page number on the next row is placed the same way beside "ssn".
                DateTimePrint(GlueToRightMargin(), "NM", global::ReportTypesUnit.TTabAlignment.taCenter, PrintTimeFormat);
                NewRow();
                TextFieldPrint(new global::NaNorteRen.TNaCyveviaAddress("ssn"), 0, "BM");
                PageNumberPrint("%P (%T)", GlueToRightMargin(), "NM", global::ReportTypesUnit.TTabAlignment.taCenter);
                NewRow();
                TextFieldPrint(new global::NaNorteRen.TNaCyveviaAddress("financial-year"), 0, "BM");
                NewRow();
                NewRow();
                // The resource string is a format pattern, and FPeriod is substituted into it as
                // its single argument.
                TextPrint(global::Borland.Vcl.Units.SysUtils.Format(global::Borland.Delphi.Units.System.GetResourceString(typeof(AccountLedgerEntryFrameUnit.Units.AccountLedgerEntryFrameUnit),"AccountLedgerEntryFrameUnit:ChosenPeriodCaption"), new object[] {
				FPeriod}), 0, "BM");
                NewRow();
            } finally {
                PrintTimeFormat.Free();
            }
        }

        public override void Body() {
            int i = 0;
            TAccountLedgerData AccountLedgerData = null;
            // Value and Balance use szOnlyWithData, while EntryAmount uses szAlways. Otherwise the
            // three formatters share the same settings: two decimals, placeholder thousands and
            // decimal separators. Value formats the opening, closing and sum figures, EntryAmount
            // each entry's debit and credit, and Balance each entry's balance.
            global::FormatListUnit.TFormatFloat Value = new global::FormatListUnit.TFormatFloat(global::CyveviaFormattingUnit.TShowZero.szOnlyWithData, global::CyveviaFormattingUnit.TShowThousandOptions.stShowPlaceholder, "", false, global::CyveviaFormattingUnit.TDecimalSeparator.dsShowPlaceholder, 2, 2, global::FormatListUnit.TFormatFloat.__nee0afb030fe0274152779b8c.flSumCredit);
            global::FormatListUnit.TFormatFloat EntryAmount = new global::FormatListUnit.TFormatFloat(global::CyveviaFormattingUnit.TShowZero.szAlways, global::CyveviaFormattingUnit.TShowThousandOptions.stShowPlaceholder, "", false, global::CyveviaFormattingUnit.TDecimalSeparator.dsShowPlaceholder, 2, 2, global::FormatListUnit.TFormatFloat.__nee0afb030fe0274152779b8c.flSumCredit);
            global::FormatListUnit.TFormatFloat Balance = new global::FormatListUnit.TFormatFloat(global::CyveviaFormattingUnit.TShowZero.szOnlyWithData, global::CyveviaFormattingUnit.TShowThousandOptions.stShowPlaceholder, "", false, global::CyveviaFormattingUnit.TDecimalSeparator.dsShowPlaceholder, 2, 2, global::FormatListUnit.TFormatFloat.__nee0afb030fe0274152779b8c.flSumCredit);
            try {
				global::MemoTextSplitUnit.TMemoLines LedgerTextSplit;
				global::MemoTextSplitUnit.TMemoLines LedgerCommentSplit;
				int Row = 0;
				int RightColMargin;
				// With notes shown, the balance column is fixed at 170 so that the notes can fit
				// to its right. Without notes, it moves out to the right margin.
				if (FShowNotations) {	RightColMargin = 170;} else {RightColMargin = GlueToRightMargin();}
				// The notes column starts 80 units left of the right margin and runs to the
				// margin.
				int NoteColPos = GlueToRightMargin() - 80;
				// Opening balance row. The empty prints hold the other column positions, and the
				// amount is printed at the right margin.
				TextPrint(global::Borland.Delphi.Units.System.GetResourceString(typeof(AccountLedgerEntryFrameUnit.Units.AccountLedgerEntryFrameUnit),"AccountLedgerEntryFrameUnit:OpeningBalanceCaption"), 0, "BM");
				TextPrint("", 20, "BM");
				TextPrint("", 40, "BM");
				TextPrint("", 110, "BM", global::ReportTypesUnit.TTabAlignment.taCenter);
				TextPrint("", 140, "BM", global::ReportTypesUnit.TTabAlignment.taCenter);
				NumberPrint(FPeriodOpeningBalance, GlueToRightMargin(), "NM", global::ReportTypesUnit.TTabAlignment.taCenter, Value);
				NewRow();
				NewRow();
				TextPrint(global::Borland.Delphi.Units.System.GetResourceString(typeof(AccountLedgerEntryFrameUnit.Units.AccountLedgerEntryFrameUnit),"AccountLedgerEntryFrameUnit:JournalEntryIdHeader"), 0, "BM");
				TextPrint(global::Borland.Delphi.Units.System.GetResourceString(typeof(AccountLedgerEntryFrameUnit.Units.AccountLedgerEntryFrameUnit),"AccountLedgerEntryFrameUnit:LedgerEntryDateHeader"), 20, "BM");
				TextPrint(global::Borland.Delphi.Units.System.GetResourceString(typeof(AccountLedgerEntryFrameUnit.Units.AccountLedgerEntryFrameUnit),"AccountLedgerEntryFrameUnit:LedgerEntryTextHeader"), 40, "BM");
				TextPrint(global::Borland.Delphi.Units.System.GetResourceString(typeof(AccountLedgerEntryFrameUnit.Units.AccountLedgerEntryFrameUnit),"AccountLedgerEntryFrameUnit:LedgerEntryDebitHeader"), 110, "BM", global::ReportTypesUnit.TTabAlignment.taCenter);
				TextPrint(global::Borland.Delphi.Units.System.GetResourceString(typeof(AccountLedgerEntryFrameUnit.Units.AccountLedgerEntryFrameUnit),"AccountLedgerEntryFrameUnit:LedgerEntryCreditHeader"), 140, "BM", global::ReportTypesUnit.TTabAlignment.taCenter);
				TextPrint(global::Borland.Delphi.Units.System.GetResourceString(typeof(AccountLedgerEntryFrameUnit.Units.AccountLedgerEntryFrameUnit),"AccountLedgerEntryFrameUnit:LedgerEntryBalanceHeader"), RightColMargin, "BM", global::ReportTypesUnit.TTabAlignment.taCenter);
				if(FShowNotations)
				{
					TextPrint(global::Borland.Delphi.Units.System.GetResourceString(typeof(AccountLedgerEntryFrameUnit.Units.AccountLedgerEntryFrameUnit),"AccountLedgerEntryFrameUnit:LedgerEntryNotesHeader"), NoteColPos, "BM");
				}
				NewRow();
				// An empty list gives stop = -1, so no entry rows are printed, but the sum and
				// balance rows that follow still are.
				int stop = FDataList.Count - 1;
				for (int Index = 0; Index <= stop; Index++) {
					AccountLedgerData = FDataList[Index] as TAccountLedgerData;
					// NoPgBreakBegin and NoPgBreakEnd bracket all the rows of one entry, the first
					// row and its continuation rows alike.
					NoPgBreakBegin();
					// When LedgerText is blank after trimming, the journal entry's text is printed
					// in its place.
					if (global::Borland.Delphi.Units.System.CompareStr(global::Borland.Vcl.Units.SysUtils.Trim(AccountLedgerData.LedgerText), "") != 0) {
						// Splits the text for the span from position 40 to 90 into a list of
						// lines. Only the first line goes on the entry's main row.
						LedgerTextSplit = LongTextSplit(global::Borland.Vcl.Units.SysUtils.Trim(AccountLedgerData.LedgerText), 40, 90, "NM", false);
					} else {
						LedgerTextSplit = LongTextSplit(global::Borland.Vcl.Units.SysUtils.Trim(AccountLedgerData.JournalEntryText), 40, 90, "NM", false);
					}
					if (FShowNotations) {
						LedgerCommentSplit = LongTextSplit(global::Borland.Vcl.Units.SysUtils.Trim(AccountLedgerData.LedgerComment), NoteColPos, GlueToRightMargin(), "NM", false);
					} else {
						// With notes hidden, a placeholder text is split so that
						// LedgerCommentSplit is always an object. The Max and the FreeAndNil calls
						// below can then treat both lists the same way.
						LedgerCommentSplit = LongTextSplit("Dummy", NoteColPos, GlueToRightMargin(), "NM", false);
					}
					// A non-empty JournalId is put in front of the entry id with a space between
					// them. JournalId "A" and entry id "12" print as "A 12", and an empty
					// JournalId prints just "12".
					TextPrint(((global::Borland.Vcl.Units.StrUtils.IfThen((global::Borland.Delphi.Units.System.CompareStr(AccountLedgerData.JournalId, "") != 0), (AccountLedgerData.JournalId + " "), "") + AccountLedgerData.JournalEntryId)), 0, "NM");
					TextPrint(global::Borland.Vcl.Units.SysUtils.DateToStr(AccountLedgerData.JournalEntryDate), 20, "NM");
					// Prints the first line only when the split produced one and its first element
					// is a TMemoText. Otherwise an empty cell keeps the column's place.
					if (((LedgerTextSplit.Count > 0) && (LedgerTextSplit[0].Count > 0)) && (LedgerTextSplit[0][0] is global::MemoTextSplitUnit.TMemoText)) {
						TextPrint(global::Borland.Vcl.Units.SysUtils.Trim(((LedgerTextSplit[0][0] as global::MemoTextSplitUnit.TMemoText)).Text), 40, "NM");
					} else {
						TextPrint("", 40, "NM");
					}
					// Because EntryAmount always shows zero, an entry of 150.00 prints 150.00
					// under debit and 0.00 under credit.
					NumberPrint(AccountLedgerData.Debit(), 110, "NM", global::ReportTypesUnit.TTabAlignment.taCenter, EntryAmount);
					NumberPrint(AccountLedgerData.Credit(), 140, "NM", global::ReportTypesUnit.TTabAlignment.taCenter, EntryAmount);
					if (FDashOutDifferenceCol)
					{
						TextPrint("- - -", RightColMargin, "NM", global::ReportTypesUnit.TTabAlignment.taCenter);
					} else
					{
						NumberPrint(AccountLedgerData.Balance, RightColMargin, "NM", global::ReportTypesUnit.TTabAlignment.taCenter, Balance);
					}

					// Only the first comment line goes on the main row. Any further comment lines
					// go on the continuation rows below.
					if ((FShowNotations) && (LedgerCommentSplit.Count > 0) && (LedgerCommentSplit[0].Count > 0) && (LedgerCommentSplit[0][0] is global::MemoTextSplitUnit.TMemoText)) {
						TextPrint(global::Borland.Vcl.Units.SysUtils.Trim(((LedgerCommentSplit[0][0] as global::MemoTextSplitUnit.TMemoText)).Text), NoteColPos, "NM");
					}
					NewRow();
					Row = global::Borland.Vcl.Units.Math.Max(LedgerTextSplit.Count, LedgerCommentSplit.Count);
					int stop1 = Row - 1;
					for (i = 1; i <= stop1; i++) {
						TextPrint("", 0, "NM");
						TextPrint("", 20, "NM");
						if (i < LedgerTextSplit.Count) {
							TextPrint(global::Borland.Vcl.Units.SysUtils.Trim(LedgerTextSplit[i].JustGetText()), 40, "NM");
						} else {
							TextPrint("", 40, "NM");
						}
						TextPrint("", 110, "NM", global::ReportTypesUnit.TTabAlignment.taCenter);
						TextPrint("", 140, "NM", global::ReportTypesUnit.TTabAlignment.taCenter);
						TextPrint("", 170, "NM", global::ReportTypesUnit.TTabAlignment.taCenter);
						if (FShowNotations) {
							if (i < LedgerCommentSplit.Count) {
								TextPrint(global::Borland.Vcl.Units.SysUtils.Trim(LedgerCommentSplit[i].JustGetText()), NoteColPos, "NM");
							} else {
								TextPrint("", NoteColPos, "NM");
							}
						}
						NewRow();
					}
					NoPgBreakEnd();
					// FreeAndNil takes its argument by ref as object, so each list goes through an
					// object temporary. The typed variable is then set back from the temporary.
					object TMP0 = LedgerTextSplit;
					global::Borland.Vcl.Units.SysUtils.FreeAndNil(ref TMP0);
					LedgerTextSplit = (TMP0 as global::MemoTextSplitUnit.TMemoLines);
					object TMP1 = LedgerCommentSplit;
					global::Borland.Vcl.Units.SysUtils.FreeAndNil(ref TMP1);
					LedgerCommentSplit = (TMP1 as global::MemoTextSplitUnit.TMemoLines);
				}
				// Sum row: the debit and credit totals come from the record, not from adding up
				// the entries printed above.
				TextPrint("", 0, "BM");
				TextPrint("", 20, "NM");
				TextPrint("", 40, "NM");
				NumberPrint(FSumDebitValue, 110, "BM", global::ReportTypesUnit.TTabAlignment.taCenter, Value);
				NumberPrint(FSumCreditValue, 140, "BM", global::ReportTypesUnit.TTabAlignment.taCenter, Value);
				TextPrint("", RightColMargin, "BM", global::ReportTypesUnit.TTabAlignment.taCenter);
				if (FShowNotations) {
					TextPrint("", NoteColPos, "BM");
				}
				NewRow();
				NewRow();
				// Closing balance row. The amount is printed at RightColMargin, under the balance
				// column.
				TextPrint(global::Borland.Delphi.Units.System.GetResourceString(typeof(AccountLedgerEntryFrameUnit.Units.AccountLedgerEntryFrameUnit),"AccountLedgerEntryFrameUnit:ClosingBalanceCaption"), 0, "BM");
				TextPrint("", 40, "BM");
				TextPrint("", 50, "BM");
				TextPrint("", 110, "BM", global::ReportTypesUnit.TTabAlignment.taCenter);
				TextPrint("", 140, "BM", global::ReportTypesUnit.TTabAlignment.taCenter);
				NumberPrint(FPeriodClosingBalance, RightColMargin, "NM", global::ReportTypesUnit.TTabAlignment.taCenter, Value);
				NewRow();
				NewRow();
				NewRow();
				// Both the caption and the value of this row come from the data record, not from a
				// resource string.
				TextPrint(FBalanceChange, 0, "BM");
				TextPrint("", 40, "BM");
				TextPrint("", 50, "BM");
				TextPrint("", 110, "BM", global::ReportTypesUnit.TTabAlignment.taCenter);
				TextPrint("", 140, "BM", global::ReportTypesUnit.TTabAlignment.taCenter);
				NumberPrint(FBalanceChangeValue, RightColMargin, "NM", global::ReportTypesUnit.TTabAlignment.taCenter, Value);
				NewRow();
            } finally {
                // All three formatters are freed in the finally block, even if printing throws.
                Value.Free();
                EntryAmount.Free();
                Balance.Free();
            }
        }

        /// <summary>
        /// Adds nothing of its own. It only calls the base footer for the page.
        /// </summary>
        public override void Footer(int aPage) {
            base.Footer(aPage);
        }

		#endregion
	}

	#endregion
	#endregion
}
