/*
 * Reads balance and account fields from the current row of an OleDbDataReader. Each column's
 * ordinal is looked up by name on first use and then cached, so later rows from the same reader
 * skip the lookup. Every index starts at -1, meaning not yet looked up. The financial-year column
 * is optional and has its own checked flag and presence tests.
 */
using System;
using System.Data.OleDb;
using System.Runtime.InteropServices;
using System.ComponentModel;
using Borland.Delphi;
using AccountsDbUnit;

namespace AMBalanceUnit
{
	public partial class TBalance
	{
		public class TFieldHelper
		{
	 		/// <summary>
	 		/// The reader must stay open and positioned on a row while any property is read; the
	 		/// helper never advances it.
	 		/// </summary>
	 		internal OleDbDataReader FReader;
			/// <summary>
			/// Needed because -1 in FFinancialYearUniqueIdIndex also means the column is absent, so
			/// the index alone cannot tell an unchecked column from a missing one.
			/// </summary>
			internal bool FHasFinancialYearUniqueIdChecked;
			internal int FFinancialYearUniqueIdIndex;
			internal int FAccountUniqueIdIndex;
			internal int FAccountIdIndex;
			internal int FAccountNameIndex;
			internal int FAccountTypeIndex;
			internal int FInternalIndex;
			internal int FBalanceUniqueIdIndex;
			internal int FBalanceAccountUniqueIdIndex;
			internal int FOpeningBalanceIndex;
			internal int FNumberOfPeriodsIndex;
			internal int FFirstCreditFieldIndex;
	    	internal int FOpeningQuantityIndex;
	    	internal int FClosingQuantityIndex;

			[Browsable(false)]
			internal int AccountUniqueId
			{
				get
				{
					// The key may be a plain UniqueId or, in a joined result, qualified with the
					// table name; both names are tried before failing.
					if (FAccountUniqueIdIndex == -1)
					{
						FAccountUniqueIdIndex = FReader.ColumnIndex("UniqueId");
						if (FAccountUniqueIdIndex == -1)
						{
							// query result primary key named differently
							FAccountUniqueIdIndex = FReader.ColumnIndex("Accounts.UniqueId");
						}
						if (FAccountUniqueIdIndex == -1)
						{
							// Thrown only on the first read when neither name exists; after that
							// the cached index is reused without checks.
							throw new Exception("TBalance.TFieldHelper.get_AccountUniqueId: Cannot find uniqueId for accounts");
						}
					}
					return FReader.GetInt32(FAccountUniqueIdIndex);
				}
			}

			[Browsable(false)]
			internal string AccountId
			{
				get
				{
					if (FAccountIdIndex == -1)
					{
						FAccountIdIndex = FReader.ColumnIndex("AccountId");
					}
					return FReader.GetString(FAccountIdIndex);
				}
			}

			[Browsable(false)]
			internal string AccountName
			{
				get
				{
					if (FAccountNameIndex == -1)
					{
						FAccountNameIndex = FReader.ColumnIndex("AccountName");
					}
					return FReader.GetString(FAccountNameIndex);
				}
			}

			[Browsable(false)]
			internal AccountsManagerInterfaceUnit.TAccountType AccountType
			{
				get
				{
					if (FAccountTypeIndex == -1)
					{
						FAccountTypeIndex = FReader.ColumnIndex("AccountType");
					}
					// The column is read as a byte and cast to the enum by its ordinal value.
					return (AccountsManagerInterfaceUnit.TAccountType)FReader.GetByte(FAccountTypeIndex);
				}
			}

			[Browsable(false)]
			internal bool Internal
			{
				get
				{
					if (FInternalIndex == -1)
					{
						FInternalIndex = FReader.ColumnIndex("Internal");
					}
					return FReader.GetBoolean(FInternalIndex);
				}
			}

			[Browsable(false)]
			internal int BalanceUniqueId
			{
				get
				{
					if (FBalanceUniqueIdIndex == -1)
					{
						// Caches its index separately from AccountUniqueId; when there is no plain
						// UniqueId column, this one falls back to Balances.UniqueId while the
						// account one falls back to Accounts.UniqueId.
						FBalanceUniqueIdIndex = FReader.ColumnIndex("UniqueId");
						if (FBalanceUniqueIdIndex == -1)
						{
							// query result primary key named differently
							FBalanceUniqueIdIndex = FReader.ColumnIndex("Balances.UniqueId");
						}
						if (FBalanceUniqueIdIndex == -1)
						{
							throw new Exception("TBalance.TFieldHelper.get_BalanceUniqueId: Cannot find uniqueId for balance");
						}
					}
					return FReader.GetInt32(FBalanceUniqueIdIndex);
				}
			}

			[Browsable(false)]
			internal int BalanceAccountUniqueId
			{
				get
				{
					if (FBalanceAccountUniqueIdIndex == -1)
					{
						FBalanceAccountUniqueIdIndex = FReader.ColumnIndex("AccountUniqueId");
					}
					return FReader.GetInt32(FBalanceAccountUniqueIdIndex);
				}
			}

			[Browsable(false)]
			internal Currency OpeningBalance
			{
				get
				{
					if (FOpeningBalanceIndex == -1)
					{
						FOpeningBalanceIndex = FReader.ColumnIndex("OpeningBalance");
					}
					// The reader's decimal is converted to Currency; GetDecimal throws on DBNull,
					// so the column must hold a value.
					return (Currency)FReader.GetDecimal(FOpeningBalanceIndex);
				}
			}

			[Browsable(false),]
			internal int NumberOfPeriods
			{
				get
				{
					if (FNumberOfPeriodsIndex == -1)
					{
						FNumberOfPeriodsIndex = FReader.ColumnIndex("NumberOfPeriods");
					}
					return FReader.GetInt32(FNumberOfPeriodsIndex);
				}
			}

			[Browsable(false)]
			internal int FinancialYearUniqueId
			{
				get
				{
					// Resolves the index once and ignores the returned flag, so callers test
					// HasFinancialYearUniqueId or FinancialYearUniqueIdHasValue before reading
					// this.
					HasFinancialYearUniqueId();
					return FReader.GetInt32(FFinancialYearUniqueIdIndex);
				}
			}

			[Browsable(false)]
			internal int FirstCreditFieldIndex
			{
				get
				{
					// Returns the ordinal of the Credit1 column itself, not a field value.
					if (FFirstCreditFieldIndex == -1)
					{
						FFirstCreditFieldIndex = FReader.ColumnIndex("Credit1");
					}
					return FFirstCreditFieldIndex;
				}
			}

			[Browsable(false)]
			internal Currency OpeningQuantity
			{
				get
				{
					if (FOpeningQuantityIndex == -1)
					{
						FOpeningQuantityIndex = FReader.ColumnIndex("OpeningQuantity");
					}
					return (Currency)FReader.GetDecimal(FOpeningQuantityIndex);
	      }
	    }

	    [Browsable(false)]
	    internal Currency ClosingQuantity
	    {
	    	get {
		        if (FClosingQuantityIndex == -1)
		        {
		            FClosingQuantityIndex = FReader.ColumnIndex("ClosingQuantity");
		        }
				return (Currency)FReader.GetDecimal(FClosingQuantityIndex);
	      }
	    }

			/// <summary>
			/// Only the reader is stored; every column index is set to -1 so that the first access
			/// to each property performs the name lookup.
			/// </summary>
			public TFieldHelper([In] OleDbDataReader aReader)
			{
		      FReader = aReader;
		      FFinancialYearUniqueIdIndex = -1;
		      FAccountUniqueIdIndex = -1;
		      FAccountIdIndex = -1;
		      FAccountNameIndex = -1;
		      FAccountTypeIndex = -1;
		      FInternalIndex = -1;
		      FBalanceUniqueIdIndex =-1;
		      FBalanceAccountUniqueIdIndex= -1;
		      FOpeningBalanceIndex = -1;
		      FNumberOfPeriodsIndex = -1;
		      FFirstCreditFieldIndex = -1;
		      FOpeningQuantityIndex = -1;
		      FClosingQuantityIndex = -1;
			}

			/// <summary>
			/// Looks the column up once; later calls return the cached answer, which is true when
			/// the reader has a FinancialYearUniqueId column.
			/// </summary>
			public bool HasFinancialYearUniqueId()
			{
				if (!FHasFinancialYearUniqueIdChecked)
				{
					FFinancialYearUniqueIdIndex = FReader.ColumnIndex("FinancialYearUniqueId");
					FHasFinancialYearUniqueIdChecked = true;
				}
				return !(FFinancialYearUniqueIdIndex == -1);
			}

			/// <summary>
			/// False both when the column is absent and when the current row holds DBNull, so a
			/// true result means FinancialYearUniqueId can be read.
			/// </summary>
			public bool FinancialYearUniqueIdHasValue()
			{
				bool Result;
				if (HasFinancialYearUniqueId())
				{
					Result = !FReader.IsDBNull(FFinancialYearUniqueIdIndex);
				} else {
					Result = false;
				}
				return Result;
			}
		}
	}
}
