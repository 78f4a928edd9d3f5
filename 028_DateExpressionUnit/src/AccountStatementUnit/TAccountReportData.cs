/*
 * Holds one account's row for the statement printout: its id and name, an asset-or-liability flag,
 * and two sets of figures. The unprefixed counts and balances feed the whole-balance layout, and
 * the Period* ones feed the period layouts. Body reads the fields directly and converts each
 * Currency to double.
 */
namespace AccountStatementUnit
{
	using System;
	using System.Reflection;
	using System.Runtime.CompilerServices;
	using System.Runtime.InteropServices;
	using Borland.Delphi;

	internal partial class TAccountReportData
	{
		internal string AccountId;
		internal string AccountName;
		/// <summary>
		/// When false, Body prints a dash in place of OpeningBalance.
		/// </summary>
		internal bool IsAssetOrLiabilityAccount;
		internal int LedgerEntryCount;
		internal Currency BalanceChangeDebit;
		internal Currency BalanceChangeCredit;
		internal Currency OpeningBalance;
		internal Currency ClosingBalance;

		/// <summary>
		/// Period figures. OpeningPeriodBalance and ClosingPeriodBalance are printed only when the
		/// opening/closing period columns are enabled.
		/// </summary>
		internal int PeriodLedgerEntryCount;
		internal Currency PeriodBalanceChangeDebit;
		internal Currency PeriodBalanceChangeCredit;
		internal Currency OpeningPeriodBalance;
		internal Currency ClosingPeriodBalance;

		public void Free()
		{
			TObjectHelper.Free(this);
		}

		[return: TAliasTypeAttribute(typeof(TClass))]
		public TClass ClassType() { return TObjectHelper.ClassType(this); }

		[TMethodAttribute(4u)]
		public static string ClassName(cu Self)
		{
			return TObjectHelper.ClassName(Self);
		}

		[TMethodAttribute(4u)]
		public static bool ClassNameIs(cu Self, [In]string Name)
		{
			return TObjectHelper.ClassNameIs(Self, Name);
		}

		[TMethodAttribute(4u)]
		[return: TAliasTypeAttribute(typeof(TClass))]
		public static TClass ClassParent(cu Self)
		{
			return TObjectHelper.ClassParent(Self);
		}

		[TMethodAttribute(4u)]
		public static Type ClassInfo(cu Self)
		{
			return TObjectHelper.ClassInfo(Self);
		}

		[TMethodAttribute(4u)]
		public static bool InheritsFrom(cu Self, TClass AClass)
		{
			return TObjectHelper.InheritsFrom(Self, AClass);
		}


		[TMethodAttribute(4u)]
		public static MemberInfo MethodAddress(cu Self, [In]string AName)
		{
			return TObjectHelper.MethodAddress(Self, AName);
		}


		[TMethodAttribute(4u)]
		public static string MethodName(cu Self, MemberInfo ACode)
		{
			return TObjectHelper.MethodName(Self, ACode);
		}


		public object FieldAddress([In]string AName)
		{
			return TObjectHelper.FieldAddress(this, AName);
		}

		public void Dispatch(ref object Message)
		{
			TObjectHelper.Dispatch(this, ref Message);
		}

		/// <summary>
		/// Ensures the unit's class constructor has run before this type is used.
		/// </summary>
		static TAccountReportData()
		{
			RuntimeHelpers.RunClassConstructor(typeof(AccountStatementUnit.Units.AccountStatementUnit).TypeHandle);
		}
	}
}
