// 001: the text import's progress processes (a year's balance import or reset, and the fix of a year the file leaves out),
// the number words of NumberToText, and the column's AutoFit; declared nowhere.
using AccountsManagerInterfaceUnit;
using ProgressDialog;

namespace NoTextImportFormUnit
{
	/// <summary>A process that imports or resets the balances of one column kind's financial year.</summary>
	public class TImportProcess : TProcess
	{
		public TImportColumnKind Kind;
		public int YearIndex;
		public TImportProcess(TProcesses Owner) : base(Owner) { }
		public class um : TProcess.TMetaClass
		{
			public static readonly um cbk = new um();
			public override object Create(TProcesses Owner) => new TImportProcess(Owner);
		}
	}

	/// <summary>
	/// A year between chosen columns that the file has no amounts for: its balances are taken from the accounts as they
	/// were before the import and written back once the import has run.
	/// </summary>
	public class TBalanceFixProcess : TProcess
	{
		public int YearUniqueId;
		IAccountsManager FManager;
		IAccount[] FAccounts = new IAccount[0];
		public TBalanceFixProcess(TProcesses Owner) : base(Owner) { }
		public class un : TProcess.TMetaClass
		{
			public static readonly un cbl = new un();
			public override object Create(TProcesses Owner) => new TBalanceFixProcess(Owner);
		}
		public void GetBalancesToRestore(IAccountsManager Manager, IAccountList Accounts)
		{
			FManager = Manager;
			FAccounts = new IAccount[Accounts.GetCount()];
			for (int i = 0; i < FAccounts.Length; i++) FAccounts[i] = Accounts.GetAccount(i);
		}
		public void RestoreSomeBalancesFix(object Sender, int Index, ref bool Continue)
		{
			foreach (IAccount Account in FAccounts)
			{
				IBalance Balance = Account.GetFinancialYearBalance(YearUniqueId);
				if (Balance != null) FManager.AddOrModifyBalance(Balance);
			}
		}
	}

	partial class TImportColumn
	{
		/// <summary>Fits the column to its widest text (the list view's auto-size width).</summary>
		public void AutoFit() => Width = -1;
	}

	partial class TNoTextImportForm
	{
		static class bt { public static readonly string[] Texts = { "en", "to", "tre", "fire", "fem", "seks", "sju", "åtte", "ni" }; }
	}
}
