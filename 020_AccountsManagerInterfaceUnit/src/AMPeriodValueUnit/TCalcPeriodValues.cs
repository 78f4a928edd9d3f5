using AccountsDbUnit;
using AccountsManagerInterfaceUnit;
using Borland.Delphi;
using Borland.Vcl;
using Borland.Vcl.Units;
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace AMPeriodValueUnit
{
    /// <summary>
    /// Class to calculate day/period values (saldos) for accounts and to combine lists of such values.
    /// </summary>
    [TUnitName("AMPeriodValueUnit")]
    public partial class TCalcPeriodValues
    {
        /// <summary>
        /// Builds one value per day by grouping reader rows by date; it relies on the query
        /// ordering rows by date, otherwise a day could be emitted twice. Positions come from the
        /// day of month only, so the list is only meaningful when StartDate and EndDate lie in the
        /// same month.
        /// </summary>
        internal static IPeriodValues _GetAccountDayValues(IAccountsManager AccountsManager, string Sql,
                                                           [Variant] object Account, [In] TDateTime StartDate, [In] TDateTime EndDate)
        {
            Currency _average = 0;
            ushort _prevDay = 0;
            TDateTime _prevDate = 0;
            IPeriodValues result = new TPeriodValues();
            TAccountsDatabase accountsDb = (TAccountsDatabase)((AMTaDbQueryUnit.ITaDbQuery)AccountsManager).AccountsDatabase;
            using (var reader = accountsDb.InitDataReader(Sql, new object[] { VariantHelper.op_Implicit(StartDate), VariantHelper.op_Implicit(EndDate), Account }))
            {
                while (reader.Read())
                {
                    // Column 0 is the entry date and column 1 the amount, matching the SELECT
                    // lists of both public overloads.
                    TDateTime _currDate = (TDateTime)(DateTime)reader[0];
                    // A new date closes the previous day: its total is added first, then zero
                    // entries for any skipped days, so list position stays day of month minus one.
                    if (_prevDate != _currDate)
                    {
                        ushort _currDay = (ushort)DateUtils.DayOf(_currDate);
                        // Zero marks that no day has been seen yet; the first date has no pending
                        // total to emit.
                        if (_prevDay != 0)
                            result.Add(_average, true);
                        // Example: previous day 3, current day 7 adds zeros for days 4, 5 and 6,
                        // leaving _prevDay at 6 before it is set to 7.
                        for (; _prevDay < (_currDay - 1); _prevDay++)
                            result.Add(0, true); // fill missing days with zero saldo
                        _prevDay = _currDay;
                        _prevDate = _currDate;
                        _average = 0;
                    }
                    _average = _average + reader.GetDecimal(1);
                }
            }
            // The last day read is still pending because only a date change emits a total.
            if (_prevDay != 0)
                result.Add(_average, true);
            // Pads with zeros up to the day of EndDate. With no rows at all, _prevDay stays 0 and
            // the list holds one zero per day from 1 to that day.
            ushort _lastDay = (ushort)DateUtils.DayOf(EndDate);
            if (_prevDay < _lastDay)
                do
                {
                    result.Add(0, true); // fill missing days with zero saldo at end of period
                    _prevDay++;
                } while (_prevDay < _lastDay);
            return result;
        }

        /// <summary>
        /// This method returns a list of amounts based on the ledger entries of the account. Each amount is the sum of the entries
        /// on the corresponding day of the period given by StartDate and EndDate.<br/>
        /// For example: if StartDate = 1.10.2015 and EndDate = 31.10.2015 then we get an array with 31 values returned. Days without
        /// entries get a zero value.<br/>
        /// The array can be used to make a chart per day.
        /// </summary>
        public static IPeriodValues GetAccountDayValues(IAccountsManager AccountsManager, [In] int AccountUniqueId, [In] TDateTime StartDate, [In] TDateTime EndDate)
        {
            // Parameters are passed in the order StartDate, EndDate, account, matching the order
            // of the placeholders in the SQL text.
            return _GetAccountDayValues(
                AccountsManager,
                "SELECT "
                    + "je.JournalEntryDate, le.Amount "
                    + "FROM "
                    + " LedgerEntries le "
                    + "INNER JOIN JournalEntries je ON (je.UniqueId = le.JournalEntryUniqueId) "
                    + "WHERE "
                    + "(je.JournalEntryDate >= :StartDate) AND (je.JournalEntryDate <= :EndDate) "
                    + "AND "
                    + "(le.AccountUniqueId = :AccountUniqueId) "
                    + "ORDER BY je.JournalEntryDate;",
                VariantHelper.op_Implicit(AccountUniqueId), StartDate, EndDate);
        }

        /// <summary>
        /// This method returns a list of amounts based on the ledger entries of the account. Each amount is the sum of the entries
        /// on the corresponding day of the period given by StartDate and EndDate.<br/>
        /// For example: if StartDate = 1.10.2015 and EndDate = 31.10.2015 then we get an array with 31 values returned. Days without
        /// entries get a zero value.<br/>
        /// The array can be used to make a chart per day.
        /// </summary>
        public static IPeriodValues GetAccountDayValues(IAccountsManager AccountsManager, [In] string AccountId, [In] TDateTime StartDate, [In] TDateTime EndDate)
        {
            // Resolves the account through its AccountId text by joining Accounts, instead of
            // filtering on the unique id as the other overload does.
            return _GetAccountDayValues(
                AccountsManager,
                "SELECT "
                    + "je.JournalEntryDate, le.Amount "
                    + "FROM "
                    + " Accounts a "
                    + "INNER JOIN (LedgerEntries le INNER JOIN JournalEntries je ON (je.UniqueId = le.JournalEntryUniqueId)) ON a.UniqueId = le.AccountUniqueId "
                    + "WHERE "
                    + "(je.JournalEntryDate >= :StartDate) AND (je.JournalEntryDate <= :EndDate) "
                    + "AND "
                    + "(a.AccountId = :AccountId) "
                    + "ORDER BY je.JournalEntryDate;",
                VariantHelper.op_Implicit(AccountId), StartDate, EndDate);
        }
        /// <summary>
        /// This method returns a list of amount values for each period touched by StartDate and EndDate, ordered by the period begin date.
        /// With UseOnlyPeriodChanges the change within each period is returned, otherwise the accumulated balance.<br/>
        /// This method can be used to make a chart per month.<br/>
        /// Example: Two years in a row StartDate=1.1.2017 and EndDate=31.12.2018
        /// An array with 24 entries is returned where every entry is corresponding to a period.
        /// </summary>
        public static IPeriodValues GetAccountPeriodValues(IAccountsManager AccountsManager, [In] string AccountId, [In] TDateTime StartDate, [In] TDateTime EndDate, bool UseOnlyPeriodChanges)
        {
            // Column layout assumed here: 0 is the period number within the financial year and
            // Balances.* follows from column 1. Column 4 is read as the opening amount; columns 6,
            // 24 and 42 begin three blocks of 18 per-period amounts, and each period's change is
            // the sum of the three.
            int _pI;
            bool _first = true;
            IPeriodValues result= new TPeriodValues();
            TAccountsDatabase accountsDb = (TAccountsDatabase)((AMTaDbQueryUnit.ITaDbQuery)AccountsManager).AccountsDatabase;
            Currency _accumulated = 0;
            using (var reader = accountsDb.InitDataReader(
                "PARAMETERS aStartDate DATETIME, aEndDate DATETIME, aAccountId STRING; SELECT Periods.OrderNumberWithinFinancialYear, Balances.* "
                + "FROM Accounts INNER JOIN (Periods INNER JOIN Balances ON Periods.FinancialYearUniqueId = Balances.FinancialYearUniqueId) ON Accounts.UniqueId = Balances.AccountUniqueId "
                + "WHERE (Accounts.AccountId=aAccountId) AND (((aStartDate>=Periods.BeginDate) AND (aStartDate<=Periods.EndDate)) OR ((aEndDate>=Periods.BeginDate) AND (aEndDate<=Periods.EndDate)) OR ((aStartDate<Periods.BeginDate) AND (aEndDate>Periods.EndDate))) "
                + "ORDER BY Periods.BeginDate;",
                new object[] {
                    VariantHelper.op_Implicit(StartDate),
                    VariantHelper.op_Implicit(EndDate),
                    VariantHelper.op_Implicit(AccountId) }))
            {
                while (reader.Read())
                {
                    // The balance before the first returned period is built once: the opening
                    // amount plus every period of that financial year that comes before it.
                    if (_first)
                    {
                        if (!UseOnlyPeriodChanges)
                        {
                            _accumulated =  reader.GetDecimal(4);
                            // Example: the first row is period 3, so periods 0 to 2 are added at
                            // offsets 6+0..6+2, 24+0..24+2 and 42+0..42+2.
                            for (_pI = 0; _pI <= Convert.ToInt32(reader[0]) - 1; _pI++)
                                _accumulated = _accumulated 
                                    + reader.GetDecimal(6 + _pI) 
                                    + reader.GetDecimal(24 + _pI) 
                                    + reader.GetDecimal(42 + _pI);
                        }
                        _first = false;
                    }
                    // The period number selects the column within each 18-wide block, so it must
                    // stay in the range 0 to 17.
                    _pI = Convert.ToInt32(reader[0]);
                    Currency _periodValue = reader.GetDecimal(6 + _pI) + reader.GetDecimal(24 + _pI) + reader.GetDecimal(42 + _pI);
                    if (UseOnlyPeriodChanges)
                        result.Add(_periodValue, true);
                    else
                    {
                        // The balance is carried on across rows and is never reset when a new
                        // financial year begins.
                        _accumulated = _accumulated + _periodValue;
                        result.Add(_accumulated, true);
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Use this method to summ the values of all accounts in Accounts for each period within the Start and End date parameters.
        /// </summary>
        public static IPeriodValues SumPeriodValuesForEachAccount(IAccountsManager AccountsManager, TStringList Accounts, TDateTime StartDate, TDateTime EndDate)
        {
            int _pI;
            IPeriodValues result= new TPeriodValues();
            AMTaDbQueryUnit.ITaDbQuery accountsManager = (AMTaDbQueryUnit.ITaDbQuery)AccountsManager;
            TAccountsDatabase accountsDb = (TAccountsDatabase)accountsManager.AccountsDatabase;
            // Works on a copy so quoting the names leaves the caller's list unchanged.
            TStringList _accounts = new TStringList();
            _accounts.Assign(Accounts);
            for (_pI = 0; _pI < _accounts.Count; _pI++)
                _accounts[_pI] = SysUtils.QuotedStr(_accounts[_pI]);
            // With no accounts, no query is run and an empty list is returned, since IN () would
            // not be valid SQL.
            if (_accounts.Count > 0)
                using (var reader = accountsDb.InitDataReader(SysUtils.Format(
                "PARAMETERS aStartDate DATETIME, aEndDate DATETIME; SELECT p.OrdernumberWithinFinancialYear, Sum(b.Credit1), Sum(b.Credit2), Sum(b.Credit3), Sum(b.Credit4), Sum(b.Credit5), Sum(b.Credit6),Sum(b.Credit7),Sum(b.Credit8),Sum(b.Credit9),Sum(b.Credit10),Sum(b.Credit11),Sum(b.Credit12),Sum(b.Credit13),Sum(b.Credit14),Sum(b.Credit15),Sum(b.Credit16),Sum(b.Credit17),Sum(b.Credit18),Sum(b.Debit1),Sum(b.Debit2),Sum(b.Debit3),Sum(b.Debit4),Sum(b.Debit5),Sum(b.Debit6),Sum(b.Debit7),Sum(b.Debit8),Sum(b.Debit9),Sum(b.Debit10),Sum(b.Debit11),Sum(b.Debit12),Sum(b.Debit13),Sum(b.Debit14),Sum(b.Debit15),Sum(b.Debit16),Sum(b.Debit17),Sum(b.Debit18),Sum(b.Unknown1),Sum(b.Unknown2),Sum(b.Unknown3),Sum(b.Unknown4),Sum(b.Unknown5),Sum(b.Unknown6),Sum(b.Unknown7),Sum(b.Unknown8),Sum(b.Unknown9),Sum(b.Unknown10),Sum(b.Unknown11),Sum(b.Unknown12),Sum(b.Unknown13),Sum(b.Unknown14),Sum(b.Unknown15),Sum(b.Unknown16),Sum(b.Unknown17),Sum(b.Unknown18) FROM Accounts a INNER JOIN (Periods p INNER JOIN Balances b ON p.FinancialYearUniqueId = b.FinancialYearUniqueId) ON a.UniqueId = b.AccountUniqueId WHERE (p.BeginDate >= aStartDate) AND (p.EndDate <= aEndDate) AND a.AccountId in (%s) GROUP BY  p.UniqueId, p.BeginDate, p.OrdernumberWithinFinancialYear ORDER BY p.BeginDate;",
                 new object[] { _accounts.CommaText }),
                 new object[] {
                     VariantHelper.op_Implicit(StartDate),
                     VariantHelper.op_Implicit(EndDate) }))
                {
                    while (reader.Read())
                    {
                        // The sum columns begin at 1, so the period number plus one selects the
                        // first block. Columns 18 and 36 further on hold the matching sums of the
                        // second and third blocks.
                        _pI = Convert.ToInt32(reader[0]) + 1;
                        result.Add(reader.GetDecimal(_pI) + reader.GetDecimal(_pI + 18) + reader.GetDecimal(_pI + 36), true);
                    }
                }
            // Freed by hand because TStringList is a VCL object and is not in a using block.
            _accounts.Free();
            return result;
        }

        /// <summary>
        /// Summ value items in each list. If an item in either source list is not defined then the destination list item for this position is also not defined. Items only one list holds are taken over from that list.
        /// </summary>
        public static IPeriodValues SumEachItemInPeriodValues(IPeriodValues L1, IPeriodValues L2)
        {
            // _maxCount holds the count of L1 and _minCount the count of L2; a null list counts as
            // empty, so the result has the length of the longer list.
            int _longestListSize = 0;
            int _maxCount=0, _minCount=0;
            IPeriodValues result = new TPeriodValues();
            if (L1 != null)
                _maxCount = L1.Count;
            if (L2 != null)
                _minCount = L2.Count;
            for (_longestListSize = 0; _longestListSize < Borland.Vcl.Units.Math.Max(_maxCount, _minCount); _longestListSize++)
                if ((_maxCount > _longestListSize) && (_minCount > _longestListSize))
                    result.Add(L1[_longestListSize].Value + L2[_longestListSize].Value, L1[_longestListSize].Defined && L2[_longestListSize].Defined);
                else if (_maxCount > _longestListSize)
                    result.Add(L1[_longestListSize].Value, L1[_longestListSize].Defined);
                else
                    result.Add(L2[_longestListSize].Value, L2[_longestListSize].Defined);
            return result;
        }

        /// <summary>
        /// Summ each item of the given value (lists).
        /// </summary>
        public static IPeriodValues SumEachItemInPeriodValues([In] params IPeriodValues[] Values)
        {
            // No lists gives null, not an empty list. A single list is passed through the two-list
            // sum with null, which returns a copy.
            int _pI;
            if (((Values != null) ? Values.Length : 0) == 0)
                return null;
            else if (((Values != null) ? Values.Length : 0) == 1)
                return SumEachItemInPeriodValues(Values[0], null);
            else
            {
                IPeriodValues _sumValues = default;
                for (_pI = 0; _pI < ((Values != null) ? Values.Length : 0); _pI++)
                {
                    // The first list seeds the sum; each later list is added item by item, so the
                    // result length is the longest input.
                    if (_pI == 0)
                        _sumValues = Values[0];
                    else
                    {
                        IPeriodValues calcPeriodValues = SumEachItemInPeriodValues(_sumValues, Values[_pI]);
                        _sumValues = calcPeriodValues;
                    }
                }
                return _sumValues;
            }
        }

        /// <summary>
        /// Substract value items in each list. If an item in either source list is not defined then the destination list item for this position is also not defined. Items only L2 holds are taken over with changed sign.
        /// </summary>
        public static IPeriodValues SubEachItemInPeriodValues(IPeriodValues L1, IPeriodValues L2)
        {
            // Same layout as the sum. Items only in L2 become negative, so that 0 minus the value
            // holds for them.
            int _longestListSize = 0;
            int _maxCount = 0, _minCount = 0;
            IPeriodValues result = new TPeriodValues();
            if (L1 != null)
                _maxCount = L1.Count;
            if (L2 != null)
                _minCount = L2.Count;
            for (_longestListSize = 0; _longestListSize < Borland.Vcl.Units.Math.Max(_maxCount, _minCount); _longestListSize++)
                if ((_maxCount > _longestListSize) && (_minCount > _longestListSize))
                    result.Add(L1[_longestListSize].Value - L2[_longestListSize].Value, L1[_longestListSize].Defined && L2[_longestListSize].Defined);
                else if (_maxCount > _longestListSize)
                    result.Add(L1[_longestListSize].Value, L1[_longestListSize].Defined);
                else
                    result.Add(-L2[_longestListSize].Value, L2[_longestListSize].Defined);
            return result;
        }
        /// <summary>
        /// Change a sign of each value.
        /// </summary>
        public static IPeriodValues ChangeSignEachItemInPeriodValues(IPeriodValues L1)
        {
            int _pI;
            IPeriodValues result = new TPeriodValues();
            if (L1 != null)
            {
                for (_pI = 0; _pI < L1.Count; _pI++)
                    result.Add(-L1[_pI].Value, L1[_pI].Defined);
            }
            return result;
        }
        /// <summary>
        /// Add value to each value in method parameter and return destination list.
        /// </summary>
        public static IPeriodValues ItemsInPeriodValuesAddBy(IPeriodValues L1, Currency AddValue)
        {
            int _pI;
            IPeriodValues result = new TPeriodValues();
            if (L1 != null)
            {
                // Undefined items stay undefined with value 0. An arithmetic failure such as
                // overflow also gives an undefined item, not an exception.
                for (_pI = 0; _pI < L1.Count; _pI++)
                    if (!L1[_pI].Defined)
                        result.Add(0, false);
                    else
                    {
                        try
                        {
                            result.Add(L1[_pI].Value + AddValue, true);
                        }
                        catch (Exception)
                        {
                            result.Add(0, false);
                        }
                    }
            }
            return result;
        }

        /// <summary>
        /// Sub value from each value in method parameter and return destination list.
        /// </summary>
        public static IPeriodValues ItemsInPeriodValuesSubBy(IPeriodValues L1, Currency SubValue)
        {
            int _pI;
            IPeriodValues result = new TPeriodValues();
            if (L1 != null)
            {
                for (_pI = 0; _pI < L1.Count; _pI++)
                    if (!L1[_pI].Defined)
                        result.Add(0, false);
                    else
                    {
                        try
                        {
                            result.Add(L1[_pI].Value - SubValue, true);
                        }
                        catch (Exception)
                        {
                            result.Add(0, false);
                        }
                    }
            }
            return result;
        }

        /// <summary>
        /// Div each value by a value in method parameter and return destination list.
        /// </summary>
        public static IPeriodValues ItemsInPeriodValuesDivBy(IPeriodValues L1, Currency DivValue)
        {
            int _pI;
            IPeriodValues result = new TPeriodValues();
            if (L1 != null)
            {
                for (_pI = 0; _pI < L1.Count; _pI++)
                    if ((DivValue == 0)||(!L1[_pI].Defined))
                        result.Add(0, false);
                    else
                    {
                        try
                        {
                            result.Add((L1[_pI].Value / DivValue), true);
                        }
                        catch (Exception)
                        {
                            result.Add(0, false);
                        }
                    }
            }
            return result;
        }
        
        /// <summary>
        /// Calculate the summ of 12 months for each item in list and write result into destination list.
        /// </summary>
        public static IPeriodValues GetSumOf12Months(IPeriodValues PeriodValueList, bool KeepValuesLessThan12Months, bool AsNotDefined)
        {
            // Undefined items are skipped, neither added nor counted, and the value dropped after
            // 12 items is the twelfth counted value before the current one. Items before the
            // 12th counted value are omitted unless KeepValuesLessThan12Months is set. Example: 14
            // monthly values of 1 with the flag off give 3 items, each 12.
            int _pI;
            double Accum=0;
            int Count=0;
            IPeriodValues result = new TPeriodValues();
            for (_pI = 0; _pI < PeriodValueList.Count; _pI++)
            {
                if (PeriodValueList[_pI].Defined)
                {
                    // The total is held as a double and converted through Currency at each step.
                    Accum = (double)((Currency)Accum + PeriodValueList[_pI].Value);
                    Count++;
                    if (Count > 12)
                    {
                        int _dropIndex = _pI;
                        for (int _n = 0; _n < 12; )
                            if (PeriodValueList[--_dropIndex].Defined)
                                _n++;
                        Accum = (double)((Currency)Accum - PeriodValueList[_dropIndex].Value);
                    }
                }
                // This uses the counted defined items, not the list position.
                if (Count >= 12)
                    result.Add((Currency)Accum, true);
                else if (KeepValuesLessThan12Months)
                    if (AsNotDefined)
                        result.Add(0, false);
                    else
                        result.Add((Currency)Accum, true);
            }
            return result;

        }

        /// <summary>
        /// Make accumulated summ for each list item. Parameter list items are the base for summ.
        /// </summary>
        public static IPeriodValues GetAccumulatedValues(IPeriodValues PeriodValueList)
        {
            // Undefined items are added with their stored value, and every result item is marked
            // defined.
            int _pI;
            IPeriodValues result = new TPeriodValues();
            Currency _accumulatedValue = 0;
            if (PeriodValueList != null)
            {
                for (_pI = 0; _pI < PeriodValueList.Count; _pI++)
                {
                    _accumulatedValue = _accumulatedValue + PeriodValueList[_pI].Value;
                    result.Add(_accumulatedValue, true);
                }
            }
            return result;
        }

        #region Methods from RTL class TObject

        /// <summary>
        /// Calls destructor for object.
        /// </summary>
        public void Free()
        {
            TObjectHelper.Free(this);
        }

        /// <summary>
        /// Returns the type of an object as TClass type.
        /// </summary>
        [return: TAliasType(typeof(__na21253d601aa31a4612b438b))]
        public __na21253d601aa31a4612b438b ClassType()
        {
            return TObjectHelper.ClassType(this);
        }

        [TMethod(4u)]
        public static string ClassName(dx Self)
        {
            return TObjectHelper.ClassName(Self);
        }

        [TMethod(4u)]
        public static bool ClassNameIs(dx Self, [In] string Name)
        {
            return TObjectHelper.ClassNameIs(Self, Name);
        }

        [TMethod(4u)]
        [return: TAliasType(typeof(__na21253d601aa31a4612b438b))]
        public static __na21253d601aa31a4612b438b ClassParent(dx Self)
        {
            return TObjectHelper.ClassParent(Self);
        }

        /// <summary>
        /// Class method returns the type information of the class.
        /// </summary>
        [TMethod(4u)]
        public static global::System.Type ClassInfo(dx Self)
        {
            return TObjectHelper.ClassInfo(Self);
        }

        [TMethod(4u)]
        public static bool InheritsFrom(dx Self, __na21253d601aa31a4612b438b AClass)
        {
            return TObjectHelper.InheritsFrom(Self, AClass);
        }
        [TMethod(4u)]
        public static System.Reflection.MemberInfo MethodAddress(dx Self, [In] string AName)
        {
            return TObjectHelper.MethodAddress(Self, AName);
        }
        [TMethod(4u)]
        public static string MethodName(dx Self, System.Reflection.MemberInfo ACode)
        {
            return TObjectHelper.MethodName(Self, ACode);
        }

        public object FieldAddress([In] string AName)
        {
            return TObjectHelper.FieldAddress(this, AName);
        }
        #pragma warning disable CS0672
        #pragma warning disable CS0114
        #pragma warning disable CS0108
        public void Dispatch(ref object Message)
        {
            TObjectHelper.Dispatch(this, ref Message);
        }

        #endregion
    }
}
