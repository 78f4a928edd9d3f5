/*
 * Holds the settings for a SIE export and starts the write. The constructor fills most backing
 * fields through SetDefaultValues, and callers then adjust properties. WriteFile checks the dates,
 * the SRU-code callback and the tax year, then hands this whole object to a TSieWriter2 together
 * with the two journal-id flags and the fixed generation date. Most properties are plain get/set
 * pairs over the F-prefixed fields. Comment, JournalIdAsFrom and JournalIdUpTo instead go through
 * setters that also change a second field, so the order in which they and their companion values
 * are assigned matters. The callback properties lock the instance on each get and set.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using Borland.Delphi;
using Borland.Vcl;
using static Borland.Vcl.Units.SysUtils;
using AccountsManagerInterfaceUnit;

using SieWriterTypesUnit;
using SieExtendedTypeInfoUnit;









using SortedObjectListUnit;




using SieWriterMiscellaneousRoutinesUnit;



using SieWriterPart2Unit;


namespace SieWriterUnit
{
    /// <summary>
    /// Apart from WriteFile and three setters, the class is configuration state; WriteFile passes
    /// the whole instance to TSieWriter2 as its first argument.
    /// </summary>
    public class TSieWriter
    {
            internal String FProgramName;
            internal String FProgramVersion;
            internal String FCreatedBy;
            /// <summary>
            /// Set to the current date by SetDefaultValues, so an untouched writer holds the day it
            /// was constructed, not the day WriteFile runs.
            /// </summary>
            internal TDateTime FCreatedDate;
            internal String FCompanyId;
            internal String FCompanyName;
            internal String FCompanyOrganizationalNumber;
            internal String FCompanyAcquisitionNumber;
            internal String FCompanyActivityNumber;
            internal String FCompanyContact;
            internal String FCompanyDeliveryAddress;
            internal String FCompanyPostalAddress;
            internal String FCompanyTelephone;
            internal int FCompanyBranchCode;
            internal String FCompanyType;
            internal String FComment;
            internal IAccountsManager FAccountsManager;
            internal TSieExtendedTypeInfo FExtendedTypeInfo;
            /// <summary>
            /// Defaults to cSweden; with that value WriteFile demands a GetSRUCodeProcedure, while
            /// any other country skips that check.
            /// </summary>
            internal TCountry FAccountsManagerCountry;
            internal bool FShowWaitForm;
            internal TSieType FSieType;
            internal String FPath;
            internal String FFileName;
            /// <summary>
            /// BeginDate and EndDate default to 0, which WriteFile treats as unassigned; a nonzero
            /// value must also be matched to a financial year by the TAMUtilities lookups.
            /// </summary>
            internal TDateTime FBeginDate;
            internal TDateTime FEndDate;
            internal TDateTime FJournalEntryDateAsFrom;
            internal TDateTime FJournalEntryDateUpTo;
            /// <summary>
            /// Defaults to -1; nothing in this class interprets it beyond storing it.
            /// </summary>
            internal int FBalancePeriodIndex;
            internal bool FExportObjects;
            internal bool FExportObjectBalances;
            internal bool FExportObjectPeriodBalances;
            internal String FJournalIdAsFrom;
            /// <summary>
            /// True once JournalIdAsFrom has been assigned through its property, even to an empty
            /// string, so an explicit empty bound and no bound give different flag values;
            /// WriteFile passes the flag to TSieWriter2 separately.
            /// </summary>
            internal bool FJournalIdAsFromIsSet;
            internal String FJournalIdUpTo;
            /// <summary>
            /// Same rule as FJournalIdAsFromIsSet, driven by SetJournalIdUpTo.
            /// </summary>
            internal bool FJournalIdUpToIsSet;
            internal String FJournalEntryOriginalIdAsFrom;
            internal String FJournalEntryOriginalIdUpTo;
            /// <summary>
            /// Both origin arrays default to null rather than to empty arrays.
            /// </summary>
            internal String[] FJournalEntryOriginApplicationIds;
            internal int[] FJournalEntryOriginUniqueIds;
            internal TGetSRUCodeProcedure FGetSRUCodeProcedure;
            internal TGetExtraAccountNameEvent FGetExtraAccountName;
            internal TGetExtraSRUCodeEvent FGetExtraSRUCode;
            internal TGetExtraOpeningBalanceEvent FGetExtraOpeningBalance;
            internal TGetExtraClosingBalanceEvent FGetExtraClosingBalance;
            internal TGetExtraIncomeAccountBalanceEvent FGetExtraIncomeAccountBalance;
            /// <summary>
            /// Zero disables the tax-year check in WriteFile; any other value must pass
            /// TMiscRoutines.IsValidTaxYearForSRUCodes for the begin and end dates.
            /// </summary>
            internal int FTaxYearForSRUCodes;
            internal TFieldSeparatorType FFieldSeparatorType;
            internal bool FAnsiInsteadOfOem;
            /// <summary>
            /// Starts true but is cleared by any assignment to Comment, including an empty one;
            /// SetDefaultValues relies on setting it after Comment to keep it true.
            /// </summary>
            internal bool FAutocreateComment;
            internal bool FWriteCheckSum;
            internal String FChartOfAccountsType;
            internal String FReportingCurrency;
            internal bool FWriteBlankTransDate;
            internal TSieWriterOutParameters FSieWriterOutParameters;
            /// <summary>
            /// SetDefaultValues does not touch this field, so the constructor clears it separately;
            /// its value goes to TSieWriter2.WriteFile as the last argument.
            /// </summary>
            internal String FFixedGenDate;
            

            /// <summary>
            /// Leaves the writer ready for property assignment; BeginDate, EndDate and, for the
            /// default country, GetSRUCodeProcedure still have to be set before WriteFile passes
            /// its checks, and AccountsManager is null here yet is handed to the financial-year
            /// lookups.
            /// </summary>
            public TSieWriter()
            {
                SetDefaultValues();
                FFixedGenDate = "";
            }

            /// <summary>
            /// Validates in a fixed order and throws a plain Exception at the first failed check,
            /// before any TSieWriter2 is created, so a rejected call writes nothing.
            /// </summary>
            public void WriteFile()
            {

            
            
            
            // Each date is tested for 0 before its financial-year lookup, so a 0 date is reported
            // as unassigned rather than as a missing financial year.
            if (BeginDate == 0)
                
                throw new Exception("Error in SIE writer. BeginDate isn't assigned.");

            // A null result means no financial year matched BeginDate in AccountsManager.
            if (AMUtilitiesUnit.TAMUtilities.GetFinancialYearByBeginDate(BeginDate, AccountsManager) == null)
                
                throw new Exception("Error in SIE writer. No financial year with the given BeginDate exists.");

            if (EndDate == 0)
                
                throw new Exception("Error in SIE writer. EndDate isn't assigned.");

            // EndDate uses the matching end-date lookup, so BeginDate and EndDate may resolve to
            // different financial years; this method does not compare them.
            if (AMUtilitiesUnit.TAMUtilities.GetFinancialYearByEndDate(EndDate, AccountsManager) == null)
                
                throw new Exception("Error in SIE writer. No financial year with the given EndDate exists.");

            // Example: with the default country cSweden and the default null procedure, WriteFile
            // stops here; setting AccountsManagerCountry to any other value removes the
            // requirement.
            if (GetSRUCodeProcedure == null && AccountsManagerCountry == TCountry.cSweden)
                
                throw new Exception("Error in SIE writer. GetSRUCodeProcedure isn't assigned.");

            // The && short-circuits, so a TaxYearForSRUCodes of 0 never reaches
            // IsValidTaxYearForSRUCodes; 0 passes, while a nonzero year is checked against
            // BeginDate, EndDate and AccountsManager.
            if ((TaxYearForSRUCodes != 0) && (!TMiscRoutines.IsValidTaxYearForSRUCodes(TaxYearForSRUCodes, BeginDate, EndDate, AccountsManager)))
                
                throw new Exception("Error in SIE writer. TaxYearForSRUCodes is assigned an invalid value.");

            
            // The actual writing is delegated; the try/finally frees SieWriter2 whether its
            // WriteFile returns or throws, and any exception from it still propagates to the
            // caller.
            var SieWriter2 = new TSieWriter2();
            try
            {
                // The flags and FixedGenDate are passed as arguments alongside this instance,
                // since this class exposes no public property for the two flags.
                SieWriter2.WriteFile(this, FJournalIdAsFromIsSet, FJournalIdUpToIsSet, FFixedGenDate);
            }
            finally
            {
                SieWriter2.Free();
            }           
        }

            
        /// <summary>
        /// Browsable(false) keeps this and every other property here out of a designer property
        /// grid; it has no effect on runtime access.
        /// </summary>
        [Browsable(false)]          
        public String ProgramName
        {
                
                get {return FProgramName;}
                set {FProgramName = value;}
            }

        [Browsable(false)]          
        public String ProgramVersion
        {
                
                get {return FProgramVersion;}
                set {FProgramVersion = value;}
            }

        [Browsable(false)]          
        public String CreatedBy
        {
                
                get {return FCreatedBy;}
                set {FCreatedBy = value;}
            }

        [Browsable(false)]          
        public TDateTime CreatedDate
        {
                
                get {return FCreatedDate;}
                set {FCreatedDate = value;}
            }

        [Browsable(false)]          
        public String CompanyId
        {
                
                get {return FCompanyId;}
                set {FCompanyId = value;}
            }

        [Browsable(false)]          
        public String CompanyName
        {
                
                get {return FCompanyName;}
                set {FCompanyName = value;}
            }

        [Browsable(false)]          
        public String CompanyOrganizationalNumber
        {
                
                get {return FCompanyOrganizationalNumber;}
                set {FCompanyOrganizationalNumber = value;}
            }

        [Browsable(false)]          
        public String CompanyAcquisitionNumber
        {
                
                get {return FCompanyAcquisitionNumber;}
                set {FCompanyAcquisitionNumber = value;}
            }

        [Browsable(false)]          
        public String CompanyActivityNumber
        {
                
                get {return FCompanyActivityNumber;}
                set {FCompanyActivityNumber = value;}
            }

        [Browsable(false)]          
        public String CompanyContact
        {
                
                get {return FCompanyContact;}
                set {FCompanyContact = value;}
            }

        [Browsable(false)]          
        public String CompanyDeliveryAddress
        {
                
                get {return FCompanyDeliveryAddress;}
                set {FCompanyDeliveryAddress = value;}
            }

        [Browsable(false)]          
        public String CompanyPostalAddress
        {
                
                get {return FCompanyPostalAddress;}
                set {FCompanyPostalAddress = value;}
            }

        [Browsable(false)]          
        public String CompanyTelephone
        {
                
                get {return FCompanyTelephone;}
                set {FCompanyTelephone = value;}
            }

        [Browsable(false)]          
        public int CompanyBranchCode
        {
                
                get {return FCompanyBranchCode;}
                set {FCompanyBranchCode = value;}
            }

        [Browsable(false)]          
        public String CompanyType
        {
                
                get {return FCompanyType;}
                set {FCompanyType = value;}
            }

        /// <summary>
        /// Assigning Comment, even EmptyStr, turns AutocreateComment off, so set AutocreateComment
        /// afterwards if both are wanted.
        /// </summary>
        [Browsable(false)]          
        public String Comment
        {
                
                get {return FComment;}
                set {SetComment(value);}
            }

        [Browsable(false)]          
        public IAccountsManager AccountsManager
        {
                
                get {return FAccountsManager;}
                set {FAccountsManager = value;}
            }

        [Browsable(false)]          
        public TSieExtendedTypeInfo ExtendedTypeInfo
        {
                
                get {return FExtendedTypeInfo;}
                set {FExtendedTypeInfo = value;}
            }

        [Browsable(false)]          
        public TCountry AccountsManagerCountry
        {
                
                get {return FAccountsManagerCountry;}
                set {FAccountsManagerCountry = value;}
            }

        [Browsable(false)]          
        public bool ShowWaitForm
        {
                
                get {return FShowWaitForm;}
                set {FShowWaitForm = value;}
            }

        [Browsable(false)]          
        public TSieType SieType
        {
                
                get {return FSieType;}
                set {FSieType = value;}
            }

        [Browsable(false)]          
        public String Path
        {
                
                get {return FPath;}
                set {FPath = value;}
            }

        [Browsable(false)]          
        public String FileName
        {
                
                get {return FFileName;}
                set {FFileName = value;}
            }

        [Browsable(false)]          
        public TDateTime BeginDate
        {
                
                get {return FBeginDate;}
                set {FBeginDate = value;}
            }

        [Browsable(false)]          
        public TDateTime EndDate
        {
                
                get {return FEndDate;}
                set {FEndDate = value;}
            }

        [Browsable(false)]          
        public TDateTime JournalEntryDateAsFrom
        {
                
                get {return FJournalEntryDateAsFrom;}
                set {FJournalEntryDateAsFrom = value;}
            }

        [Browsable(false)]          
        public TDateTime JournalEntryDateUpTo
        {
                
                get {return FJournalEntryDateUpTo;}
                set {FJournalEntryDateUpTo = value;}
            }

        [Browsable(false)]          
        public int BalancePeriodIndex
        {
                
                get {return FBalancePeriodIndex;}
                set {FBalancePeriodIndex = value;}
            }

        [Browsable(false)]          
        public bool ExportObjects
        {
                
                get {return FExportObjects;}
                set {FExportObjects = value;}
            }

        [Browsable(false)]          
        public bool ExportObjectBalances
        {
                
                get {return FExportObjectBalances;}
                set {FExportObjectBalances = value;}
            }

        [Browsable(false)]          
        public bool ExportObjectPeriodBalances
        {
                
                get {return FExportObjectPeriodBalances;}
                set {FExportObjectPeriodBalances = value;}
            }

        /// <summary>
        /// Any assignment, including EmptyStr, marks the bound as set through
        /// FJournalIdAsFromIsSet; the getter returns only the string.
        /// </summary>
        [Browsable(false)]          
        public String JournalIdAsFrom
        {
                
                get {return FJournalIdAsFrom;}
                set {SetJournalIdAsFrom(value);}
            }

        /// <summary>
        /// Setting works the same way through SetJournalIdUpTo and FJournalIdUpToIsSet.
        /// </summary>
        [Browsable(false)]          
        public String JournalIdUpTo
        {
                
                get {return FJournalIdUpTo;}
                set {SetJournalIdUpTo(value);}
            }

        [Browsable(false)]          
        public String JournalEntryOriginalIdAsFrom
        {
                
                get {return FJournalEntryOriginalIdAsFrom;}
                set {FJournalEntryOriginalIdAsFrom = value;}
            }

        [Browsable(false)]          
        public String JournalEntryOriginalIdUpTo
        {
                
                get {return FJournalEntryOriginalIdUpTo;}
                set {FJournalEntryOriginalIdUpTo = value;}
            }

        [Browsable(false)]          
        public String[] JournalEntryOriginApplicationIds
        {
                
                get {return FJournalEntryOriginApplicationIds;}
                set {FJournalEntryOriginApplicationIds = value;}
            }

        [Browsable(false)]          
        public int[] JournalEntryOriginUniqueIds
        {
                
                get {return FJournalEntryOriginUniqueIds;}
                set {FJournalEntryOriginUniqueIds = value;}
            }

        [Browsable(false)]          
        public TGetSRUCodeProcedure GetSRUCodeProcedure
        {
            // Synchronized makes each accessor lock on this instance, so reads and writes of the
            // callback fields are serialized with one another; the plain properties are not
            // locked.
            [MethodImpl(MethodImplOptions.Synchronized)]
                get {return FGetSRUCodeProcedure;}
            [MethodImpl(MethodImplOptions.Synchronized)]
                set {FGetSRUCodeProcedure = value;}
                
            }

        [Browsable(false)]          
        public TGetExtraAccountNameEvent GetExtraAccountName
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
                get {return FGetExtraAccountName;}
            [MethodImpl(MethodImplOptions.Synchronized)]
                set {FGetExtraAccountName = value;}
                
            }

        [Browsable(false)]          
        public TGetExtraSRUCodeEvent GetExtraSRUCode
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
                get {return FGetExtraSRUCode;}
            [MethodImpl(MethodImplOptions.Synchronized)]
                set {FGetExtraSRUCode = value;}
                
            }

        [Browsable(false)]          
        public TGetExtraOpeningBalanceEvent GetExtraOpeningBalance
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
                get {return FGetExtraOpeningBalance;}
            [MethodImpl(MethodImplOptions.Synchronized)]
                set {FGetExtraOpeningBalance = value;}
                
            }

        [Browsable(false)]          
        public TGetExtraClosingBalanceEvent GetExtraClosingBalance
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
                get {return FGetExtraClosingBalance;}
            [MethodImpl(MethodImplOptions.Synchronized)]
                set {FGetExtraClosingBalance = value;}
                
            }

        [Browsable(false)]          
        public TGetExtraIncomeAccountBalanceEvent GetExtraIncomeAccountBalance
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
                get {return FGetExtraIncomeAccountBalance;}
            [MethodImpl(MethodImplOptions.Synchronized)]
                set {FGetExtraIncomeAccountBalance = value;}
                
            }

        [Browsable(false)]          
        public int TaxYearForSRUCodes
        {
                
                get {return FTaxYearForSRUCodes;}
                set {FTaxYearForSRUCodes = value;}
            }

        [Browsable(false)]          
        public TFieldSeparatorType FieldSeparatorType
        {
                
                get {return FFieldSeparatorType;}
                set {FFieldSeparatorType = value;}
            }

        [Browsable(false)]          
        public bool AnsiInsteadOfOem
        {
                
                get {return FAnsiInsteadOfOem;}
                set {FAnsiInsteadOfOem = value;}
            }

        [Browsable(false)]          
        public bool AutocreateComment
        {
                
                get {return FAutocreateComment;}
                set {FAutocreateComment = value;}
            }

        [Browsable(false)]          
        public bool WriteCheckSum
        {
                
                get {return FWriteCheckSum;}
                set {FWriteCheckSum = value;}
            }

        [Browsable(false)]          
        public String ChartOfAccountsType
        {
                
                get {return FChartOfAccountsType;}
                set {FChartOfAccountsType = value;}
            }

        [Browsable(false)]          
        public String ReportingCurrency
        {
                
                get {return FReportingCurrency;}
                set {FReportingCurrency = value;}
            }

        [Browsable(false)]          
        public bool WriteBlankTransDate
        {
                
                get {return FWriteBlankTransDate;}
                set {FWriteBlankTransDate = value;}
            }

        /// <summary>
        /// Read-only: callers cannot replace the output-parameters object through this class.
        /// </summary>
        [Browsable(false)]          
        public TSieWriterOutParameters OutParameters
        {
                
                get {return FSieWriterOutParameters;}
            }

        /// <summary>
        /// Passed unchanged to TSieWriter2.WriteFile; it starts as an empty string after
        /// construction.
        /// </summary>
        [Browsable(false)]          
        public String FixedGenDate
        {
                get { return FFixedGenDate; }
                set { FFixedGenDate = value; }            
            }

            /// <summary>
            /// Order matters here: Comment, JournalIdAsFrom and JournalIdUpTo go through setters
            /// with side effects, so the lines after them restore AutocreateComment and the two
            /// IsSet flags.
            /// </summary>
            internal void SetDefaultValues()
            {
                ProgramName = EmptyStr;
                ProgramVersion = EmptyStr;
                CreatedBy = EmptyStr;
                // SysUtils.Date returns today's date with no time part.
                CreatedDate = (Borland.Vcl.Units.SysUtils.Date());
                CompanyId = EmptyStr;
                CompanyName = EmptyStr;
                CompanyOrganizationalNumber = EmptyStr;
                CompanyAcquisitionNumber = EmptyStr;
                CompanyActivityNumber = EmptyStr;
                CompanyContact = EmptyStr;
                CompanyDeliveryAddress = EmptyStr;
                CompanyPostalAddress = EmptyStr;
                CompanyTelephone = EmptyStr;
                CompanyBranchCode = 0;
                CompanyType = EmptyStr;
                // This call clears AutocreateComment through SetComment; the assignment further
                // down sets it back to true.
                Comment = EmptyStr;
                FAccountsManager = null;
                FAccountsManagerCountry = TCountry.cSweden;
                FShowWaitForm = true;
                SieType = TSieType.stSieType1;
                // Takes the first two characters of the Windows folder path, so C:\Windows gives
                // C:, then appends PathDelim and SIE, giving C:\SIE; Substring throws if that path
                // is shorter than two characters.
                Path = CyveviaSystemUtils.TFileUtils.GetWindowsFolder(false).Substring(0, 2) + PathDelim + "SIE";
                FileName = EmptyStr;
                BeginDate = 0;
                EndDate = 0;
                FJournalEntryDateAsFrom = 0;
                FJournalEntryDateUpTo = 0;
                FBalancePeriodIndex = -1;
                FExportObjects = true;
                FExportObjectBalances = false;
                FExportObjectPeriodBalances = false;
                // The setter flips FJournalIdAsFromIsSet to true, so the next line must follow it
                // to leave the bound unset; swapping them would make every new writer report an
                // explicit empty bound.
                JournalIdAsFrom = EmptyStr;
                FJournalIdAsFromIsSet = false;
                // Same pairing for the upper bound.
                JournalIdUpTo = EmptyStr;
                FJournalIdUpToIsSet = false;
                JournalEntryOriginalIdAsFrom = EmptyStr;
                JournalEntryOriginalIdUpTo = EmptyStr;
                JournalEntryOriginApplicationIds = null;
                JournalEntryOriginUniqueIds = null;
                // Left null, which, together with the cSweden default above, makes WriteFile fail
                // until a procedure is assigned.
                GetSRUCodeProcedure = null;
                TaxYearForSRUCodes = 0;
                FieldSeparatorType = TFieldSeparatorType.fstNormal;
                AnsiInsteadOfOem = false;
                // Must stay after the Comment assignment, otherwise SetComment would leave a new
                // writer with automatic comments off.
                AutocreateComment = true;
                WriteCheckSum = true;
                FWriteBlankTransDate = false;
            }

            /// <summary>
            /// Storing an explicit comment disables automatic comment creation; the value is not
            /// checked, so null or empty also counts.
            /// </summary>
            internal void SetComment(String AComment)
            {
                
                FComment = AComment;
                AutocreateComment = false;
            }

            /// <summary>
            /// Records the value and marks it as assigned; only SetDefaultValues clears the flag
            /// again.
            /// </summary>
            internal void SetJournalIdAsFrom(String AJournalIdAsFrom)
            {
                
                FJournalIdAsFrom = AJournalIdAsFrom;
                FJournalIdAsFromIsSet = true;
            }

            /// <summary>
            /// Mirror of SetJournalIdAsFrom for the upper bound.
            /// </summary>
            internal void SetJournalIdUpTo(String AJournalIdUpTo)
            {
                
                FJournalIdUpTo = AJournalIdUpTo;
                FJournalIdUpToIsSet = true;
            }


    }
}
