/*
 * Holds the parameters of a period-balance query and turns them into what TPeriodBalanceList
 * needs. Validate checks the begin and end dates against the first financial year in the list.
 * GetPeriodNo finds the one period that ends exactly on EndDate. GetAccountQuery builds an account
 * query from the financial years and account id. Validate is expected to run before the other two,
 * which is the order TPeriodBalanceList uses, and internal code reaches an instance through the
 * static GetInstance cast.
 */
namespace AMPeriodBalanceUnit
{

	[Borland.Delphi.TUnitName("AMPeriodBalanceUnit")]
	public class TPeriodBalanceQuery :
		AMConstantsUnit.IGetInstance,
		AccountsManagerInterfaceUnit.IPeriodBalanceQuery
	{
		internal int FAccountUniqueId;

		internal Borland.Delphi.TDateTime FBeginDate;

		internal Borland.Delphi.TDateTime FEndDate;

		internal AccountsManagerInterfaceUnit.IFinancialYearList FFinancialYears;

		internal void Validate()
		{
			if (FFinancialYears == null || FFinancialYears.Count == 0)
			{
				throw new System.Exception("Uninitialized TPeriodBalanceQuery. No financial years.");
			}

			// CompareDate looks only at the date part, and equal dates are rejected along with a
			// begin after the end, so EndDate must fall on a later calendar day than BeginDate.
			Borland.Vcl.TValueRelationship _case = Borland.Vcl.Units.DateUtils.CompareDate(FBeginDate, FEndDate);
			if (_case == Borland.Vcl.TValueRelationship.EqualsValue || _case == Borland.Vcl.TValueRelationship.GreaterThanValue)
			{
				throw new System.Exception("Uninitialized TPeriodBalanceQuery. EndDate must be later than BeginData.");
			}
			// Only the first financial year in the list is checked: BeginDate must be its start
			// day and EndDate must not pass its end; later years are not compared.
			if (!Borland.Vcl.Units.DateUtils.SameDate(FFinancialYears[0].BeginDate, FBeginDate))
			{
				throw new System.Exception("Uninitialized TPeriodBalanceQuery. BeginDate not same as financialyear begin date.");
			}
			if (Borland.Vcl.Units.DateUtils.CompareDate(FFinancialYears[0].EndDate, FEndDate) == Borland.Vcl.TValueRelationship.LessThanValue)
			{
				throw new System.Exception("Uninitialized TPeriodBalanceQuery. EndDate must before financial years EndData.");
			}
		}
		
		// Assumption: periodnumber i's end date always fall before periodnumber j if i<j. And FEndDate has the highest
		//             enddata and financialyear's end date also have the highest end date of its periods.
		internal int GetPeriodNo(AccountsDbUnit.TAccountsDatabase DB)
		{
			int result;
            var query = DB.AccountsManager.NewPeriodQuery();
			query.BeginDateUpTo = FEndDate;
			query.EndDateAsFrom = FEndDate;
			AccountsManagerInterfaceUnit.IPeriodList periodlist = DB.AccountsManager.GetPeriodList(query);
			// Exactly one matching period is required, so zero or several matches throw; the
			// single match must also end on FEndDate itself, which means an EndDate falling in the
			// middle of a period is rejected.
			if (periodlist.Count == 1)
			{
                if (!Borland.Vcl.Units.DateUtils.SameDate(periodlist[0].EndDate, FEndDate))
                    throw new System.Exception("TPeriodBalanceQuery.GetPeriodNo: EndDate not same as period end.");
                result = periodlist[0].PeriodNumber;
			}
			else
			{
				throw new System.Exception("TPeriodBalanceQuery.GetPeriodNo: EndDate not found.");
			}
			return result;
		}
		
		internal AccountsManagerInterfaceUnit.IAccountQuery GetAccountQuery(AccountsDbUnit.TAccountsDatabase DB)
		{
			AccountsManagerInterfaceUnit.IAccountQuery result = DB.AccountsManager.NewAccountQuery();
			result.FinancialYearList = FFinancialYears;
			result.AccountUniqueId = FAccountUniqueId;
            result.SortOrder = AccountsManagerInterfaceUnit.TAccountSortOrder.asoUniqueId;
			return result;
		}
		
		public TPeriodBalanceQuery() : base()
		{
			// The account id starts at -1 until set, and GetAccountQuery passes it on unchanged.
			FAccountUniqueId = -1;
		}
		
		public object GetInstance()
		{
			return this;
		}
		public int get_AccountUniqueId()
		{
			return FAccountUniqueId;
		}
		public Borland.Delphi.TDateTime get_BeginDate()
		{
			return FBeginDate;
		}
		public Borland.Delphi.TDateTime get_EndDate()
		{
			return FEndDate;
		}
		public AccountsManagerInterfaceUnit.IFinancialYearList get_FinancialYears()
		{
			return FFinancialYears;
		}
		public void set_AccountUniqueId(int aValue)
		{
			FAccountUniqueId = aValue;
		}
		public void set_BeginDate(Borland.Delphi.TDateTime aValue)
		{
			FBeginDate = aValue;
		}
		public void set_EndDate(Borland.Delphi.TDateTime aValue)
		{
			FEndDate = aValue;
		}
		public void set_FinancialYears(AccountsManagerInterfaceUnit.IFinancialYearList aValue)
		{
			FFinancialYears = aValue;
		}
		/// <summary>
		/// static cast operator
		/// </summary>
		public static TPeriodBalanceQuery GetInstance(AccountsManagerInterfaceUnit.IPeriodBalanceQuery aQuery)
		{
			// A null aQuery raises a NullReferenceException, and an object that lacks IGetInstance
			// or whose instance is not a TPeriodBalanceQuery raises an InvalidCastException.
			return (TPeriodBalanceQuery) ((AMConstantsUnit.IGetInstance)aQuery).GetInstance();
		}
	}
}
