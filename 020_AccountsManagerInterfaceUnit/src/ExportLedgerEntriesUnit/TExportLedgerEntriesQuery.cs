/*
 * Holds the filter criteria for exporting ledger entries and turns them into one SQL SELECT. That
 * SELECT joins Journals, JournalEntries, LedgerEntries and LedgerEntryObjectAssociations. Callers
 * set criteria through the IExportLedgerEntriesQuery setters, which store values in the F-fields.
 * Only the two journal-id range setters also record a flag in FGivenParameters. GetCommandText
 * then reads all fields and turns each active criterion into a WHERE clause, then appends the
 * fixed ORDER BY from GetOrderByCommandText. The default criteria set in the constructor (not
 * cancelled, normal or added status) already produce a WHERE clause on a fresh instance.
 */
namespace ExportLedgerEntriesUnit {
    using AccountsManagerInterfaceUnit;
    using AMConstantsUnit;
    using AMMiscellaneousRoutinesUnit;
    using Borland.Delphi;
    
    
    [Borland.Delphi.TUnitNameAttribute("ExportLedgerEntriesUnit")]
    public partial class TExportLedgerEntriesQuery : IExportLedgerEntriesQuery, IGetInstance {
        
        /// <summary>
        /// Lower bound of the journal-id range; it counts as given only through the
        /// geleqpJournalIdAsFrom flag, not by being non-empty, so an explicitly set empty string
        /// still filters.
        /// </summary>
        internal string FJournalIdAsFrom;
        
        internal string FJournalIdUpTo;
        
        /// <summary>
        /// Explicit list of journal ids; when it has at least one element GetCommandText uses it
        /// and ignores the AsFrom/UpTo range entirely.
        /// </summary>
        internal string[] FJournalIdArray;
        
        /// <summary>
        /// Bounds of the journal-entry original-id range; unlike the journal-id bounds, an empty or
        /// null value here means that side of the range is not set.
        /// </summary>
        internal string FJournalEntryOriginalIdAsFrom;
        
        internal string FJournalEntryOriginalIdUpTo;
        
        /// <summary>
        /// Journal-entry date bounds, where the value 0 means that side is not set; the constructor
        /// starts both at 0.
        /// </summary>
        internal TDateTime FJournalEntryDateAsFrom;
        
        internal TDateTime FJournalEntryDateUpTo;
        
        /// <summary>
        /// Origin unique ids matched with an IN list; an empty array (the constructor default) or
        /// null adds no clause.
        /// </summary>
        internal int[] FArrayOfJournalEntryOriginUniqueId;
        
        /// <summary>
        /// Cancelled filter; ebBoth means no clause, any other value adds a Cancelled equality
        /// test.
        /// </summary>
        internal TExtendedBoolean FCancelled;
        
        /// <summary>
        /// Ledger-entry statuses to export, turned into SQL text by SetOfLedgerEntryStatusToSqlStr;
        /// an empty result from that helper adds no clause.
        /// </summary>
        internal TSetOfLedgerEntryStatus FSetOfLedgerEntryStatus;
        
        /// <summary>
        /// Bit flags recording which journal-id bounds have been set; bits are only ever OR-ed in,
        /// so once a bound is given it stays given for the life of the object.
        /// </summary>
        internal TGivenExportLedgerEntriesQueryParameters FGivenParameters;

        internal string GetJournalIdAsFrom() {
            return this.FJournalIdAsFrom;
        }

        /// <summary>
        /// Each explicit interface member below only forwards to the internal method of the same
        /// name, so behaviour changes belong in the internal versions.
        /// </summary>
        [return: Borland.Delphi.TStringAttribute(128, true)]
        string IExportLedgerEntriesQuery.GetJournalIdAsFrom() {
            return this.GetJournalIdAsFrom();
        }

        /// <summary>
        /// Stores the bound and marks it as given, which is what makes GetCommandText emit a
        /// JournalId comparison even for an empty string.
        /// </summary>
        internal void SetJournalIdAsFrom([System.Runtime.InteropServices.In()] [Borland.Delphi.TStringAttribute(0, "")] [Borland.Delphi.TUnsafeTypeAttribute] string AJournalId) {
            this.FJournalIdAsFrom = AJournalId;
            this.FGivenParameters = (this.FGivenParameters | TGivenExportLedgerEntriesQueryParameters.geleqpJournalIdAsFrom);
        }

        void IExportLedgerEntriesQuery.SetJournalIdAsFrom([Borland.Delphi.TStringAttribute(128, true)] string AJournalId) {
            this.SetJournalIdAsFrom(AJournalId);
        }

        internal string GetJournalIdUpTo() {
            return this.FJournalIdUpTo;
        }

        [return: Borland.Delphi.TStringAttribute(128, true)]
        string IExportLedgerEntriesQuery.GetJournalIdUpTo() {
            return this.GetJournalIdUpTo();
        }

        /// <summary>
        /// Same pattern as SetJournalIdAsFrom: stores the upper bound and ORs in its given flag.
        /// </summary>
        internal void SetJournalIdUpTo([System.Runtime.InteropServices.In()] [Borland.Delphi.TStringAttribute(0, "")] [Borland.Delphi.TUnsafeTypeAttribute] string AJournalId) {
            this.FJournalIdUpTo = AJournalId;
            this.FGivenParameters = (this.FGivenParameters | TGivenExportLedgerEntriesQueryParameters.geleqpJournalIdUpTo);
        }

        void IExportLedgerEntriesQuery.SetJournalIdUpTo([Borland.Delphi.TStringAttribute(128, true)] string AJournalId) {
            this.SetJournalIdUpTo(AJournalId);
        }

        internal string GetJournalEntryOriginalIdAsFrom() {
            return this.FJournalEntryOriginalIdAsFrom;
        }

        [return: Borland.Delphi.TStringAttribute(128, true)]
        string IExportLedgerEntriesQuery.GetJournalEntryOriginalIdAsFrom() {
            return this.GetJournalEntryOriginalIdAsFrom();
        }

        /// <summary>
        /// No given flag is set here; GetCommandText decides whether this bound is active from
        /// whether the string is empty.
        /// </summary>
        internal void SetJournalEntryOriginalIdAsFrom([System.Runtime.InteropServices.In()] [Borland.Delphi.TStringAttribute(0, "")] [Borland.Delphi.TUnsafeTypeAttribute] string AJournalEntryOriginalId) {
            this.FJournalEntryOriginalIdAsFrom = AJournalEntryOriginalId;
        }

        void IExportLedgerEntriesQuery.SetJournalEntryOriginalIdAsFrom([Borland.Delphi.TStringAttribute(128, true)] string AJournalEntryOriginalId) {
            this.SetJournalEntryOriginalIdAsFrom(AJournalEntryOriginalId);
        }

        internal string GetJournalEntryOriginalIdUpTo() {
            return this.FJournalEntryOriginalIdUpTo;
        }

        [return: Borland.Delphi.TStringAttribute(128, true)]
        string IExportLedgerEntriesQuery.GetJournalEntryOriginalIdUpTo() {
            return this.GetJournalEntryOriginalIdUpTo();
        }

        internal void SetJournalEntryOriginalIdUpTo([System.Runtime.InteropServices.In()] [Borland.Delphi.TStringAttribute(0, "")] [Borland.Delphi.TUnsafeTypeAttribute] string AJournalEntryOriginalId) {
            this.FJournalEntryOriginalIdUpTo = AJournalEntryOriginalId;
        }

        void IExportLedgerEntriesQuery.SetJournalEntryOriginalIdUpTo([Borland.Delphi.TStringAttribute(128, true)] string AJournalEntryOriginalId) {
            this.SetJournalEntryOriginalIdUpTo(AJournalEntryOriginalId);
        }

        [return: Borland.Delphi.TDate()]
        internal TDateTime GetJournalEntryDateAsFrom() {
            return this.FJournalEntryDateAsFrom;
        }

        TDateTime IExportLedgerEntriesQuery.GetJournalEntryDateAsFrom() {
            return this.GetJournalEntryDateAsFrom();
        }

        /// <summary>
        /// Passing 0 turns this side of the date filter off again.
        /// </summary>
        internal void SetJournalEntryDateAsFrom([Borland.Delphi.TDate()] [System.Runtime.InteropServices.In()] TDateTime ADate) {
            this.FJournalEntryDateAsFrom = ADate;
        }

        void IExportLedgerEntriesQuery.SetJournalEntryDateAsFrom([Borland.Delphi.TDate()] [System.Runtime.InteropServices.In()] TDateTime ADate) {
            this.SetJournalEntryDateAsFrom(ADate);
        }

        [return: Borland.Delphi.TDate()]
        internal TDateTime GetJournalEntryDateUpTo() {
            return this.FJournalEntryDateUpTo;
        }

        [return: Borland.Delphi.TDate()]
        TDateTime IExportLedgerEntriesQuery.GetJournalEntryDateUpTo() {
            return this.GetJournalEntryDateUpTo();
        }

        internal void SetJournalEntryDateUpTo([Borland.Delphi.TDate()] [System.Runtime.InteropServices.In()] TDateTime ADate) {
            this.FJournalEntryDateUpTo = ADate;
        }

        void IExportLedgerEntriesQuery.SetJournalEntryDateUpTo([Borland.Delphi.TDate()] [System.Runtime.InteropServices.In()] TDateTime ADate) {
            this.SetJournalEntryDateUpTo(ADate);
        }

        internal int[] GetArrayOfJournalEntryOriginUniqueId() {
            return this.FArrayOfJournalEntryOriginUniqueId;
        }

        int[] IExportLedgerEntriesQuery.GetArrayOfJournalEntryOriginUniqueId() {
            return this.GetArrayOfJournalEntryOriginUniqueId();
        }

        /// <summary>
        /// Keeps the caller's array reference, so later changes the caller makes to that array show
        /// up in the next GetCommandText.
        /// </summary>
        internal void SetArrayOfJournalEntryOriginUniqueId(int[] AArrayOfJournalEntryOriginUniqueId) {
            this.FArrayOfJournalEntryOriginUniqueId = AArrayOfJournalEntryOriginUniqueId;
        }

        void IExportLedgerEntriesQuery.SetArrayOfJournalEntryOriginUniqueId(int[] AArrayOfJournalEntryOriginUniqueId) {
            this.SetArrayOfJournalEntryOriginUniqueId(AArrayOfJournalEntryOriginUniqueId);
        }

        internal TExtendedBoolean GetCancelled() {
            return this.FCancelled;
        }

        TExtendedBoolean IExportLedgerEntriesQuery.GetCancelled() {
            return this.GetCancelled();
        }

        internal void SetCancelled(TExtendedBoolean AValue) {
            this.FCancelled = AValue;
        }

        void IExportLedgerEntriesQuery.SetCancelled([System.Runtime.InteropServices.In()] TExtendedBoolean AValue) {
            this.SetCancelled(AValue);
        }

        internal TSetOfLedgerEntryStatus GetSetOfLedgerEntryStatus() {
            return this.FSetOfLedgerEntryStatus;
        }

        TSetOfLedgerEntryStatus IExportLedgerEntriesQuery.GetSetOfLedgerEntryStatus() {
            return this.GetSetOfLedgerEntryStatus();
        }

        internal void SetSetOfLedgerEntryStatus([System.Runtime.InteropServices.In()] TSetOfLedgerEntryStatus ASetOfLedgerEntryStatus) {
            this.FSetOfLedgerEntryStatus = ASetOfLedgerEntryStatus;
        }

        void IExportLedgerEntriesQuery.SetSetOfLedgerEntryStatus([System.Runtime.InteropServices.In()] TSetOfLedgerEntryStatus ASetOfLedgerEntryStatus) {
            this.SetSetOfLedgerEntryStatus(ASetOfLedgerEntryStatus);
        }

        /// <summary>
        /// Fills Value with a new array holding the stored ids, so the caller can change it without
        /// affecting this query; a null stored array comes back as an empty array.
        /// </summary>
        internal void GetJournalIdArray(ref string[] Value) {
            int count;
            int i;
            count = (this.FJournalIdArray != null) ? this.FJournalIdArray.Length : 0;
            Value = new string[count];
            for (i = 0; i < count; i++) {
                Value[i] = this.FJournalIdArray[i];
            }
        }
        
        void IExportLedgerEntriesQuery.GetJournalIdArray(ref string[] Value) {
            this.GetJournalIdArray(ref Value);
        }
        
        /// <summary>
        /// Stores the reference as given; null and an empty array both mean no journal-id list, and
        /// the range fields apply instead.
        /// </summary>
        internal void SetJournalIdArray([System.Runtime.InteropServices.In()] [Borland.Delphi.TUnsafeTypeAttribute] string[] Value) {
            this.FJournalIdArray = Value;
        }
        
        void IExportLedgerEntriesQuery.SetJournalIdArray([System.Runtime.InteropServices.In()] [Borland.Delphi.TUnsafeTypeAttribute] string[] Value) {
            this.SetJournalIdArray(Value);
        }
        
        /// <summary>
        /// Returns the object itself, so code holding only an interface reference can reach the
        /// implementing instance.
        /// </summary>
        internal object GetInstance() {
            return this;
        }
        
        object IGetInstance.GetInstance() {
            return this.GetInstance();
        }
        
        /// <summary>
        /// Builds the complete statement: fixed SELECT, an optional WHERE built clause by clause
        /// into t, then ORDER BY and a trailing semicolon. Each clause goes through AddToSqlString
        /// with the shared isFirst flag, which that helper can update between calls.
        /// </summary>
        internal string GetCommandText() {
            string result;
            string m;
            string t;
            bool noFilter;
            bool isFirst;
            int journalIdCount;
            int originUniqueIdCount;
            int i;
            // Journals are inner-joined to their entries, but ledger entries and their object
            // associations are left-joined, so a journal entry with no ledger entries still yields
            // a row with nulls in those columns.
            result = "SELECT Journals.UniqueId, Journals.JournalId, JournalEntries.*, LedgerEntries.*" +
                ", LedgerEntryObjectAssociations.* FROM ((Journals INNER JOIN JournalEntries ON" +
                " Journals.UniqueId = JournalEntries.JournalUniqueId) LEFT JOIN LedgerEntries ON" +
                " JournalEntries.UniqueId = LedgerEntries.JournalEntryUniqueId) LEFT JOIN LedgerE" +
                "ntryObjectAssociations ON LedgerEntries.UniqueId = LedgerEntryObjectAssociations" +
                ".LedgerEntryUniqueId ";
            // Computed once up front because both the noFilter test and the status clause need it.
            m = AMMiscellaneousRoutinesUnit.TMiscRoutines.SetOfLedgerEntryStatusToSqlStr(this.FSetOfLedgerEntryStatus);
            journalIdCount = (this.FJournalIdArray != null) ? this.FJournalIdArray.Length : 0;
            originUniqueIdCount = (this.FArrayOfJournalEntryOriginUniqueId != null) ? this.FArrayOfJournalEntryOriginUniqueId.Length : 0;
            // True only when every criterion is in its "off" state; then the WHERE keyword is left
            // out entirely. With the constructor defaults this is false, because FCancelled starts
            // as ebFalse and the status set is not empty.
            noFilter = string.IsNullOrEmpty(this.FJournalEntryOriginalIdAsFrom)
                        && string.IsNullOrEmpty(this.FJournalEntryOriginalIdUpTo)
                        && (this.FJournalEntryDateAsFrom == (TDateTime)0)
                        && (this.FJournalEntryDateUpTo == (TDateTime)0)
                        && (journalIdCount <= 0)
                        && (originUniqueIdCount == 0)
                        && (this.FCancelled == TExtendedBoolean.ebBoth)
                        && string.IsNullOrEmpty(m)
                        && (this.FGivenParameters == 0);
            // Criteria are checked in a fixed order: journal id, original id, date, origin ids,
            // cancelled, status.
            if (!noFilter) {
                isFirst = true;
                t = "";
                // Example: FJournalIdArray = ["A","B"] gives JournalId in ('A','B'); QuotedStr
                // wraps each id in single quotes and doubles any quote inside it.
                if (journalIdCount > 0) {
                    t = AMMiscellaneousRoutinesUnit.TMiscRoutines.AddToSqlString(t, "JournalId in (", ref isFirst);
                    for (i = 0; i < journalIdCount; i++) {
                        if ((i != 0)) {
                            t = (t + ",");
                        }
                        t = (t + Borland.Vcl.Units.SysUtils.QuotedStr(this.FJournalIdArray[i]));
                    }
                    t = (t + ")");
                }
                else if (((this.FGivenParameters & TGivenExportLedgerEntriesQueryParameters.geleqpJournalIdAsFrom) != 0) 
                            && ((this.FGivenParameters & TGivenExportLedgerEntriesQueryParameters.geleqpJournalIdUpTo) == 0)) {
                    // Only the AsFrom flag is set, so a lower-bound test is emitted; e.g. AsFrom
                    // "J1" gives JournalId >= 'J1'.
                    t = AMMiscellaneousRoutinesUnit.TMiscRoutines.AddToSqlString(t, Borland.Vcl.Units.SysUtils.Format("JournalId >= %s", new object[] {
                                Borland.Vcl.Units.SysUtils.QuotedStr(this.FJournalIdAsFrom)}), ref isFirst);
                }
                else if (((this.FGivenParameters & TGivenExportLedgerEntriesQueryParameters.geleqpJournalIdAsFrom) == 0) 
                            && ((this.FGivenParameters & TGivenExportLedgerEntriesQueryParameters.geleqpJournalIdUpTo) != 0)) {
                    // Only the UpTo flag is set, giving an upper-bound test.
                    t = AMMiscellaneousRoutinesUnit.TMiscRoutines.AddToSqlString(t, Borland.Vcl.Units.SysUtils.Format("JournalId <= %s", new object[] {
                                Borland.Vcl.Units.SysUtils.QuotedStr(this.FJournalIdUpTo)}), ref isFirst);
                }
                else if (((this.FGivenParameters & TGivenExportLedgerEntriesQueryParameters.geleqpJournalIdAsFrom) != 0) 
                            && ((this.FGivenParameters & TGivenExportLedgerEntriesQueryParameters.geleqpJournalIdUpTo) != 0)) {
                    // Null and empty are compared as equal here, so two matching bounds collapse
                    // into a single equality test instead of a BETWEEN.
                    if (((this.FJournalIdAsFrom ?? "") == (this.FJournalIdUpTo ?? ""))) {
                        t = AMMiscellaneousRoutinesUnit.TMiscRoutines.AddToSqlString(t, Borland.Vcl.Units.SysUtils.Format("JournalId = %s", new object[] {
                                    Borland.Vcl.Units.SysUtils.QuotedStr(this.FJournalIdAsFrom)}), ref isFirst);
                    }
                    else {
                        // Example: AsFrom "A", UpTo "C" gives JournalId BETWEEN 'A' AND 'C'; no
                        // check is made that the lower bound sorts first.
                        t = AMMiscellaneousRoutinesUnit.TMiscRoutines.AddToSqlString(t, Borland.Vcl.Units.SysUtils.Format("JournalId BETWEEN %s AND %s", new object[] {
                                    Borland.Vcl.Units.SysUtils.QuotedStr(this.FJournalIdAsFrom),
                                    Borland.Vcl.Units.SysUtils.QuotedStr(this.FJournalIdUpTo)}), ref isFirst);
                    }
                }
                // Range tests on the original id compare left-padded strings. The column is padded
                // in SQL with Space(30 - Len(...)), and the bound with
                // LeftPadJournalEntryOriginalId, so that shorter values sort before longer ones as
                // right-aligned text.
                if (!string.IsNullOrEmpty(this.FJournalEntryOriginalIdAsFrom) 
                            && string.IsNullOrEmpty(this.FJournalEntryOriginalIdUpTo)) {
                    t = AMMiscellaneousRoutinesUnit.TMiscRoutines.AddToSqlString(t, Borland.Vcl.Units.SysUtils.Format("(Space(30 - Len(JournalEntryOriginalId)) + JournalEntryOriginalId >= %s)", new object[] {
                                Borland.Vcl.Units.SysUtils.QuotedStr(AMMiscellaneousRoutinesUnit.TMiscRoutines.LeftPadJournalEntryOriginalId(this.FJournalEntryOriginalIdAsFrom))}), ref isFirst);
                }
                else if (string.IsNullOrEmpty(this.FJournalEntryOriginalIdAsFrom) 
                            && !string.IsNullOrEmpty(this.FJournalEntryOriginalIdUpTo)) {
                    t = AMMiscellaneousRoutinesUnit.TMiscRoutines.AddToSqlString(t, Borland.Vcl.Units.SysUtils.Format("(Space(30 - Len(JournalEntryOriginalId)) + JournalEntryOriginalId <= %s)", new object[] {
                                Borland.Vcl.Units.SysUtils.QuotedStr(AMMiscellaneousRoutinesUnit.TMiscRoutines.LeftPadJournalEntryOriginalId(this.FJournalEntryOriginalIdUpTo))}), ref isFirst);
                }
                else if (!string.IsNullOrEmpty(this.FJournalEntryOriginalIdAsFrom) 
                            && !string.IsNullOrEmpty(this.FJournalEntryOriginalIdUpTo)) {
                    // When both bounds are equal the column is compared unpadded with the raw
                    // value, so no padding helper is involved in that case.
                    if ((this.FJournalEntryOriginalIdAsFrom == this.FJournalEntryOriginalIdUpTo)) {
                        t = AMMiscellaneousRoutinesUnit.TMiscRoutines.AddToSqlString(t, Borland.Vcl.Units.SysUtils.Format("(JournalEntryOriginalId = %s)", new object[] {
                                    Borland.Vcl.Units.SysUtils.QuotedStr(this.FJournalEntryOriginalIdAsFrom)}), ref isFirst);
                    }
                    else {
                        // Both bounds are padded the same way as the column, so BETWEEN works on
                        // the right-aligned form; e.g. "9" to "10" compares padded strings rather
                        // than "9" > "10" as plain text.
                        t = AMMiscellaneousRoutinesUnit.TMiscRoutines.AddToSqlString(t, Borland.Vcl.Units.SysUtils.Format("(Space(30 - Len(JournalEntryOriginalId)) + JournalEntryOriginalId BETWEEN %s AND %s)", new object[] {
                                    Borland.Vcl.Units.SysUtils.QuotedStr(AMMiscellaneousRoutinesUnit.TMiscRoutines.LeftPadJournalEntryOriginalId(this.FJournalEntryOriginalIdAsFrom)),
                                    Borland.Vcl.Units.SysUtils.QuotedStr(AMMiscellaneousRoutinesUnit.TMiscRoutines.LeftPadJournalEntryOriginalId(this.FJournalEntryOriginalIdUpTo))}), ref isFirst);
                    }
                }
                // Dates use 0 as "not set", mirroring the original-id logic; DateToSqlStr formats
                // each date for the SQL text.
                if ((this.FJournalEntryDateAsFrom != (TDateTime)0) 
                            && (this.FJournalEntryDateUpTo == (TDateTime)0)) {
                    t = AMMiscellaneousRoutinesUnit.TMiscRoutines.AddToSqlString(t, Borland.Vcl.Units.SysUtils.Format("(JournalEntryDate >= %s)", new object[] {
                                AccountsDbUnit.TAccountsDatabase.DateToSqlStr(this.FJournalEntryDateAsFrom)}), ref isFirst);
                }
                else if ((this.FJournalEntryDateAsFrom == (TDateTime)0) 
                            && (this.FJournalEntryDateUpTo != (TDateTime)0)) {
                    t = AMMiscellaneousRoutinesUnit.TMiscRoutines.AddToSqlString(t, Borland.Vcl.Units.SysUtils.Format("(JournalEntryDate <= %s)", new object[] {
                                AccountsDbUnit.TAccountsDatabase.DateToSqlStr(this.FJournalEntryDateUpTo)}), ref isFirst);
                }
                else if ((this.FJournalEntryDateAsFrom != (TDateTime)0) 
                            && (this.FJournalEntryDateUpTo != (TDateTime)0)) {
                    // Equal non-zero bounds become a single equality test instead of a BETWEEN.
                    if ((this.FJournalEntryDateAsFrom == this.FJournalEntryDateUpTo)) {
                        t = AMMiscellaneousRoutinesUnit.TMiscRoutines.AddToSqlString(t, Borland.Vcl.Units.SysUtils.Format("(JournalEntryDate = %s)", new object[] {
                                    AccountsDbUnit.TAccountsDatabase.DateToSqlStr(this.FJournalEntryDateAsFrom)}), ref isFirst);
                    }
                    else {
                        t = AMMiscellaneousRoutinesUnit.TMiscRoutines.AddToSqlString(t, Borland.Vcl.Units.SysUtils.Format("(JournalEntryDate BETWEEN %s AND %s)", new object[] {
                                    AccountsDbUnit.TAccountsDatabase.DateToSqlStr(this.FJournalEntryDateAsFrom),
                                    AccountsDbUnit.TAccountsDatabase.DateToSqlStr(this.FJournalEntryDateUpTo)}), ref isFirst);
                    }
                }
                // Uses the count computed before noFilter; DynamicIntegerArrayToSqlStr provides
                // the text placed inside the IN parentheses.
                if ((originUniqueIdCount != 0)) {
                    t = AMMiscellaneousRoutinesUnit.TMiscRoutines.AddToSqlString(t, Borland.Vcl.Units.SysUtils.Format("(JournalEntryOriginUniqueId IN (%s))", new object[] {
                                AMMiscellaneousRoutinesUnit.TMiscRoutines.DynamicIntegerArrayToSqlStr(this.FArrayOfJournalEntryOriginUniqueId)}), ref isFirst);
                }
                // ebBoth means both cancelled and non-cancelled entries are wanted, so no clause
                // is added; ExtendedBooleanToSqlStr supplies the value for the other states.
                if ((this.FCancelled != TExtendedBoolean.ebBoth)) {
                    t = AMMiscellaneousRoutinesUnit.TMiscRoutines.AddToSqlString(t, Borland.Vcl.Units.SysUtils.Format("(Cancelled = %s)", new object[] {
                                AccountsDbUnit.TAccountsDatabase.ExtendedBooleanToSqlStr(this.FCancelled)}), ref isFirst);
                }
                // m is placed directly after the column name, so the text from
                // SetOfLedgerEntryStatusToSqlStr has to carry its own comparison operator.
                if (!string.IsNullOrEmpty(m)) {
                    t = AMMiscellaneousRoutinesUnit.TMiscRoutines.AddToSqlString(t, Borland.Vcl.Units.SysUtils.Format("(LedgerEntryStatus %s)", new object[] {
                                m}), ref isFirst);
                }
                // Reached only when noFilter is false; with the flags this class sets, that means
                // at least one clause above has been added to t.
                result = (result + (" WHERE " + t));
            }
            // ORDER BY is appended whether or not a WHERE clause was added, so row order does not
            // depend on the filters.
            result = (result + (this.GetOrderByCommandText() + ";"));
            return result;
        }

        /// <summary>
        /// Sorts by journal, then by original id and journal entry id left-padded to 30 and 51
        /// characters so they order as right-aligned text; e.g. "9" sorts before "10". Ties are
        /// broken by entry date, registered date and the ledger entry's order within its journal
        /// entry.
        /// </summary>
        internal string GetOrderByCommandText() {
            return " ORDER BY Journals.JournalId, Space(30 - Len(JournalEntries.JournalEntryOriginalId))" +
                " + JournalEntries.JournalEntryOriginalId, Space(51 - Len(JournalEntries.JournalE" +
                "ntryId)) + JournalEntries.JournalEntryId, JournalEntries.JournalEntryDate, Journ" +
                "alEntries.JournalEntryRegisteredDate, LedgerEntries.OrderNumberWithinJournalEntry" +
                "";
        }

        /// <summary>
        /// The defaults set here decide what an untouched query exports; string and journal-id
        /// fields are left at their default values, so those filters start off.
        /// </summary>
        public TExportLedgerEntriesQuery() : 
                base() {
            this.FJournalEntryDateAsFrom = (TDateTime)0;
            this.FJournalEntryDateUpTo = (TDateTime)0;
            // An empty array rather than null, so the origin-id count starts at 0 and callers of
            // GetArrayOfJournalEntryOriginUniqueId get an array back.
            this.FArrayOfJournalEntryOriginUniqueId = new int[0];
            // Starting at ebFalse means a new query adds a Cancelled clause until
            // SetCancelled(ebBoth) is called.
            this.FCancelled = TExtendedBoolean.ebFalse;
            // Default status set; it is never empty on a fresh instance, so a status clause is
            // part of the default WHERE.
            this.FSetOfLedgerEntryStatus = (TSetOfLedgerEntryStatus.lesNormal | TSetOfLedgerEntryStatus.lesAdded);
        }
    }
}
