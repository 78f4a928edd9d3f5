/*
 * Holds filter criteria for reading accounting object balances and turns them into either ad hoc
 * SQL or stored-procedure arguments. Each property is reached through an explicit interface member
 * that forwards to an internal getter or setter working on the matching field. For every id, -1
 * means "no filter", and the constructor starts all three at that value. GetCommandText builds SQL
 * only when no single financial year id is set; InitStoredProc always passes the three ids.
 * Validate rejects a query that names both a year list and a single year, and the static
 * GetInstance recovers this concrete class from the interface.
 */
using AccountsManagerInterfaceUnit;
using Borland.Vcl;
using Borland.Vcl.Units;
using AMConstantsUnit;
using AMMiscellaneousRoutinesUnit;
using AMFinancialYearUnit;
using AccountsDbUnit;

namespace AMAccountingObjectBalanceUnit
{
    public partial class TAccountingObjectBalanceQuery : IGetInstance, IAccountingObjectBalanceQuery
    {
        /// <summary>
        /// -1 leaves accounts unfiltered; both GetCommandText and InitStoredProc read this value.
        /// </summary>
        internal int FAccountUniqueId;
        internal int FAccountingObjectUniqueId;
        /// <summary>
        /// Optional set of years, read only by GetCommandText and only while FFinancialYearUniqueId
        /// is -1.
        /// </summary>
        internal IFinancialYearList FFinancialYears;
        /// <summary>
        /// -1 enables the SQL path in GetCommandText; any other value makes that method return an
        /// empty string.
        /// </summary>
        internal int FFinancialYearUniqueId;
        internal string FExtendedFieldsSelectionSQL;

        internal IFinancialYearList GetFinancialYears()
        {
            return FFinancialYears;
        }

        IFinancialYearList IAccountingObjectBalanceQuery.GetFinancialYears()
        {
            return GetFinancialYears();
        }

        internal void SetFinancialYears(IFinancialYearList Value)
        {
            FFinancialYears = Value;
        }

        void IAccountingObjectBalanceQuery.SetFinancialYears(IFinancialYearList Value)
        {
            SetFinancialYears(Value);
        }

        internal int GetFinancialYearUniqueId()
        {
            return FFinancialYearUniqueId;
        }

        int IAccountingObjectBalanceQuery.GetFinancialYearUniqueId()
        {
            return GetFinancialYearUniqueId();
        }

        internal void SetFinancialYearUniqueId(int Value)
        {
            FFinancialYearUniqueId = Value;
        }

        void IAccountingObjectBalanceQuery.SetFinancialYearUniqueId(int Value)
        {
            SetFinancialYearUniqueId(Value);
        }

        internal string GetExtendedFieldsSelectionSQL()
        {
            return FExtendedFieldsSelectionSQL;
        }

        string IAccountingObjectBalanceQuery.GetExtendedFieldsSelectionSQL()
        {
            return GetExtendedFieldsSelectionSQL();
        }

        internal void SetExtendedFieldsSelectionSQL(string Value)
        {
            FExtendedFieldsSelectionSQL = Value;
        }

        void IAccountingObjectBalanceQuery.SetExtendedFieldsSelectionSQL(string Value)
        {
            SetExtendedFieldsSelectionSQL(Value);
        }

        internal int GetAccountUniqueId()
        {
            return FAccountUniqueId;
        }

        int IAccountingObjectBalanceQuery.GetAccountUniqueId()
        {
            return GetAccountUniqueId();
        }

        internal void SetAccountUniqueId(int Value)
        {
            FAccountUniqueId = Value;
        }

        void IAccountingObjectBalanceQuery.SetAccountUniqueId(int Value)
        {
            SetAccountUniqueId(Value);
        }

        internal int GetAccountingObjectUniqueId()
        {
            return FAccountingObjectUniqueId;
        }

        int IAccountingObjectBalanceQuery.GetAccountingObjectUniqueId()
        {
            return GetAccountingObjectUniqueId();
        }

        internal void SetAccountingObjectUniqueId(int Value)
        {
            FAccountingObjectUniqueId = Value;
        }

        void IAccountingObjectBalanceQuery.SetAccountingObjectUniqueId(int Value)
        {
            SetAccountingObjectUniqueId(Value);
        }

        internal object GetInstance()
        {
            return this;
        }

        object IGetInstance.GetInstance()
        {
            return GetInstance();
        }

        /// <summary>
        /// Returns "" when a single financial year id is set, so that case depends on the stored
        /// procedure instead. Otherwise it starts from a plain SELECT and adds a WHERE only if some
        /// condition was collected.
        /// </summary>
        protected internal string GetCommandText()
        {
            string result = "";

            if (FFinancialYearUniqueId == -1)
            {
                // Passed by ref to every AddToSqlString call so the helper can carry its joining
                // state from one condition to the next; each call must share this one variable.
                bool AddAndKeyword = true;
                string Where = "";
                string FinancialYearSelectionSqlClause = "";
                if (FFinancialYears != null)
                {
                    // Casts the interface back to the concrete list to reach GetSqlSelection.
                    FinancialYearSelectionSqlClause = TFinancialYearList.GetInstance(FFinancialYears).GetSqlSelection();
                }
                result = "SELECT * FROM AccountingObjectBalances";

                if (FAccountUniqueId != -1)
                    Where = TMiscRoutines.AddToSqlString(Where, "AccountUniqueId = " + SysUtils.IntToStr(FAccountUniqueId), ref AddAndKeyword);

                if (FAccountingObjectUniqueId != -1)
                    Where = TMiscRoutines.AddToSqlString(Where, "AccountingObjectUniqueId = " + SysUtils.IntToStr(FAccountingObjectUniqueId), ref AddAndKeyword);

                // Called even with no year list, in which case the clause passed is "".
                Where = TMiscRoutines.AddToSqlString(Where, FinancialYearSelectionSqlClause, ref AddAndKeyword);

                // With no conditions at all, the query reads every row of the table.
                if (!string.IsNullOrEmpty(Where))
                    result = result + " WHERE " + Where;
            }
            return result;
        }

        protected internal System.Data.OleDb.OleDbDataReader InitStoredProc(TAccountsDatabase DB)
        {
            // Arguments go in the order year, account, accounting object, and any -1 defaults are
            // passed unchanged.
            return DB.InitStoredProc("SelectFromAccountingObjectBalances", new object[] { FFinancialYearUniqueId, FAccountUniqueId, FAccountingObjectUniqueId });
        }

        public TAccountingObjectBalanceQuery()
        {
            FAccountUniqueId = -1;
            FAccountingObjectUniqueId = -1;
            FFinancialYearUniqueId = -1;
        }

        public void Validate()
        {
            // Counts the year selectors in use: a non-empty list adds 1 and a year id other than
            // -1 adds 1. Example: a list of two years plus year id 7 gives 2 and throws, while an
            // empty list plus id 7 gives 1 and passes.
            if (((FFinancialYears == null || FFinancialYears.Count == 0) ? 0 : 1) + ((FFinancialYearUniqueId == -1) ? 0 : 1) > 1)
                throw new System.Exception("Ambiguous TCustomBalanceQuery. Using both year and yearlist.");
        }

        /// <summary>
        /// Casts through IGetInstance, so the argument must be an object of this class, or the cast
        /// fails.
        /// </summary>
        public static TAccountingObjectBalanceQuery GetInstance(IAccountingObjectBalanceQuery AccountingObjectBalanceQuery)
        {
            return (TAccountingObjectBalanceQuery)((IGetInstance)AccountingObjectBalanceQuery).GetInstance();
        }
    }
}
