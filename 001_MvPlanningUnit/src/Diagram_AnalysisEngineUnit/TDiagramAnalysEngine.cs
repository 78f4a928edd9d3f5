/*
 * Turns per-month balance sums for a chosen set of accounts into chart-ready data. The gathering
 * methods first split a comma-separated account list and resolve each entry to a unique id through
 * the accounts manager's account list. They then run one grouped query over financial years joined
 * to Balances, and walk each year's monthly credit, debit and unknown columns, appending one dated
 * TDiagramData item per month. GetFirstPeriod runs the same query and returns the first month with
 * a nonzero credit or debit, a date of the same form the gathering methods compare against their
 * FirstPeriod cutoff. The two chart builders turn such a list into a model tree of coordinates,
 * either one per month or as rolling twelve-month sums, headed by graph settings, a trend name and
 * an error figure.
 */
namespace Diagram_AnalysisEngineUnit {
    using System;

    [Borland.Delphi.TUnitNameAttribute("Diagram_AnalysisEngineUnit")]
    public partial class TDiagramAnalysEngine {
        
        public TDiagramAnalysEngine() {
        }
        
        /// <summary>
        /// Builds the per-month movement list: for every month from the first one whose date is on
        /// or after FirstPeriod, the summed credit, debit and unknown amounts of that month across
        /// all listed accounts. Returns null when the split list is empty, and an empty list when
        /// the query yields no rows. An entry that matches no account makes GetAccountUniqueId
        /// throw; the finally blocks still close the reader and free both string lists.
        /// </summary>
        [Borland.Delphi.TMethodAttribute(4u)]
        internal static Borland.Vcl.TObjectList GetDataObjetsDifference(TDiagramAnalysEngine.xz Self, AccountsManagerInterfaceUnit.IAccountsManager aAccountsManager, string aAccountList, Borland.Delphi.TDateTime FirstPeriod) {
            // The frame's Result and AccountList are filled here and read by the SetDiagramData
            // and GetAccountUniqueId overloads that take this frame by ref.
            TDiagramAnalysEngine.cr Frame = default(TDiagramAnalysEngine.cr);
            Frame.Result = null;
            int Period;
            System.Data.OleDb.OleDbDataReader bal;
            bool FirstBalancedPeriod;
            Borland.Vcl.TStringList aAccountStrList = new Borland.Vcl.TStringList();
            try {
                // With StrictDelimiter set, CommaText splits only on commas, so spaces around an
                // entry stay in it until GetAccountUniqueId trims them.
                aAccountStrList.StrictDelimiter = true;
                aAccountStrList.CommaText = aAccountList;
                // Sorting only reorders the ids in the IN list; the query sums across all listed
                // accounts, so the order does not change any total.
                aAccountStrList.Sort();
                if (aAccountStrList.Count > 0) {
                    Frame.Result = new Borland.Vcl.TObjectList();
                    AccountsManagerInterfaceUnit.IAccountQuery AccountQuery;
                    Borland.Vcl.TStringList AccountUniqueIdStr = new Borland.Vcl.TStringList();
                    try {
                        // The manager must also implement ITaDbQuery; otherwise this explicit
                        // interface cast throws InvalidCastException before any list is built.
                        AMTaDbQueryUnit.ITaDbQuery TaAccountsManager = ((AMTaDbQueryUnit.ITaDbQuery)(aAccountsManager));
                        AccountsDbUnit.TAccountsDatabase TaAccountsDatabase = ((AccountsDbUnit.TAccountsDatabase)(TaAccountsManager.GetAccountsDatabase()));
                        AccountQuery = aAccountsManager.NewAccountQuery();
                        AccountQuery.SetSortOrder(AccountsManagerInterfaceUnit.TAccountSortOrder.Number);
                        // The full account list, sorted by number, is fetched once into the frame,
                        // and every entry in the loop below is looked up in it.
                        Frame.AccountList = aAccountsManager.GetAccountList(AccountQuery);
                        int LastPeriod;
                        Borland.Delphi.Currency Sum;
                        for (int Index = 0; Index < aAccountStrList.Count; Index++) {
                            // Each entry becomes its integer unique id as text; for example, ids
                            // 12 and 15 end up joined by CommaText as "12,15" inside the IN
                            // clause.
                            AccountUniqueIdStr.Add(Borland.Vcl.Units.SysUtils.IntToStr(GetAccountUniqueId(ref Frame, aAccountStrList[Index])));
                        }
                        // Row layout: column 0 is the year id, 1 BeginDate, 2 EndDate, then three
                        // columns per month m (1 to 18) at 3m, 3m+1, 3m+2 holding Cm, Dm, Um. Each
                        // row is one financial year that has Balances rows for these accounts,
                        // ordered by BeginDate.
                        bal = TaAccountsDatabase.InitDataReader("SELECT FinancialYears.UniqueId, FinancialYears.BeginDate, FinancialYears.EndDate, " + "Sum(Balances.Credit1) AS C1, " + "Sum(Balances.Debit1) AS D1, " + "Sum(Balances.Unknown1) AS U1, " + "Sum(Balances.Credit2) AS C2, Sum(Balances.Debit2) AS D2, Sum(Balances.Unknown2) AS U2, Sum(Balances.Credit3) AS C3, Sum(Balances.Debit3) AS D3, Sum(Balances.Unknown3) AS U3, Sum(Balances.Credit4) AS C4, Sum(Balances.Debit4) AS D4, Sum(Balances.Unknown4) AS U4, Sum(Balances.Credit5) AS C5, Sum(Balances.Debit5) AS D5, Sum(Balances.Unknown5) AS U5, Sum(Balances.Credit6) AS C6, Sum(Balances.Debit6) AS D6, Sum(Balances.Unknown6) AS U6, Sum(Balances.Credit7) AS C7, Sum(Balances.Debit7) AS D7, Sum(Balances.Unknown7) AS U7, Sum(Balances.Credit8) AS C8, Sum(Balances.Debit8) AS D8, Sum(Balances.Unknown8) AS U8, Sum(Balances.Credit9) AS C9, Sum(Balances.Debit9) AS D9, Sum(Balances.Unknown9) AS U9, Sum(Balances.Credit10) AS C10, Sum(Balances.Debit10) AS D10, Sum(Balances.Unknown10) AS U10, Sum(Balances.Credit11) AS C11, Sum(Balances.Debit11) AS D11, Sum(Balances.Unknown11) AS U11, Sum(Balances.Credit12) AS C12, Sum(Balances.Debit12) AS D12, Sum(Balances.Unknown12) AS U12, " + "Sum(Balances.Credit13) AS C13, Sum(Balances.Debit13) AS D13, Sum(Balances.Unknown13) AS U13, Sum(Balances.Credit14) AS C14, Sum(Balances.Debit14) AS D14, Sum(Balances.Unknown14) AS U14, Sum(Balances.Credit15) AS C15, Sum(Balances.Debit15) AS D15, Sum(Balances.Unknown15) AS U15, " + "Sum(Balances.Credit16) AS C16, Sum(Balances.Debit16) AS D16, Sum(Balances.Unknown16) AS U16, Sum(Balances.Credit17) AS C17, Sum(Balances.Debit17) AS D17, Sum(Balances.Unknown17) AS U17, Sum(Balances.Credit18) AS C18, Sum(Balances.Debit18) AS D18, Sum(Balances.Unknown18) AS U18 " + "FROM FinancialYears INNER JOIN Balances ON Balances.FinancialYearUniqueId = FinancialYears.UniqueId WHERE Balances.AccountUniqueId in (" + AccountUniqueIdStr.CommaText + ") " + "GROUP BY FinancialYears.UniqueId, FinancialYears.BeginDate, FinancialYears.EndDate " + "ORDER BY FinancialYears.BeginDate;");
                        try {
                            // Period is a column offset, not a month number: it steps by 3, so
                            // Period/3 is the zero-based month and Period+3 to Period+5 are that
                            // month's C, D and U columns.
                            Period = 0;
                            // The flag is set once before the row loop and never reset, so after
                            // one month reaches FirstPeriod every later month of this and all
                            // following years is included; the BeginDate ordering keeps that
                            // sequence chronological.
                            FirstBalancedPeriod = false;
                            while (bal.Read()) {
                                // LastPeriod is the zero-based index of the year's last month; a
                                // twelve-month year gives 11, so the loop below visits Period 0,
                                // 3, …, 33, twelve months in all.
                                LastPeriod = (TDiagramAnalysEngine.NoOfPeriods(Self, (Borland.Delphi.TDateTime)(System.DateTime)bal[1], (Borland.Delphi.TDateTime)(System.DateTime)bal[2]) - 1);
                                for (; (Period <= (LastPeriod * 3)); Period = (Period + 3)) {
                                    // The month date is the first day of BeginDate's month plus
                                    // Period/3 months, as computed by GetPeriodDate.
                                    if (FirstBalancedPeriod || (TDiagramAnalysEngine.GetPeriodDate(Self, (Borland.Delphi.TDateTime)(System.DateTime)bal[1], (Period / 3)) >= FirstPeriod)) {
                                        FirstBalancedPeriod = true;
                                    }
                                    if (FirstBalancedPeriod) {
                                        // For example, Period 6 (the third month) reads columns 9,
                                        // 10 and 11, that is C3, D3 and U3, and adds them as they
                                        // are.
                                        Sum = (Borland.Delphi.Currency)bal.GetDecimal(Period + 3) + (Borland.Delphi.Currency)bal.GetDecimal(Period + 4) + (Borland.Delphi.Currency)bal.GetDecimal(Period + 5);
                                        SetDiagramData(ref Frame, TDiagramAnalysEngine.GetPeriodDate(Self, (Borland.Delphi.TDateTime)(System.DateTime)bal[1], (Period / 3)), Sum);
                                    }
                                }
                                // The for loop leaves Period past LastPeriod*3, so it must go back
                                // to 0 before the next year's row is walked.
                                Period = 0;
                            }
                        }
                        finally {
                            // Runs even when a cast or GetDecimal throws, so the reader is closed
                            // on every path out of the loop.
                            bal.Close();
                            bal = null;
                        }
                    }
                    finally {
                        // FreeAndNil takes an object by ref, so the list goes through an object
                        // local and is cast back, which leaves AccountUniqueIdStr null.
                        object o = AccountUniqueIdStr;
                        Borland.Vcl.Units.SysUtils.FreeAndNil(ref o);
                        AccountUniqueIdStr = ((Borland.Vcl.TStringList)(o));
                    }
                }
            }
            finally {
                aAccountStrList.Free();
            }
            return Frame.Result;
        }
        /// <summary>
        /// Runs the class constructor of the Units.Diagram_AnalysisEngineUnit type before any
        /// member of this class is used, so whatever static setup that type does has already
        /// happened.
        /// </summary>
        static TDiagramAnalysEngine() {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Diagram_AnalysisEngineUnit.Units.Diagram_AnalysisEngineUnit).TypeHandle);
        }
        
        /// <summary>
        /// Builds the per-month running-balance list: each included month gets the year's summed
        /// opening balance plus all movements up to and including that month. Filtering, null and
        /// empty results, and cleanup are as in GetDataObjetsDifference; only the extra
        /// OpeningBalance column and the accumulation differ.
        /// </summary>
        [Borland.Delphi.TMethodAttribute(4u)]
        internal static Borland.Vcl.TObjectList GetDataObjetsTotal(TDiagramAnalysEngine.xz Self, AccountsManagerInterfaceUnit.IAccountsManager aAccountsManager, string aAccountList, Borland.Delphi.TDateTime FirstPeriod) {
            TDiagramAnalysEngine.cs Frame = default(TDiagramAnalysEngine.cs);
            Frame.Result = null;
            int Period;
            System.Data.OleDb.OleDbDataReader bal;
            bool FirstBalancedPeriod;
            Borland.Vcl.TStringList aAccountStrList = new Borland.Vcl.TStringList();
            try {
                aAccountStrList.StrictDelimiter = true;
                aAccountStrList.CommaText = aAccountList;
                aAccountStrList.Sort();
                if (aAccountStrList.Count > 0) {
                    Frame.Result = new Borland.Vcl.TObjectList();
                    AccountsManagerInterfaceUnit.IAccountQuery AccountQuery;
                    Borland.Vcl.TStringList AccountUniqueIdStr = new Borland.Vcl.TStringList();
                    try {
                        AMTaDbQueryUnit.ITaDbQuery TaAccountsManager = ((AMTaDbQueryUnit.ITaDbQuery)(aAccountsManager));
                        AccountsDbUnit.TAccountsDatabase TaAccountsDatabase = ((AccountsDbUnit.TAccountsDatabase)(TaAccountsManager.GetAccountsDatabase()));
                        AccountQuery = aAccountsManager.NewAccountQuery();
                        AccountQuery.SetSortOrder(AccountsManagerInterfaceUnit.TAccountSortOrder.Number);
                        Frame.AccountList = aAccountsManager.GetAccountList(AccountQuery);
                        int LastPeriod;
                        // PreBal is the balance carried into the current month; it restarts from
                        // each year's opening balance.
                        Borland.Delphi.Currency PreBal;
                        Borland.Delphi.Currency Sum;
                        for (int Index = 0; Index < aAccountStrList.Count; Index++) {
                            AccountUniqueIdStr.Add(Borland.Vcl.Units.SysUtils.IntToStr(GetAccountUniqueId(ref Frame, aAccountStrList[Index])));
                        }
                        bal = TaAccountsDatabase.InitDataReader("SELECT FinancialYears.UniqueId, FinancialYears.BeginDate, FinancialYears.EndDate, " + "Sum(Balances.OpeningBalance) AS O1, " + "Sum(Balances.Credit1) AS C1, " + "Sum(Balances.Debit1) AS D1, " + "Sum(Balances.Unknown1) AS U1, " + "Sum(Balances.Credit2) AS C2, Sum(Balances.Debit2) AS D2, Sum(Balances.Unknown2) AS U2, Sum(Balances.Credit3) AS C3, Sum(Balances.Debit3) AS D3, Sum(Balances.Unknown3) AS U3, Sum(Balances.Credit4) AS C4, Sum(Balances.Debit4) AS D4, Sum(Balances.Unknown4) AS U4, Sum(Balances.Credit5) AS C5, Sum(Balances.Debit5) AS D5, Sum(Balances.Unknown5) AS U5, Sum(Balances.Credit6) AS C6, Sum(Balances.Debit6) AS D6, Sum(Balances.Unknown6) AS U6, Sum(Balances.Credit7) AS C7, Sum(Balances.Debit7) AS D7, Sum(Balances.Unknown7) AS U7, Sum(Balances.Credit8) AS C8, Sum(Balances.Debit8) AS D8, Sum(Balances.Unknown8) AS U8, Sum(Balances.Credit9) AS C9, Sum(Balances.Debit9) AS D9, Sum(Balances.Unknown9) AS U9, Sum(Balances.Credit10) AS C10, Sum(Balances.Debit10) AS D10, Sum(Balances.Unknown10) AS U10, Sum(Balances.Credit11) AS C11, Sum(Balances.Debit11) AS D11, Sum(Balances.Unknown11) AS U11, Sum(Balances.Credit12) AS C12, Sum(Balances.Debit12) AS D12, Sum(Balances.Unknown12) AS U12, " + "Sum(Balances.Credit13) AS C13, Sum(Balances.Debit13) AS D13, Sum(Balances.Unknown13) AS U13, Sum(Balances.Credit14) AS C14, Sum(Balances.Debit14) AS D14, Sum(Balances.Unknown14) AS U14, Sum(Balances.Credit15) AS C15, Sum(Balances.Debit15) AS D15, Sum(Balances.Unknown15) AS U15, " + "Sum(Balances.Credit16) AS C16, Sum(Balances.Debit16) AS D16, Sum(Balances.Unknown16) AS U16, Sum(Balances.Credit17) AS C17, Sum(Balances.Debit17) AS D17, Sum(Balances.Unknown17) AS U17, Sum(Balances.Credit18) AS C18, Sum(Balances.Debit18) AS D18, Sum(Balances.Unknown18) AS U18 " + "FROM FinancialYears INNER JOIN Balances ON Balances.FinancialYearUniqueId = FinancialYears.UniqueId WHERE Balances.AccountUniqueId in (" + AccountUniqueIdStr.CommaText + ") " + "GROUP BY FinancialYears.UniqueId, FinancialYears.BeginDate, FinancialYears.EndDate " + "ORDER BY FinancialYears.BeginDate;");
                        try {
                            Period = 0;
                            FirstBalancedPeriod = false;
                            while (bal.Read()) {
                                LastPeriod = (TDiagramAnalysEngine.NoOfPeriods(Self, (Borland.Delphi.TDateTime)(System.DateTime)bal[1], (Borland.Delphi.TDateTime)(System.DateTime)bal[2]) - 1);
                                // Column 3 holds the summed OpeningBalance, which shifts every
                                // month's C, D and U columns by one to Period+4, Period+5 and
                                // Period+6.
                                PreBal = (Borland.Delphi.Currency)bal.GetDecimal(3);
                                for (; (Period <= (LastPeriod * 3)); Period = (Period + 3)) {
                                    if (FirstBalancedPeriod || (TDiagramAnalysEngine.GetPeriodDate(Self, (Borland.Delphi.TDateTime)(System.DateTime)bal[1], (Period / 3)) >= FirstPeriod)) {
                                        FirstBalancedPeriod = true;
                                    }
                                    if (FirstBalancedPeriod) {
                                        // Worked case: opening 100, month 1 with C −30, D 50, U 0
                                        // gives Sum 120; month 2 with C −10, D 0, U 5 then gives
                                        // 115.
                                        Sum = PreBal + (Borland.Delphi.Currency)bal.GetDecimal(Period + 4) + (Borland.Delphi.Currency)bal.GetDecimal(Period + 5) + (Borland.Delphi.Currency)bal.GetDecimal(Period + 6);
                                        SetDiagramData(ref Frame, TDiagramAnalysEngine.GetPeriodDate(Self, (Borland.Delphi.TDateTime)(System.DateTime)bal[1], (Period / 3)), Sum);
                                    }
                                    // PreBal advances even for months before FirstPeriod, so the
                                    // first included month shows its true running balance rather
                                    // than a total started from zero; for included months PreBal
                                    // ends equal to Sum.
                                    PreBal = PreBal + (Borland.Delphi.Currency)bal.GetDecimal(Period + 4) + (Borland.Delphi.Currency)bal.GetDecimal(Period + 5) + (Borland.Delphi.Currency)bal.GetDecimal(Period + 6);
                                }
                                // Resets the column offset for the next year's row, whose running
                                // balance starts again from its own OpeningBalance.
                                Period = 0;
                            }
                        }
                        finally {
                            bal.Close();
                            bal = null;
                        }
                    }
                    finally {
                        object o = AccountUniqueIdStr;
                        Borland.Vcl.Units.SysUtils.FreeAndNil(ref o);
                        AccountUniqueIdStr = ((Borland.Vcl.TStringList)(o));
                    }
                }
            }
            finally {
                aAccountStrList.Free();
            }
            return Frame.Result;
        }
        
        /// <summary>
        /// Returns whatever MonthInPeriod reports for the start and end date; the callers subtract
        /// 1 and use the result as the index of a financial year's last month. Both date objects
        /// are freed in the finally block after the return value is computed.
        /// </summary>
        [Borland.Delphi.TMethodAttribute(4u)]
        internal static int NoOfPeriods(TDiagramAnalysEngine.xz Self, Borland.Delphi.TDateTime StartDate, Borland.Delphi.TDateTime EndDate) {
            CYVEVIADateUnit.TCyveviaDate StartDateObject = new CYVEVIADateUnit.TCyveviaDate();
            CYVEVIADateUnit.TCyveviaDate EndDateObject = new CYVEVIADateUnit.TCyveviaDate();
            try {
                StartDateObject.DelphiDateFactor = StartDate;
                EndDateObject.DelphiDateFactor = EndDate;
                return StartDateObject.MonthInPeriod(EndDateObject);
            }
            finally {
                StartDateObject.Free();
                EndDateObject.Free();
            }
        }
        
        /// <summary>
        /// Returns the first day of the month that lies Period months after StartDate's month, in
        /// StartDate's year or a later one; the callers pass the zero-based month index Period/3.
        /// </summary>
        [Borland.Delphi.TMethodAttribute(4u)]
        internal static Borland.Delphi.TDateTime GetPeriodDate(TDiagramAnalysEngine.xz Self, Borland.Delphi.TDateTime StartDate, int Period) {
            CYVEVIADateUnit.TCyveviaDate TempDate;
            CYVEVIADateUnit.TCyveviaDate EDate = new CYVEVIADateUnit.TCyveviaDate();
            TempDate = new CYVEVIADateUnit.TCyveviaDate();
            try {
                EDate.DelphiDateFactor = StartDate;
                // The day is fixed at 1, so the result does not depend on StartDate's day of
                // month.
                TempDate.Day = 1;
                // Month can go past 12 here when Period is large; the loop below folds the excess
                // into years.
                TempDate.Month = (ushort)(EDate.Month + Period);
                TempDate.Year = EDate.Year;
                // Example: start month 9 with Period 5 gives 14, and one pass yields month 2 of
                // the next year. Period 17 from month 9 gives 26, and two passes give month 2 two
                // years on, which covers the query's 18 month columns.
                while ((TempDate.Month > 12)) {
                    TempDate.Year = (ushort)((TempDate.Year + 1));
                    TempDate.Month = (ushort)((TempDate.Month - 12));
                }
                return TempDate.DelphiDateFactor;
            }
            finally {
                EDate.Free();
                TempDate.Free();
            }
        }
        
        /// <summary>
        /// Builds a chart model whose coordinates are rolling twelve-month sums of AccSummary. Each
        /// coordinate is dated by the last month of its window. Returns null for a null or empty
        /// list. With 1 to 11 items it returns the header models and an empty coordinate-list.
        /// </summary>
        [Borland.Delphi.TMethodAttribute(4u)]
        public static MvModelUnit.TMd Create12MonthChartModelList(TDiagramAnalysEngine.xz Self, BaseAppStorageUnit.TBaseAppStorageUnit AppStorageUnit, TGraphSetting GraphSetting, Borland.Vcl.TObjectList DiagramDataList) {
            int Month;
            int Index;
            MvModelUnit.TMd BaseMd;
            MvModelUnit.TMd Coordinate;
            MvModelUnit.TMd CoordinateList;
            string Date;
            Borland.Delphi.Currency Sum;
            BaseMd = null;
            if ((DiagramDataList != null) && (DiagramDataList.Count > 0)) {
                // Child order is diagram-data-create-date, graph-name, result-error (from
                // InsertErrorMd), yax-caption, trend-type, and then coordinate-list.
                BaseMd = new MvModelUnit.TMd("diagram-data");
                BaseMd.AddModel(new MvModelUnit.TStrMd("diagram-data-create-date", (GraphSetting.DiagramName + CompDataUnit.TCompData.GetStandardDateName())), true);
                BaseMd.AddModel(new MvModelUnit.TStrMd("graph-name", GraphSetting.GraphName), true);
                TDiagramAnalysEngine.InsertErrorMd(Self, AppStorageUnit, ref BaseMd);
                BaseMd.AddModel(new MvModelUnit.TStrMd("yax-caption", GraphSetting.YAxCaption), true);
                // The trend is stored by name via TrendToStr, so an unlisted TTrend value is
                // written as an empty string.
                BaseMd.AddModel(new MvModelUnit.TStrMd("trend-type", TDiagramAnalysEngine.TrendToStr(TDiagramAnalysEngine.xz.cex, GraphSetting.Trend)), true);
                CoordinateList = BaseMd.AddModel(new MvModelUnit.TMd("coordinate-list"), true);
                if ((DiagramDataList.Count >= 12)) {
                    // Starting at index 11 makes every window exactly twelve items long; for
                    // example, 14 items give windows 0–11, 1–12 and 2–13, that is three
                    // coordinates.
                    for (Index = 11; Index < DiagramDataList.Count; Index++) {
                        Date = (((TDiagramData)(DiagramDataList[Index])).Month + " ") + ((TDiagramData)(DiagramDataList[Index])).Year;
                        Sum = (Borland.Delphi.Currency)0;
                        // Walks backwards from Index down to Index−11, both ends included, so it
                        // adds up twelve AccSummary values.
                        for (Month = Index; Month >= (Index - 11); Month--) {
                            // With ChangeSign each term is negated, so the whole window sum is
                            // reported with the opposite sign.
                            if (GraphSetting.ChangeSign) {
                                Sum = (Sum + (-((TDiagramData)(DiagramDataList[Month])).AccSummary));
                            } else {
                                Sum = (Sum + ((TDiagramData)(DiagramDataList[Month])).AccSummary);
                            }
                        }
                        Coordinate = new MvModelUnit.TMd("coordinate");
                        Coordinate.AddModel(new MvModelUnit.TStrMd("coordinate-date", Date), true);
                        Coordinate.AddModel(new MvModelUnit.TDateMd("coordinate-datetime", ((TDiagramData)(DiagramDataList[Index])).Date), true);
                        // The Currency sum is converted to double for the float model.
                        Coordinate.AddModel(new MvModelUnit.TFloatMd("coordinate-value", (double)Sum), true);
                        CoordinateList.AddModel(Coordinate, true);
                    }
                }
            }
            return BaseMd;
        }
        
        /// <summary>
        /// Builds a chart model with one coordinate per list item, carrying that item's AccSummary
        /// (negated when ChangeSign is set). The headers and null handling are the same as in
        /// Create12MonthChartModelList.
        /// </summary>
        [Borland.Delphi.TMethodAttribute(4u)]
        public static MvModelUnit.TMd CreatePeriodChartModelList(TDiagramAnalysEngine.xz Self, BaseAppStorageUnit.TBaseAppStorageUnit AppStorageUnit, TGraphSetting GraphSetting, Borland.Vcl.TObjectList DiagramDataList) {
            int Month;
            MvModelUnit.TMd Coordinate;
            MvModelUnit.TMd BaseMd;
            MvModelUnit.TMd CoordinateList;
            string Date;
            Borland.Delphi.Currency Sum;
            BaseMd = null;
            if ((DiagramDataList != null) && (DiagramDataList.Count > 0)) {
                BaseMd = new MvModelUnit.TMd("diagram-data");
                BaseMd.AddModel(new MvModelUnit.TStrMd("diagram-data-create-date", (GraphSetting.DiagramName + CompDataUnit.TCompData.GetStandardDateName())), true);
                BaseMd.AddModel(new MvModelUnit.TStrMd("graph-name", GraphSetting.GraphName), true);
                TDiagramAnalysEngine.InsertErrorMd(Self, AppStorageUnit, ref BaseMd);
                BaseMd.AddModel(new MvModelUnit.TStrMd("yax-caption", GraphSetting.YAxCaption), true);
                BaseMd.AddModel(new MvModelUnit.TStrMd("trend-type", TDiagramAnalysEngine.TrendToStr(TDiagramAnalysEngine.xz.cex, GraphSetting.Trend)), true);
                CoordinateList = BaseMd.AddModel(new MvModelUnit.TMd("coordinate-list"), true);
                if ((DiagramDataList.Count >= 1)) {
                    for (Month = 0; Month < DiagramDataList.Count; Month++) {
                        // The label is the short month name, a space, and the Year text that
                        // SetDiagramData stored.
                        Date = (((TDiagramData)(DiagramDataList[Month])).Month + " ") + ((TDiagramData)(DiagramDataList[Month])).Year;
                        Sum = (Borland.Delphi.Currency)0;
                        // The ChangeSign branch negates; the else branch keeps the value as it is,
                        // the unary plus having no effect.
                        if (GraphSetting.ChangeSign) {
                            Sum = (-((TDiagramData)(DiagramDataList[Month])).AccSummary);
                        }
                        else {
                            Sum = (+((TDiagramData)(DiagramDataList[Month])).AccSummary);
                        }
                        Coordinate = new MvModelUnit.TMd("coordinate");
                        Coordinate.AddModel(new MvModelUnit.TStrMd("coordinate-date", Date), true);
                        Coordinate.AddModel(new MvModelUnit.TDateMd("coordinate-datetime", ((TDiagramData)(DiagramDataList[Month])).Date), true);
                        Coordinate.AddModel(new MvModelUnit.TFloatMd("coordinate-value", (double)Sum), true);
                        CoordinateList.AddModel(Coordinate, true);
                    }
                }
            }
            return BaseMd;
        }
        
        /// <summary>
        /// Returns null without querying when the manager is null or the account list is null or
        /// empty; otherwise it returns GetDataObjetsDifference's result, which may itself be null
        /// or empty.
        /// </summary>
        [Borland.Delphi.TMethodAttribute(4u)]
        public static Borland.Vcl.TObjectList GatherData_Difference_ToDiagram(TDiagramAnalysEngine.xz Self, AccountsManagerInterfaceUnit.IAccountsManager aAccountsManager, string AccountList, Borland.Delphi.TDateTime FirstPeriod) {
            Borland.Vcl.TObjectList ObjectList = null;
            if ((aAccountsManager != null) && !string.IsNullOrEmpty(AccountList)) {
                ObjectList = TDiagramAnalysEngine.GetDataObjetsDifference(Self, aAccountsManager, AccountList, FirstPeriod);
            }
            return ObjectList;
        }
        
        /// <summary>
        /// Same guard as GatherData_Difference_ToDiagram, but delegates to the running-balance
        /// builder GetDataObjetsTotal.
        /// </summary>
        [Borland.Delphi.TMethodAttribute(4u)]
        public static Borland.Vcl.TObjectList GatherData_Total_ToDiagram(TDiagramAnalysEngine.xz Self, AccountsManagerInterfaceUnit.IAccountsManager aAccountsManager, string AccountList, Borland.Delphi.TDateTime FirstPeriod) {
            Borland.Vcl.TObjectList ObjectList = null;
            if ((aAccountsManager != null) && !string.IsNullOrEmpty(AccountList)) {
                ObjectList = TDiagramAnalysEngine.GetDataObjetsTotal(Self, aAccountsManager, AccountList, FirstPeriod);
            }
            return ObjectList;
        }
        
        /// <summary>
        /// Finds the first month, across years in BeginDate order, whose summed credit or debit is
        /// nonzero, and returns the first day of that month. It returns MaxDateTime when the split
        /// list is empty, the query has no rows, or every credit and debit is zero.
        /// </summary>
        [Borland.Delphi.TMethodAttribute(4u)]
        public static Borland.Delphi.TDateTime GetFirstPeriod(TDiagramAnalysEngine.xz Self, AccountsManagerInterfaceUnit.IAccountsManager aAccountsManager, string aAccountList) {
            TDiagramAnalysEngine.ct Frame = default(TDiagramAnalysEngine.ct);
            int Period;
            System.Data.OleDb.OleDbDataReader bal;
            bool FirstBalancedPeriod;
            // MaxDateTime is the "nothing found" result, so callers can tell it apart from a real
            // month.
            Borland.Delphi.TDateTime FirstDate = Borland.Vcl.Units.SysUtils.MaxDateTime();
            Borland.Vcl.TStringList aAccountStrList = new Borland.Vcl.TStringList();
            try {
                aAccountStrList.StrictDelimiter = true;
                aAccountStrList.CommaText = aAccountList;
                aAccountStrList.Sort();
                if (aAccountStrList.Count > 0) {
                    AccountsManagerInterfaceUnit.IAccountQuery AccountQuery;
                    Borland.Vcl.TStringList AccountUniqueIdStr = new Borland.Vcl.TStringList();
                    try {
                        AMTaDbQueryUnit.ITaDbQuery TaAccountsManager = ((AMTaDbQueryUnit.ITaDbQuery)(aAccountsManager));
                        AccountsDbUnit.TAccountsDatabase TaAccountsDatabase = ((AccountsDbUnit.TAccountsDatabase)(TaAccountsManager.GetAccountsDatabase()));
                        AccountQuery = aAccountsManager.NewAccountQuery();
                        AccountQuery.SetSortOrder(AccountsManagerInterfaceUnit.TAccountSortOrder.Number);
                        Frame.AccountList = aAccountsManager.GetAccountList(AccountQuery);
                        int LastPeriod;
                        for (int Index = 0; Index < aAccountStrList.Count; Index++) {
                            // An entry that matches no account throws here, before the query runs,
                            // and the finally blocks below still free both lists.
                            AccountUniqueIdStr.Add(Borland.Vcl.Units.SysUtils.IntToStr(TDiagramAnalysEngine.GetAccountUniqueId(ref Frame, aAccountStrList[Index])));
                        }
                        bal = TaAccountsDatabase.InitDataReader("SELECT FinancialYears.UniqueId, FinancialYears.BeginDate, FinancialYears.EndDate, " + "Sum(Balances.Credit1) AS C1, " + "Sum(Balances.Debit1) AS D1, " + "Sum(Balances.Unknown1) AS U1, " + "Sum(Balances.Credit2) AS C2, Sum(Balances.Debit2) AS D2, Sum(Balances.Unknown2) AS U2, Sum(Balances.Credit3) AS C3, Sum(Balances.Debit3) AS D3, Sum(Balances.Unknown3) AS U3, Sum(Balances.Credit4) AS C4, Sum(Balances.Debit4) AS D4, Sum(Balances.Unknown4) AS U4, Sum(Balances.Credit5) AS C5, Sum(Balances.Debit5) AS D5, Sum(Balances.Unknown5) AS U5, Sum(Balances.Credit6) AS C6, Sum(Balances.Debit6) AS D6, Sum(Balances.Unknown6) AS U6, Sum(Balances.Credit7) AS C7, Sum(Balances.Debit7) AS D7, Sum(Balances.Unknown7) AS U7, Sum(Balances.Credit8) AS C8, Sum(Balances.Debit8) AS D8, Sum(Balances.Unknown8) AS U8, Sum(Balances.Credit9) AS C9, Sum(Balances.Debit9) AS D9, Sum(Balances.Unknown9) AS U9, Sum(Balances.Credit10) AS C10, Sum(Balances.Debit10) AS D10, Sum(Balances.Unknown10) AS U10, Sum(Balances.Credit11) AS C11, Sum(Balances.Debit11) AS D11, Sum(Balances.Unknown11) AS U11, Sum(Balances.Credit12) AS C12, Sum(Balances.Debit12) AS D12, Sum(Balances.Unknown12) AS U12, " + "Sum(Balances.Credit13) AS C13, Sum(Balances.Debit13) AS D13, Sum(Balances.Unknown13) AS U13, Sum(Balances.Credit14) AS C14, Sum(Balances.Debit14) AS D14, Sum(Balances.Unknown14) AS U14, Sum(Balances.Credit15) AS C15, Sum(Balances.Debit15) AS D15, Sum(Balances.Unknown15) AS U15, " + "Sum(Balances.Credit16) AS C16, Sum(Balances.Debit16) AS D16, Sum(Balances.Unknown16) AS U16, Sum(Balances.Credit17) AS C17, Sum(Balances.Debit17) AS D17, Sum(Balances.Unknown17) AS U17, Sum(Balances.Credit18) AS C18, Sum(Balances.Debit18) AS D18, Sum(Balances.Unknown18) AS U18 " + "FROM FinancialYears INNER JOIN Balances ON Balances.FinancialYearUniqueId = FinancialYears.UniqueId WHERE Balances.AccountUniqueId in (" + AccountUniqueIdStr.CommaText + ") " + "GROUP BY FinancialYears.UniqueId, FinancialYears.BeginDate, FinancialYears.EndDate " + "ORDER BY FinancialYears.BeginDate;");
                        try {
                            Period = 0;
                            FirstBalancedPeriod = false;
                            while (bal.Read()) {
                                LastPeriod = (TDiagramAnalysEngine.NoOfPeriods(Self, (Borland.Delphi.TDateTime)(System.DateTime)bal[1], (Borland.Delphi.TDateTime)(System.DateTime)bal[2]) - 1);
                                for (; (Period <= (LastPeriod * 3)); Period = (Period + 3)) {
                                    // Only the C and D columns (Period+3, Period+4) are tested; a
                                    // month whose movement is only in its U column does not count.
                                    if (((Borland.Delphi.Currency)bal.GetDecimal(Period + 3) != (Borland.Delphi.Currency)0) || ((Borland.Delphi.Currency)bal.GetDecimal(Period + 4) != (Borland.Delphi.Currency)0)) {
                                        FirstBalancedPeriod = true;
                                    }
                                    if (FirstBalancedPeriod) {
                                        // Returning from inside both try blocks still runs their
                                        // finally blocks, so the reader is closed and both lists
                                        // are freed.
                                        FirstDate = TDiagramAnalysEngine.GetPeriodDate(Self, (Borland.Delphi.TDateTime)(System.DateTime)bal[1], (Period / 3));
                                        Borland.Delphi.Units.System.__n27183e02080b4dd4d85181a9 = null;
                                        return FirstDate;
                                    }
                                }
                                // Resets the column offset before the next year's row is read.
                                Period = 0;
                            }
                        }
                        finally {
                            bal.Close();
                            bal = null;
                        }
                    }
                    finally {
                        object o = AccountUniqueIdStr;
                        Borland.Vcl.Units.SysUtils.FreeAndNil(ref o);
                        AccountUniqueIdStr = ((Borland.Vcl.TStringList)(o));
                    }
                }
            }
            finally {
                aAccountStrList.Free();
            }
            return FirstDate;
        }
        
        /// <summary>
        /// Adds a result-error float to BaseMd, taken from the IntValue of the box that
        /// GetTotResErrMaterialNum returns for AppStorageUnit, or 0 when that call returns null.
        /// </summary>
        [Borland.Delphi.TMethodAttribute(4u)]
        public static void InsertErrorMd(TDiagramAnalysEngine.xz Self, BaseAppStorageUnit.TBaseAppStorageUnit AppStorageUnit, ref MvModelUnit.TMd BaseMd) {
            ReTypes.TCaptionValueBox Value;
            Borland.Delphi.Currency ErrorVal;
            Value = MvCompanyDescriptionUnit.TMvCompanyDescriptionModel.GetTotResErrMaterialNum(MvCompanyDescriptionUnit.TMvCompanyDescriptionModel.ie.bpj, AppStorageUnit);
            if ((Value != null)) {
                // The integer is widened to Currency and then to double, so the stored error
                // figure is always a whole number.
                ErrorVal = (Borland.Delphi.Currency)Value.IntValue;
            }
            else {
                ErrorVal = (Borland.Delphi.Currency)0;
            }
            BaseMd.AddModel(new MvModelUnit.TFloatMd("result-error", (double)ErrorVal), true);
        }
        
        /// <summary>
        /// Maps the three TTrend values to their identifier names; any other value yields an empty
        /// string, which TrendStrToTrend maps back to ttNo.
        /// </summary>
        [Borland.Delphi.TMethodAttribute(4u)]
        public static string TrendToStr(TDiagramAnalysEngine.xz Self, TTrend aTrend) {
            switch (aTrend) {
                case TTrend.ttNo:
                {
                    return "ttNo";
                }
                case TTrend.tt1:
                {
                    return "tt1";
                }
                case TTrend.tt2:
                {
                    return "tt2";
                }
            }
            return "";
        }
        
        /// <summary>
        /// Parses a trend name with exact, case-sensitive matching; anything unrecognised,
        /// including an empty string, becomes ttNo, so a value that is written and then read back
        /// always yields a valid TTrend.
        /// </summary>
        [Borland.Delphi.TMethodAttribute(4u)]
        public static TTrend TrendStrToTrend(TDiagramAnalysEngine.xz Self, string aTrendStr) {
            if ((aTrendStr == "ttNo")) {
                return TTrend.ttNo;
            }
            else if ((aTrendStr == "tt1")) {
                return TTrend.tt1;
            }
            else if ((aTrendStr == "tt2")) {
                return TTrend.tt2;
            }
            else {
                return TTrend.ttNo;
            }
        }
        
        /// <summary>
        /// Free and the class, method, field and dispatch members below forward unchanged to
        /// TObjectHelper, passing this instance or Self.
        /// </summary>
        public void Free() {
            Borland.Delphi.TObjectHelper.Free(this);
        }
        
        /// <summary>
        /// Returns the class reference for this instance as TObjectHelper reports it.
        /// </summary>
        [return: Borland.Delphi.TAliasTypeAttribute(typeof(Borland.Delphi.__na21253d601aa31a4612b438b))]
        public Borland.Delphi.__na21253d601aa31a4612b438b ClassType() {
            return Borland.Delphi.TObjectHelper.ClassType(this);
        }
        
        [Borland.Delphi.TMethodAttribute(4u)]
        public static string ClassName(TDiagramAnalysEngine.xz Self) {
            return Borland.Delphi.TObjectHelper.ClassName(Self);
        }
        
        [Borland.Delphi.TMethodAttribute(4u)]
        public static bool ClassNameIs(TDiagramAnalysEngine.xz Self, [System.Runtime.InteropServices.In()] string Name) {
            return Borland.Delphi.TObjectHelper.ClassNameIs(Self, Name);
        }
        
        [Borland.Delphi.TMethodAttribute(4u)]
        [return: Borland.Delphi.TAliasTypeAttribute(typeof(Borland.Delphi.__na21253d601aa31a4612b438b))]
        public static Borland.Delphi.__na21253d601aa31a4612b438b ClassParent(TDiagramAnalysEngine.xz Self) {
            return Borland.Delphi.TObjectHelper.ClassParent(Self);
        }
        
        [Borland.Delphi.TMethodAttribute(4u)]
        public static System.Type ClassInfo(TDiagramAnalysEngine.xz Self) {
            return Borland.Delphi.TObjectHelper.ClassInfo(Self);
        }
        
        [Borland.Delphi.TMethodAttribute(4u)]
        public static bool InheritsFrom(TDiagramAnalysEngine.xz Self, Borland.Delphi.__na21253d601aa31a4612b438b AClass) {
            return Borland.Delphi.TObjectHelper.InheritsFrom(Self, AClass);
        }
        
        [Borland.Delphi.TMethodAttribute(4u)]
        public static System.Reflection.MemberInfo MethodAddress(TDiagramAnalysEngine.xz Self, [System.Runtime.InteropServices.In()] string AName) {
            return Borland.Delphi.TObjectHelper.MethodAddress(Self, AName);
        }
        
        [Borland.Delphi.TMethodAttribute(4u)]
        public static string MethodName(TDiagramAnalysEngine.xz Self, System.Reflection.MemberInfo ACode) {
            return Borland.Delphi.TObjectHelper.MethodName(Self, ACode);
        }
        
        public object FieldAddress([System.Runtime.InteropServices.In()] string AName) {
            return Borland.Delphi.TObjectHelper.FieldAddress(this, AName);
        }
        
        /// <summary>
        /// Message is passed by ref, so a handler reached through TObjectHelper.Dispatch can change
        /// it.
        /// </summary>
        public void Dispatch(ref object Message) {
            Borland.Delphi.TObjectHelper.Dispatch(this, ref Message);
        }
        
        /// <summary>
        /// Appends one TDiagramData for the month holding PeriodDate to the frame's Result. Items
        /// appear in call order, which in GetDataObjetsTotal is year by BeginDate and then month by
        /// month. The date object is freed even if a step throws.
        /// </summary>
        private static void SetDiagramData([System.Runtime.InteropServices.In()] ref TDiagramAnalysEngine.cs ParentFrame, Borland.Delphi.TDateTime PeriodDate, Borland.Delphi.Currency Sum) {
            TDiagramData DiagramDataItem;
            CYVEVIADateUnit.TCyveviaDate TempDate = new CYVEVIADateUnit.TCyveviaDate();
            try {
                TempDate.DelphiDateFactor = PeriodDate;
                ushort PeriodYear;
                // The month label comes from ShortMonthName(false) and is what the chart builders
                // put before the year in each coordinate-date.
                string S = TempDate.ShortMonthName(false);
                PeriodYear = TempDate.Year;
                DiagramDataItem = new TDiagramData();
                // Year is text built from the decimal form of the year by the call with arguments
                // 3 and 2; the chart builders append it after the month name.
                DiagramDataItem.Year = Borland.Delphi.Units.System.__n96faef23f3f411bd0cf79c45(Borland.Vcl.Units.SysUtils.IntToStr(PeriodYear), 3, 2);
                DiagramDataItem.Month = S;
                DiagramDataItem.MonthNo = TempDate.Month;
                // The full PeriodDate is kept as well, for the coordinate-datetime model, since
                // the two text fields alone do not form a date.
                DiagramDataItem.Date = PeriodDate;
                DiagramDataItem.AccSummary = Sum;
                ParentFrame.Result.Add(DiagramDataItem);
            }
            finally {
                TempDate.Free();
            }
        }
        
        /// <summary>
        /// Resolves one entry of the account list to its unique id for GetFirstPeriod's frame. It
        /// trims the entry, scans the frame's AccountList in order, and returns the first account
        /// whose AccountId compares equal.
        /// </summary>
        private static int GetAccountUniqueId([System.Runtime.InteropServices.In()] ref TDiagramAnalysEngine.cs ParentFrame, string AccountId) {
            AccountId = Borland.Vcl.Units.SysUtils.Trim(AccountId);
            int LastIndex = (ParentFrame.AccountList.GetCount() - 1);
            for (int Counter = 0; Counter <= LastIndex; Counter++) {
                if ((Borland.Delphi.Units.System.__n5c13c701d68c16d38d30a747(ParentFrame.AccountList.GetAccount(Counter).AccountId, AccountId) == 0)) {
                    return ParentFrame.AccountList.GetAccount(Counter).GetUniqueId();
                }
            }
            // No match aborts the caller's whole gathering; the caller does not catch this, so the
            // exception reaches whoever called the public method.
            throw new System.Exception("Account should be in list");
        }
        
        /// <summary>
        /// Overload for the frame used by GetDataObjetsTotal, with the same trimming, linear scan,
        /// first-match result and exception.
        /// </summary>
        private static int GetAccountUniqueId([System.Runtime.InteropServices.In()] ref TDiagramAnalysEngine.ct ParentFrame, string AccountId) {
            AccountId = Borland.Vcl.Units.SysUtils.Trim(AccountId);
            int LastIndex = (ParentFrame.AccountList.GetCount() - 1);
            for (int Counter = 0; Counter <= LastIndex; Counter++) {
                if ((Borland.Delphi.Units.System.__n5c13c701d68c16d38d30a747(ParentFrame.AccountList.GetAccount(Counter).AccountId, AccountId) == 0)) {
                    return ParentFrame.AccountList.GetAccount(Counter).GetUniqueId();
                }
            }
            throw new System.Exception("Account should be in list");
        }
        
        /// <summary>
        /// SetDiagramData for GetDataObjetsDifference's frame: it builds the item exactly as the
        /// other overload does and adds it to that frame's Result.
        /// </summary>
        private static void SetDiagramData([System.Runtime.InteropServices.In()] ref TDiagramAnalysEngine.cr ParentFrame, Borland.Delphi.TDateTime PeriodDate, Borland.Delphi.Currency Sum) {
            TDiagramData DiagramDataItem;
            CYVEVIADateUnit.TCyveviaDate TempDate = new CYVEVIADateUnit.TCyveviaDate();
            try {
                TempDate.DelphiDateFactor = PeriodDate;
                ushort PeriodYear;
                string S = TempDate.ShortMonthName(false);
                PeriodYear = TempDate.Year;
                DiagramDataItem = new TDiagramData();
                DiagramDataItem.Year = Borland.Delphi.Units.System.__n96faef23f3f411bd0cf79c45(Borland.Vcl.Units.SysUtils.IntToStr(PeriodYear), 3, 2);
                DiagramDataItem.Month = S;
                DiagramDataItem.MonthNo = TempDate.Month;
                DiagramDataItem.Date = PeriodDate;
                DiagramDataItem.AccSummary = Sum;
                ParentFrame.Result.Add(DiagramDataItem);
            }
            finally {
                TempDate.Free();
            }
        }
        
        /// <summary>
        /// GetAccountUniqueId for GetDataObjetsDifference's frame, with the same trimming, linear
        /// scan, first-match result and exception as the other two overloads.
        /// </summary>
        private static int GetAccountUniqueId([System.Runtime.InteropServices.In()] ref TDiagramAnalysEngine.cr ParentFrame, string AccountId) {
            AccountId = Borland.Vcl.Units.SysUtils.Trim(AccountId);
            int LastIndex = (ParentFrame.AccountList.GetCount() - 1);
            // The scan covers indices 0 through GetCount()−1; with an empty AccountList the loop
            // does not run and the exception below is thrown at once.
            for (int Counter = 0; Counter <= LastIndex; Counter++) {
                if ((Borland.Delphi.Units.System.__n5c13c701d68c16d38d30a747(ParentFrame.AccountList.GetAccount(Counter).AccountId, AccountId) == 0)) {
                    return ParentFrame.AccountList.GetAccount(Counter).GetUniqueId();
                }
            }
            throw new System.Exception("Account should be in list");
        }
    }
}
