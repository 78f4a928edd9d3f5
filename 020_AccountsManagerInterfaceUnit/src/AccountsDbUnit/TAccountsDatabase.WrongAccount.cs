/*
 * Keeps, for one account and financial year, the period numbers recorded against that account, and
 * looks up period lists per financial year through a shared cache. GetPeriodList serves repeated
 * requests for a year from the static FPeriodLists and queries the accounts manager only on a
 * miss. Compare orders entries by account id, then by year.
 */
using Borland.Delphi;
using System;
using System.Runtime.InteropServices;

namespace AccountsDbUnit
{
	public partial class TAccountsDatabase : IDisposable
	{
		internal partial class TWrongAccount
		{
			internal static AccountsManagerInterfaceUnit.IPeriodList GetPeriodList([In] TAccountsDatabase DB, int FinancialYearUniqueId)
			{
				// FPeriodLists is static and created on first use, so lists fetched through one
				// database stay shared by later calls whatever DB is passed; DB is only used to
				// query on a miss.
				if (FPeriodLists == null)
				{
					FPeriodLists = new Borland.Vcl.TInterfaceList();
				}

				int index;
				int stop;
				AccountsManagerInterfaceUnit.IPeriodList retval;
				index = 0;
				stop = FPeriodLists.GetCount() - 1;
				if (stop >= index)
				{
					stop += 1;
					do
					{
						// A stored list is matched by the FinancialYearUniqueId of its first
						// period, so each stored list is expected to hold at least one period. The
						// search is linear in the number of years fetched.
						if (((AccountsManagerInterfaceUnit.IPeriodList)FPeriodLists.Get(index))[0].FinancialYearUniqueId == FinancialYearUniqueId)
						{
							retval = (AccountsManagerInterfaceUnit.IPeriodList)FPeriodLists.Get(index);
							return retval;
						}

						index += 1;
					}
					while (index != stop);
				}

				AccountsManagerInterfaceUnit.IPeriodQuery Query = DB.AccountsManager.NewPeriodQuery();
				Query.FinancialYearUniqueId = FinancialYearUniqueId;
				retval = DB.AccountsManager.GetPeriodList(Query);
				// Appended so the next request for this year returns it without a query.
				FPeriodLists.Add(retval);
				return retval;
			}

			public TWrongAccount([In] AccountsManagerInterfaceUnit.IAccount aAccount, [In] AccountsManagerInterfaceUnit.IPeriod aPeriod)
			{
				FAccount = aAccount;
				// The year comes from the period, and that period's number is recorded as the
				// first entry.
				FFinancialYearUniqueId = aPeriod.FinancialYearUniqueId;
				AddMissingPeriodNumber(aPeriod.PeriodNumber);
			}

			public int Compare(TWrongAccount Item2)
			{
				int retval;
				// AnsiCompareStr compares account ids case-sensitively by locale rules; equal ids
				// fall back to year order.
				retval = Borland.Vcl.Units.SysUtils.AnsiCompareStr(FAccount.AccountId, Item2.FAccount.AccountId);
				if (retval == 0)
				{
					// The difference gives the sign: the same account id with years 12 and 10
					// yields 2, ordering this entry after the other.
					retval = FFinancialYearUniqueId - Item2.FFinancialYearUniqueId;
				}

				return retval;
			}

			public void AddMissingPeriodNumber(int PeriodNumber)
			{
				// FMissingPeriodNumbers is passed by reference and updated in place from
				// PeriodNumber.
				Borland.Delphi.Units.System.__nbe32fdd6695499eda9bd64ae(ref FMissingPeriodNumbers, Borland.Delphi.Units.System.__ndd0bc984e99de013e47bfd4b(Borland.Delphi.Units.System.__n60146a5443088038c964edc9(PeriodNumber, 32), 32, 0, 32, 0), 32);
			}

			public void Free()
			{
				TObjectHelper.Free(this);
			}

			[return: TAliasType(typeof(__na21253d601aa31a4612b438b))]
			public __na21253d601aa31a4612b438b ClassType()
			{
				return TObjectHelper.ClassType(this);
			}

			[TMethod(4u)]
			public static string ClassName(MetaTWrongAccount Self)
			{
				return TObjectHelper.ClassName(Self);
			}

			[TMethod(4u)]
			public static bool ClassNameIs(MetaTWrongAccount Self, [In] string Name)
			{
				return TObjectHelper.ClassNameIs(Self, Name);
			}

			[TMethod(4u)]
			[return: TAliasType(typeof(__na21253d601aa31a4612b438b))]
			public static __na21253d601aa31a4612b438b ClassParent(MetaTWrongAccount Self)
			{
				return TObjectHelper.ClassParent(Self);
			}

			[TMethod(4u)]
			public static Type ClassInfo(MetaTWrongAccount Self)
			{
				return TObjectHelper.ClassInfo(Self);
			}

			[TMethod(4u)]
			public static bool InheritsFrom(MetaTWrongAccount Self, __na21253d601aa31a4612b438b AClass)
			{
				return TObjectHelper.InheritsFrom(Self, AClass);
			}

			[TMethod(4u)]
			public static System.Reflection.MemberInfo MethodAddress(MetaTWrongAccount Self, [In] string AName)
			{
				return TObjectHelper.MethodAddress(Self, AName);
			}

			[TMethod(4u)]
			public static string MethodName(MetaTWrongAccount Self, System.Reflection.MemberInfo ACode)
			{
				return TObjectHelper.MethodName(Self, ACode);
			}

			public object FieldAddress([In] string AName)
			{
				return TObjectHelper.FieldAddress(this, AName);
			}

			public void Dispatch(ref object Message)
			{
				TObjectHelper.Dispatch(this, ref Message);
			}
		}
	}
}
