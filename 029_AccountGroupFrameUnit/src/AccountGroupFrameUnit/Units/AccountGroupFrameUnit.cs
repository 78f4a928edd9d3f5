/*
 * Holds the resource keys for the account group grid's column headers, its layout constants and
 * column widths, and the comparison routine that orders TAccountGroupData rows by one chosen
 * column. SortAccountLedgerDataList takes no column argument; it reads the shared static fields
 * SortedByCol and DummyShowColumnData. A caller must therefore set both fields before handing the
 * routine to a sort, and every caller of the routine sees the same settings. The static
 * constructor runs the class constructors of the units this one depends on, and only then calls
 * Initialize.
 */
namespace AccountGroupFrameUnit.Units
{
	using Borland.Delphi;
	using Borland.Vcl;
	using System;
	using System.Runtime.CompilerServices;
	using Borland.Delphi.Units;
	using Borland.Vcl.Units;

	public sealed class AccountGroupFrameUnit
	{
		/// <summary>
		/// Each header constant holds a key, not display text: the unit name, a colon, then the
		/// constant's own name. The attribute marks it as a resource key string.
		/// </summary>
		[Borland.Delphi.TResourceKeyStringAttribute()]
		public const string AccountGroupHeader = "AccountGroupFrameUnit:AccountGroupHeader";
		[Borland.Delphi.TResourceKeyStringAttribute()]
		public const string AccountIdHeader = "AccountGroupFrameUnit:AccountIdHeader";
		[Borland.Delphi.TResourceKeyStringAttribute()]
		public const string AccountNameHeader = "AccountGroupFrameUnit:AccountNameHeader";
		[Borland.Delphi.TResourceKeyStringAttribute()]
		public const string AccountOpeningBalanceHeader = "AccountGroupFrameUnit:AccountOpeningBalanceHeader";
		[Borland.Delphi.TResourceKeyStringAttribute()]
		public const string AccountDebitHeader = "AccountGroupFrameUnit:AccountDebitHeader";
		[Borland.Delphi.TResourceKeyStringAttribute()]
		public const string AccountCreditHeader = "AccountGroupFrameUnit:AccountCreditHeader";
		[Borland.Delphi.TResourceKeyStringAttribute()]
		public const string AccountClosingBalanceHeader = "AccountGroupFrameUnit:AccountClosingBalanceHeader";
		[Borland.Delphi.TResourceKeyStringAttribute()]
		public const string AccountPeriodChangeHeader = "AccountGroupFrameUnit:AccountPeriodChangeHeader";
		[Borland.Delphi.TResourceKeyStringAttribute()]
		public const string AccountPeriodBalanceHeader = "AccountGroupFrameUnit:AccountPeriodBalanceHeader";
		[Borland.Delphi.TResourceKeyStringAttribute()]
		public const string AccountAndNameHeader = "AccountGroupFrameUnit:AccountAndNameHeader";
		public const byte MaxPeriods = 18;
		public const byte XOffs = 4;
		/// <summary>
		/// Holds six widths set in the static constructor. Readonly fixes only the array reference,
		/// so code can still overwrite individual elements.
		/// </summary>
		public static readonly int[] AccountGroupGridColumnsWidth;
		/// <summary>
		/// Selects the sort key for SortAccountLedgerDataList: 0 is the account id, 1 the name, 2
		/// the opening balance, and 3 to 5 the debit, credit and closing balances. Any other value
		/// makes every pair compare equal. It starts at 0, so rows sort by id until it is changed.
		/// </summary>
		internal static int SortedByCol = 0;
		/// <summary>
		/// Columns 3 to 5 take part in sorting only while this equals TAccountGroupColumns.Details.
		/// It has no initializer, so it starts at the enum's default value.
		/// </summary>
		internal static TAccountGroupColumns DummyShowColumnData;

		/// <summary>
		/// Forces the class constructors of the listed units to run in this order, so their static
		/// state exists before Initialize. Calling RunClassConstructor on this type from inside its
		/// own static constructor does not run it a second time.
		/// </summary>
		static AccountGroupFrameUnit()
		{
			RuntimeHelpers.RunClassConstructor(typeof(AccountGroupFrameUnit).TypeHandle);
			AccountGroupGridColumnsWidth = new int[] { 70, 180, 90, 90, 90, 90 };
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Windows).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Messages).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Contnrs).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Variants).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Graphics).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Controls).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Forms).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Dialogs).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.ExtCtrls).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Grids).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.StdCtrls).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(AccountsManagerInterfaceUnit.Units.AccountsManagerInterfaceUnit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(SortedInterfaceListUnit.Units.SortedInterfaceListUnit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(DataProviderInterfaceUnit.Units.DataProviderInterfaceUnit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(CyveviaSystemTypes.Units.CyveviaSystemTypes).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Math).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.StrUtils).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(CyveviaFormattingUnit.Units.CyveviaFormattingUnit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(AccountsDbUnit.Units.AccountsDbUnit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(AMTaDbQueryUnit.Units.AMTaDbQueryUnit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(AlreVia.Units.AlreVia).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(ReportTypesUnit.Units.ReportTypesUnit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(NaNorteRen.Units.NaNorteRen).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(CYVEVIADateUnit.Units.CYVEVIADateUnit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(CYVEVIASettingsUnit.Units.CYVEVIASettingsUnit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Printers).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(ReportGeneratorManagerUnit.Units.ReportGeneratorManagerUnit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(FormatListUnit.Units.FormatListUnit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(SelvoLia.Units.SelvoLia).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(MemoTextSplitUnit.Units.MemoTextSplitUnit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(PdfGeneratorUnit.Units.PdfGeneratorUnit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(PdfExportSettingsUnit.Units.PdfExportSettingsUnit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Types).TypeHandle);
			// Runs only after every dependency has been initialized.
			Initialize();
		}

		/// <summary>
		/// Comparison callback with an (object, object) signature that returns negative, zero or
		/// positive. Both items are cast to TAccountGroupData, so an item of any other type throws
		/// InvalidCastException. For example, with SortedByCol = 1, the names "alpha" and "Beta"
		/// give a negative result, so "alpha" sorts first.
		/// </summary>
		internal static int SortAccountLedgerDataList(object Item1, object Item2)
		{
			int result;
			switch (SortedByCol)
			{
			case 0:
				// CompareText ignores case, so the ids "acc1" and "ACC1" give 0. Their relative
				// order is then left to the sort algorithm.
				result = Borland.Vcl.Units.SysUtils.CompareText(((TAccountGroupData)Item1).@AccountId, ((TAccountGroupData)Item2).@AccountId);
				break;
			case 1:
				result = Borland.Vcl.Units.SysUtils.CompareText(((TAccountGroupData)Item1).@AccountName, ((TAccountGroupData)Item2).@AccountName);
				break;
			case 2:
				// Compares the Currency values directly, so rows whose balances differ by any
				// amount are ordered by that difference.
				result = CompareCurrency(((TAccountGroupData)Item1).@OpeningBalance, ((TAccountGroupData)Item2).@OpeningBalance);
				break;
			case 3:
				// The debit balance is compared only in the Details column mode. In any other mode
				// this column yields 0 for every pair, so sorting by it leaves no defined order.
				if (DummyShowColumnData == TAccountGroupColumns.Details)
				{
					result = CompareCurrency(((TAccountGroupData)Item1).@DebitBalance, ((TAccountGroupData)Item2).@DebitBalance);
				}
				else
				{
					result = 0;
				}
				break;
			case 4:
				// Same rule as the debit column: the credit balance is compared only in Details
				// mode.
				if (DummyShowColumnData == TAccountGroupColumns.Details)
				{
					result = CompareCurrency(((TAccountGroupData)Item1).@CreditBalance, ((TAccountGroupData)Item2).@CreditBalance);
				}
				else
				{
					result = 0;
				}
				break;
			case 5:
				// The closing balance is likewise compared only in Details mode.
				if (DummyShowColumnData == TAccountGroupColumns.Details)
				{
					result = CompareCurrency(((TAccountGroupData)Item1).@ClosingBalance, ((TAccountGroupData)Item2).@ClosingBalance);
				}
				else
				{
					result = 0;
				}
				break;
			// Column indexes outside 0 to 5 treat all rows as equal.
			default:
				result = 0;
				break;
			}
			return result;
		}

		/// <summary>
		/// Returns -1, 0 or 1 from two ordered tests instead of subtracting, so there is no
		/// difference value to overflow. For example, A = 10.50 and B = 3.25 fails the first test,
		/// passes the second and returns 1; equal amounts return 0.
		/// </summary>
		private static int CompareCurrency(Currency A, Currency B)
		{
			if (A < B)
			{
				return -1;
			}
			if (A > B)
			{
				return 1;
			}
			return 0;
		}

		/// <summary>
		/// Has an empty body. It is called once, at the end of the static constructor.
		/// </summary>
		public static void Initialize()
		{
		}

		/// <summary>
		/// Lists the types of this unit as private fields named exactly like their types.
		/// </summary>
		private sealed class UnitTypes
		{
			private TAccountGroupColumns TAccountGroupColumns;
			private TAccountGroupChange TAccountGroupChange;
			private TPeriodBalance TPeriodBalance;
			private TAccountGroupData TAccountGroupData;
			private TAccountGroupDataList TAccountGroupDataList;
			private TAccountGroupFrame TAccountGroupFrame;
		}
	}
}
