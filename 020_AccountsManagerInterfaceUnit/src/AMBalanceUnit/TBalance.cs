/*
 * Models the balance of one account for a financial year or for one of its periods. It is stored
 * either in the database cache or in the Balances table, whose rows hold a year's opening plus
 * credit, debit and unknown columns for up to 18 periods. Working amounts sit next to FDB copies
 * of the last stored values; setters change the working side, and AddOrModify picks Add or Modify
 * from FUniqueId. After writing, UpdateOtherBalances turns the working-minus-stored differences
 * into updates of dependent balances, then AssignDbFields resets the copies. Static routines
 * rewrite the period columns when a year's periods change or an account changes type.
 */
using System;
using System.Data.OleDb;
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Vcl;
using Borland.Vcl.Units;
using AccountsDbUnit;
using AMBaseClassUnit;
using AMFinancialYearUnit;
using static AMConstantsUnit.Units.AMConstantsUnit;
using static Borland.Vcl.Units.SysUtils;

namespace AMBalanceUnit
{
	[TUnitNameAttribute("AMBalanceUnit")]
	public partial class TBalance : TBaseItemClass, AccountsManagerInterfaceUnit.IBalance, AccountsManagerInterfaceUnit.IExtendedTableInfo
	{
		internal int GetUniqueId()
		{
			return FUniqueId;
		}

		/// <summary>
		/// Explicit interface members only forward to the internal methods of the same name, so
		/// interface callers and callers inside the assembly run the same code.
		/// </summary>
		int AccountsManagerInterfaceUnit.IBalance.GetUniqueId()
		{
			return GetUniqueId();
		}

		internal int GetFinancialYearUniqueId()
		{
			return FFinancialYearUniqueId;
		}

		int AccountsManagerInterfaceUnit.IBalance.GetFinancialYearUniqueId()
		{
			return GetFinancialYearUniqueId();
		}

		internal int GetPeriodUniqueId()
		{
			return FPeriodUniqueId;
		}

		int AccountsManagerInterfaceUnit.IBalance.GetPeriodUniqueId()
		{
			return GetPeriodUniqueId();
		}

		internal int GetOrderInFinancialYear()
		{
			return FOrderNumberInFinancialYear;
		}

		int AccountsManagerInterfaceUnit.IBalance.GetOrderInFinancialYear()
		{
			return GetOrderInFinancialYear();
		}

		Currency AccountsManagerInterfaceUnit.IBalance.GetOpening()
		{
			return GetOpening();
		}

		internal Currency GetOpening()
		{
			return FOpening;
		}

		void AccountsManagerInterfaceUnit.IBalance.SetOpening(Currency Value)
		{
			SetOpening(Value);
		}

		internal void SetOpening(Currency Value)
		{
			// MakeDBOriginal runs before the field changes, so any original copy it takes holds
			// the pre-change values; it does nothing for unsaved or new-in-cache balances.
			MakeDBOriginal();
			FOpening = Value;
		}

		Currency AccountsManagerInterfaceUnit.IBalance.GetLedgerEntriesDebit()
		{
			return GetLedgerEntriesDebit();
		}

		internal Currency GetLedgerEntriesDebit()
		{
			return FLedgerEntriesDebit;
		}

		void AccountsManagerInterfaceUnit.IBalance.SetLedgerEntriesDebit(Currency Value)
		{
			SetLedgerEntriesDebit(Value);
		}

		internal void SetLedgerEntriesDebit(Currency Value)
		{
			// Year totals are sums of the period amounts and are recomputed by
			// UpdateLocalSumVariables, so writing them directly on a year is rejected.
			if (Kind == TBalanceKind.bkYear)
			{
				throw new Exception("TBalance.SetLedgerEntriesDebit: Not valid for years.");
			}
			MakeDBOriginal();
			FLedgerEntriesDebit = Value;
		}

		Currency AccountsManagerInterfaceUnit.IBalance.GetLedgerEntriesCredit()
		{
			return GetLedgerEntriesCredit();
		}

		internal Currency GetLedgerEntriesCredit()
		{
			return FLedgerEntriesCredit;
		}

		void AccountsManagerInterfaceUnit.IBalance.SetLedgerEntriesCredit(Currency Value)
		{
			SetLedgerEntriesCredit(Value);
		}

		internal void SetLedgerEntriesCredit(Currency Value)
		{
			if (Kind == TBalanceKind.bkYear)
			{
				throw new Exception("TBalance.SetLedgerEntriesCredit: Not valid for years.");
			}
			MakeDBOriginal();
			FLedgerEntriesCredit = Value;
		}

		Currency AccountsManagerInterfaceUnit.IBalance.GetUnknownLedgerEntries()
		{
			return GetUnknownLedgerEntries();
		}

		internal Currency GetUnknownLedgerEntries()
		{
			return FUnknownLedgerEntries;
		}

		void AccountsManagerInterfaceUnit.IBalance.SetUnknownLedgerEntries(Currency Value)
		{
			SetUnknownLedgerEntries(Value);
		}

		internal void SetUnknownLedgerEntries(Currency Value)
		{
			if (Kind == TBalanceKind.bkYear)
			{
				throw new Exception("TBalance.SetUnknownLedgerEntries: Not valid for years.");
			}
			MakeDBOriginal();
			FUnknownLedgerEntries = Value;
		}

		Currency AccountsManagerInterfaceUnit.IBalance.GetLedgerEntries()
		{
			return GetLedgerEntries();
		}

		internal Currency GetLedgerEntries()
		{
			// Credit amounts are kept negative, so the sum is the net movement. Example: a debit
			// of 500 and a credit of -200 give 300.
			return (FLedgerEntriesDebit + FLedgerEntriesCredit);
		}

		Currency AccountsManagerInterfaceUnit.IBalance.GetClosing()
		{
			return GetClosing();
		}

		internal Currency GetClosing()
		{
			// Example: an opening of 100, debit of 500, credit of -200 and unknown of 50 give a
			// closing of 450.
			return (FOpening + FLedgerEntriesDebit + FLedgerEntriesCredit + FUnknownLedgerEntries);
		}

		void AccountsManagerInterfaceUnit.IBalance.SetClosing(Currency Value)
		{
			SetClosing(Value);
		}

		internal void SetClosing(Currency Value)
		{
			MakeDBOriginal();
			// The closing itself is not stored; the unknown column absorbs whatever is needed to
			// reach it. Example: an opening of 100 and net entries of 300 with a target of 450 set
			// unknown to 50.
			FUnknownLedgerEntries = Value - (FOpening + GetLedgerEntries());
		}

		int AccountsManagerInterfaceUnit.IBalance.GetNumberOfPeriods()
		{
			return GetNumberOfPeriods();
		}

		internal int GetNumberOfPeriods()
		{
			return FNumberOfPeriods;
		}

		int AccountsManagerInterfaceUnit.IBalance.GetPeriodCount()
		{
			return GetPeriodCount();
		}

		internal int GetPeriodCount()
		{
			int Result;
			// Without a period list the count is 0.
			if (FPeriodList != null)
			{
				Result = FPeriodList.GetCount();
			}
			else
			{
				Result = 0;
			}
			return Result;
		}

		AccountsManagerInterfaceUnit.IBalance AccountsManagerInterfaceUnit.IBalance.GetPeriod(int Index)
		{
			return GetPeriod(Index);
		}

		internal AccountsManagerInterfaceUnit.IBalance GetPeriod(int Index)
		{
			// Valid only on balances that own FPeriodList; Index runs from 0 to GetPeriodCount() -
			// 1.
			return (AccountsManagerInterfaceUnit.IBalance)FPeriodList.Get(Index);
		}

		int AccountsManagerInterfaceUnit.IBalance.GetAccountUniqueId()
		{
			return GetAccountUniqueId();
		}

		internal int GetAccountUniqueId()
		{
			return FAccountUniqueId;
		}

		void AccountsManagerInterfaceUnit.IBalance.UpdateLocalSumVariables()
		{
			UpdateLocalSumVariables();
		}

		internal void UpdateLocalSumVariables()
		{
			TBalance LocalPeriod;
			int I;

			if (Kind != TBalanceKind.bkYear)
			{
				throw new Exception("TBalance.UpdateLocalSumVariables: Only for years.");
			}

			// Rebuilds the year's debit, credit and unknown totals as sums over all its periods;
			// the opening is not touched.
			FLedgerEntriesCredit = (Currency)0;
			FLedgerEntriesDebit = (Currency)0;
			FUnknownLedgerEntries = (Currency)0;

			for (I = 0; I <= FPeriodList.GetCount() - 1; I++)
			{
				LocalPeriod = GetInstance((AccountsManagerInterfaceUnit.IBalance)FPeriodList.Get(I));
				FLedgerEntriesCredit += LocalPeriod.FLedgerEntriesCredit;
				FLedgerEntriesDebit += LocalPeriod.FLedgerEntriesDebit;
				FUnknownLedgerEntries += LocalPeriod.FUnknownLedgerEntries;
			}
		}

		Currency AccountsManagerInterfaceUnit.IBalance.GetOpeningQuantity()
		{
			return GetOpeningQuantity();
		}

		internal Currency GetOpeningQuantity()
		{
			// Quantities exist only on year balances; periods raise an exception on both read and
			// write.
			if (Kind == TBalanceKind.bkPeriod)
			{
				throw new Exception("TBalance.GetOpeningQuantity: Not valid for periods.");
			}
			return FOpeningQuantity;
		}

		void AccountsManagerInterfaceUnit.IBalance.SetOpeningQuantity(Currency Value)
		{
			SetOpeningQuantity(Value);
		}

		internal void SetOpeningQuantity(Currency Value)
		{
			if (Kind == TBalanceKind.bkPeriod)
			{
				throw new Exception("TBalance.SetOpeningQuantity: Not valid for periods.");
			}
			FOpeningQuantity = Value;
		}

		Currency AccountsManagerInterfaceUnit.IBalance.GetClosingQuantity()
		{
			return GetClosingQuantity();
		}

		internal Currency GetClosingQuantity()
		{
			if (Kind == TBalanceKind.bkPeriod)
			{
				throw new Exception("TBalance.GetClosingQuantity: Not valid for periods.");
			}
			return FClosingQuantity;
		}

		void AccountsManagerInterfaceUnit.IBalance.SetClosingQuantity(Currency Value)
		{
			SetClosingQuantity(Value);
		}

		internal void SetClosingQuantity(Currency Value)
		{
			if (Kind == TBalanceKind.bkPeriod)
			{
				throw new Exception("TBalance.SetClosingQuantity: Not valid for periods.");
			}
			FClosingQuantity = Value;
		}

		internal bool UseCache(TAccountsDatabase DB)
		{
			bool Result = false;
			// True only when the cache is active and holds this balance's financial year; both
			// kinds test the same year id, and any other Kind gives false.
			if (DB.Cache.Active)
			{
				switch (Kind)
				{
					case TBalanceKind.bkYear: Result = DB.Cache.FinancialYearCached(FFinancialYearUniqueId); break;
					case TBalanceKind.bkPeriod: Result = DB.Cache.FinancialYearCached(FFinancialYearUniqueId); break;
				}
			}
			return Result;
		}

		internal Currency GetDBClosing()
		{
			// The closing as last stored, built the same way as GetClosing but from the FDB
			// copies.
			return FDBOpening + FDBLedgerEntriesDebit + FDBLedgerEntriesCredit + FDBUnknownLedgerEntries;
		}

		internal void AssignDbFields()
		{
			// Marks the current amounts as stored; for a year the periods are reset too, so a
			// later comparison finds no differences anywhere.
			FDBOpening = FOpening;
			FDBLedgerEntriesDebit = FLedgerEntriesDebit;
			FDBLedgerEntriesCredit = FLedgerEntriesCredit;
			FDBUnknownLedgerEntries = FUnknownLedgerEntries;
			if (FPeriodList != null)
			{
				for (int I = 0; I <= FPeriodList.GetCount() - 1; I++)
				{
					GetInstance((AccountsManagerInterfaceUnit.IBalance)FPeriodList.Get(I)).AssignDbFields();
				}
			}
		}

		// Adds the movements of all periods before this one to the opening balance
		internal void CalculatePeriodOpeningBalance(OleDbDataReader Reader = null)
		{
			// Example: for order 2 the movements of periods 0 and 1 are added, turning a year
			// opening into the opening of the third period; order 0 adds nothing. The reader must
			// be positioned on the balance row.
			for (int I = 0; I <= FOrderNumberInFinancialYear - 1; I++)
			{
				FOpening += CalculatePeriodDeltaBalance(I, Reader);
			}
		}

		internal Currency CalculatePeriodDeltaBalance([In] int OrderInFinancialYear, OleDbDataReader Reader = null)
		{
			// Reader is required: the three column names for the given order are each looked up in
			// it and read as decimals, and their sum is that period's net movement.
			return (Currency)Reader.GetDecimal(Reader.GetOrdinal(CreditFieldArray[OrderInFinancialYear])) +
								(Currency)Reader.GetDecimal(Reader.GetOrdinal(DebitFieldArray[OrderInFinancialYear])) +
								(Currency)Reader.GetDecimal(Reader.GetOrdinal(UnknownFieldArray[OrderInFinancialYear]));
		}

		internal void AddOrModify(TAccountsDatabase DB)
		{
			int I;

			// -1 marks a balance that has never been stored, so a new id is allocated and Add
			// runs; any other id means the row exists, so Modify runs.
			if (FUniqueId == -1)
			{
				FUniqueId = DB.GetNewUniqueId(HighestUsedUniqueIdsUnit.TUniqueIdName.uinBalances);
				if (Kind == TBalanceKind.bkYear)
				{
					// A year's periods share the year's row, so they take the same id; the period
					// SQL updates that row by UniqueID.
					for (I = 0; I <= FPeriodList.GetCount() - 1; I++)
					{
						GetInstance((AccountsManagerInterfaceUnit.IBalance)FPeriodList.Get(I)).FUniqueId = FUniqueId;
					}
				}
				Add(DB);
			}
			else
			{
				Modify(DB);
			}
		}

		internal void Add(TAccountsDatabase DB)
		{
			int I;
			AccountsManagerInterfaceUnit.IBalance CachedBalance;
			AccountsManagerInterfaceUnit.IBalance YearBalance;
			AccountsManagerInterfaceUnit.IBalance LocalPeriod;
			// Parameter layout for InsertBalances: 0 id, 1 year, 2 account, 3 opening, 4 period
			// count, 5-22 credit, 23-40 debit and 41-58 unknown for 18 period slots, 59 and 60
			// quantities.
			object[] Params = new object[61];
			string SQLString;

			// A balance without a financial year is rejected before anything is written.
			if (FFinancialYearUniqueId == -1)
			{
				throw new Exception("TBalance.Add: FinancialYearUniqueId not initialized.");
			}

			if (UseCache(DB))
			{
				// Flagging the balance as new in the cache makes MakeDBOriginal a no-op for it.
				NewInCache = true;
				// The cache holds its own copy, so later edits to this object reach the cache only
				// through another store.
				CachedBalance = (AccountsManagerInterfaceUnit.IBalance)CreateCopy();
				switch (Kind)
				{
					case TBalanceKind.bkYear:
						TBalanceList.GetInstance(DB.Cache.Balances).Add(CachedBalance);
						break;
					case TBalanceKind.bkPeriod:
						// A period needs its year in the cache; when none exists, a year balance
						// with the same account, year and period count is created and added first.
						YearBalance = DB.Cache.Balances.GetFinancialYearBalance(FAccountUniqueId, FFinancialYearUniqueId);
						if (YearBalance == null)
						{
							YearBalance = new TBalance(DB, TBalanceKind.bkYear, null, null);
							GetInstance(YearBalance).FAccountUniqueId = FAccountUniqueId;
							GetInstance(YearBalance).FFinancialYearUniqueId = FFinancialYearUniqueId;
							GetInstance(YearBalance).FNumberOfPeriods = FNumberOfPeriods;
							TBalanceList.GetInstance(DB.Cache.Balances).Add(YearBalance);
						}
						GetInstance(YearBalance).FPeriodList.Add(CachedBalance);
						break;
				}
				// Propagation uses the cached copy, so dependent cached balances are adjusted from
				// its values; afterwards this object's FDB copies are reset.
				UpdateOtherBalances(GetInstance(CachedBalance), DB);
				AssignDbFields();
			}
			else
			{
				switch (Kind)
				{
					case TBalanceKind.bkYear:
						Params[0] = FUniqueId;
						Params[1] = FFinancialYearUniqueId;
						Params[2] = FAccountUniqueId;
						Params[3] = FOpening;
						Params[4] = FNumberOfPeriods;
						for (I = 0; I <= FPeriodList.GetCount() - 1; I++)
						{
							LocalPeriod = (AccountsManagerInterfaceUnit.IBalance)FPeriodList.Get(I);
							Params[I + 5] = LocalPeriod.LedgerEntriesCredit;
							Params[I + 23] = LocalPeriod.LedgerEntriesDebit;
							Params[I + 41] = LocalPeriod.UnknownLedgerEntries;
						}
						// Unused period columns are stored as zero
						for (I = FPeriodList.GetCount(); I <= 17; I++)
						{
							Params[I + 5] = Currency_Zero;
							Params[I + 23] = Currency_Zero;
							Params[I + 41] = Currency_Zero;
						}
						Params[59] = FOpeningQuantity;
						Params[60] = FClosingQuantity;
						DB.ExecuteStoredProc("InsertBalances", Params, FExtendedTableInfo);
						break;
					case TBalanceKind.bkPeriod:
						// A period is not a row of its own; it updates the period columns of the
						// year row with its UniqueID. The suffix is order + 1, so order 0 writes
						// Debit1, Credit1 and Unknown1.
						SQLString = "PARAMETERS ANumberOfPeriods INTEGER,AFLedgerEntriesDebit CURRENCY, AFLedgerEntriesCredit CURRENCY, AFUnknownLedgerEntries CURRENCY, AUniqueId INTEGER; " +
									"UPDATE BALANCES SET NumberOfPeriods = [ANumberOfPeriods], Debit%s = [AFLedgerEntriesDebit], " +
									"Credit%s = [AFLedgerEntriesCredit], Unknown%s = [AFUnknownLedgerEntries] WHERE UniqueID=[AUniqueId]";
						SQLString = SQLString.Replace("%s", IntToStr(FOrderNumberInFinancialYear + 1));
						DB.ExecuteNonQueryCommand(SQLString, new object[] { FNumberOfPeriods, FLedgerEntriesDebit, FLedgerEntriesCredit,
																			FUnknownLedgerEntries, FUniqueId });
						break;
				}
				// Propagation runs before the FDB copies are reset, because it relies on the
				// differences between working and stored amounts.
				UpdateOtherBalances(this, DB);
				AssignDbFields();
				DB.NotifyChange(this, null, AccountsManagerInterfaceUnit.TAMNotifyEvent.amneInsert,
								AccountsManagerInterfaceUnit.TAMNotifierInterfaceType.amnitBalances);
			}
		}

		internal void Modify(TAccountsDatabase DB)
		{
			int I;
			AccountsManagerInterfaceUnit.IBalance CachedBalance = null;
			AccountsManagerInterfaceUnit.IBalance LocalPeriod;
			AccountsManagerInterfaceUnit.IBalance OldYearBalance = null;
			AccountsManagerInterfaceUnit.IBalance YearBalance = null;
			// Parameter layout for UpdateBalances: 0 id, 1 opening, 2 period count, 3-20 credit,
			// 21-38 debit, 39-56 unknown, 57 and 58 quantities.
			object[] Params = new object[59];
			string SQLString;

			if (UseCache(DB))
			{
				switch (Kind)
				{
					case TBalanceKind.bkYear:
						// A year's own edits are first spread into its periods, so the copy and
						// the stored columns agree.
						AdjustFromPeriodBalances();
						CachedBalance = TBalanceList.GetInstance(DB.Cache.Balances).GetBalanceByUniqueId(FUniqueId);
						break;
					case TBalanceKind.bkPeriod:
						YearBalance = DB.Cache.Balances.GetFinancialYearBalance(FAccountUniqueId, FFinancialYearUniqueId);
						// The cached year is marked changed as well, since its period is edited in
						// place.
						GetInstance(YearBalance).ChangedInCache = true;
						CachedBalance = (AccountsManagerInterfaceUnit.IBalance)GetInstance(YearBalance).FPeriodList.Get(FOrderNumberInFinancialYear);
						break;
				}
				// The order matters: the cached copy takes this object's values including its FDB
				// copies, propagation then reads their differences, the year sums are rebuilt, and
				// only at the end are all FDB copies reset.
				GetInstance(CachedBalance).Assign(this);
				GetInstance(CachedBalance).ChangedInCache = true;
				UpdateOtherBalances(GetInstance(CachedBalance), DB);
				if (Kind == TBalanceKind.bkPeriod)
				{
					GetInstance(YearBalance).UpdateLocalSumVariables();
				}
				AssignDbFields();
				GetInstance(CachedBalance).AssignDbFields();
				if (Kind == TBalanceKind.bkPeriod)
				{
					GetInstance(YearBalance).AssignDbFields();
				}
			}
			else
			{
				switch (Kind)
				{
					case TBalanceKind.bkYear:
						AdjustFromPeriodBalances();
						Params[0] = FUniqueId;
						Params[1] = FOpening;
						Params[2] = FNumberOfPeriods;
						for (I = 0; I <= FPeriodList.GetCount() - 1; I++)
						{
							LocalPeriod = (AccountsManagerInterfaceUnit.IBalance)FPeriodList.Get(I);
							Params[I + 3] = LocalPeriod.LedgerEntriesCredit;
							Params[I + 21] = LocalPeriod.LedgerEntriesDebit;
							Params[I + 39] = LocalPeriod.UnknownLedgerEntries;
						}
						// Unused period columns are stored as zero
						for (I = FPeriodList.GetCount(); I <= 17; I++)
						{
							Params[I + 3] = Currency_Zero;
							Params[I + 21] = Currency_Zero;
							Params[I + 39] = Currency_Zero;
						}
						Params[57] = FOpeningQuantity;
						Params[58] = FClosingQuantity;
						DB.ExecuteStoredProc("UpdateBalances", Params, FExtendedTableInfo);
						break;
					case TBalanceKind.bkPeriod:
						// The year balance is fetched before and after the SQL, so the
						// notification can report both the old and the new state.
						OldYearBalance = GetYearBalance(DB, FAccountUniqueId, FFinancialYearUniqueId);
						SQLString = "PARAMETERS aOpening CURRENCY, aDebit CURRENCY, aCredit CURRENCY,aUnknown CURRENCY, aUniqueId INTEGER; UPDATE BALANCES SET ";
						// The row's OpeningBalance is the first period's opening, so only an
						// order-0 period with a changed opening writes it; the other periods'
						// openings follow from the earlier columns.
						if ((FOpening != FDBOpening) && (FOrderNumberInFinancialYear == 0))
						{
							SQLString = SQLString + "OpeningBalance = aOpening, ";
						}
						SQLString = SQLString + "Debit%s = aDebit, " + "Credit%s = aCredit, " + "Unknown%s = aUnknown " + "WHERE UniqueID=aUniqueId";
						SQLString = SQLString.Replace("%s", IntToStr(FOrderNumberInFinancialYear + 1));
						DB.ExecuteNonQueryCommand(SQLString, new object[] { FOpening, FLedgerEntriesDebit, FLedgerEntriesCredit,
																			FUnknownLedgerEntries, FUniqueId });
						YearBalance = GetYearBalance(DB, FAccountUniqueId, FFinancialYearUniqueId);
						break;
				}
				MakeDBOriginal();
				UpdateOtherBalances(this, DB);
				AssignDbFields();
				// A year reports itself with FDBOriginal as the previous state; a period reports
				// its year balance as read after the update against the one read before it.
				if (Kind == TBalanceKind.bkYear)
				{
					DB.NotifyChange(this, FDBOriginal, AccountsManagerInterfaceUnit.TAMNotifyEvent.amneModify,
									AccountsManagerInterfaceUnit.TAMNotifierInterfaceType.amnitBalances);
				}
				else
				{
					DB.NotifyChange(YearBalance, OldYearBalance, AccountsManagerInterfaceUnit.TAMNotifyEvent.amneModify,
									AccountsManagerInterfaceUnit.TAMNotifierInterfaceType.amnitBalances);
				}
			}
		}

		// Carries changes made to the year figures and period openings through the period balances
		internal void AdjustFromPeriodBalances()
		{
			int I;
			TBalance LocalPeriod;
			TBalance OtherPeriod;
			Currency DeltaClosing;
			Currency PreviousClosing = (Currency)0;

			if (Kind != TBalanceKind.bkYear)
			{
				throw new Exception("TBalance.AdjustFromPeriodBalances: Only for years.");
			}

			// A changed year opening becomes the opening of period 0 before the loop compares the
			// periods.
			if (FOpening != FDBOpening)
			{
				LocalPeriod = GetInstance((AccountsManagerInterfaceUnit.IBalance)FPeriodList.Get(0));
				LocalPeriod.FOpening = FOpening;
			}

			for (I = 0; I <= FNumberOfPeriods - 1; I++)
			{
				LocalPeriod = GetInstance((AccountsManagerInterfaceUnit.IBalance)FPeriodList.Get(I));
				// A changed opening on period 0 becomes the year opening, so either side may be
				// edited.
				if ((I == 0) && (LocalPeriod.FOpening != LocalPeriod.FDBOpening))
				{
					FOpening = LocalPeriod.FOpening;
				}
				// Example: period 2's opening raised from 100 to 120 adds 20 to period 1's
				// unknown, so period 1 closes at the new opening, and that closing becomes the
				// reference for period 2.
				if ((I != 0) && (LocalPeriod.FOpening != LocalPeriod.FDBOpening))
				{
					OtherPeriod = GetInstance((AccountsManagerInterfaceUnit.IBalance)FPeriodList.Get(I - 1));
					OtherPeriod.SetUnknownLedgerEntries(OtherPeriod.FUnknownLedgerEntries + (LocalPeriod.FOpening - LocalPeriod.FDBOpening));
					PreviousClosing = OtherPeriod.GetClosing();
				}
				DeltaClosing = LocalPeriod.GetClosing() - LocalPeriod.GetDBClosing();
				// Example: period 1 closing at 500 against a stored 450 shifts both the opening
				// and the FDB opening of period 2 by 50, so period 2's own opening check is not
				// triggered.
				if ((I != FNumberOfPeriods - 1) && (DeltaClosing != (Currency)0))
				{
					OtherPeriod = GetInstance((AccountsManagerInterfaceUnit.IBalance)FPeriodList.Get(I + 1));
					OtherPeriod.FOpening = OtherPeriod.FOpening + DeltaClosing;
					OtherPeriod.FDBOpening = OtherPeriod.FDBOpening + DeltaClosing;
				}
				// Any remaining gap to the previous closing is closed by resetting the opening,
				// and the FDB opening moves by the same amount so this period's closing delta is
				// kept.
				if ((I != 0) && (LocalPeriod.FOpening != PreviousClosing))
				{
					LocalPeriod.FDBOpening = LocalPeriod.FDBOpening + (PreviousClosing - LocalPeriod.FOpening);
					LocalPeriod.FOpening = PreviousClosing;
				}
				PreviousClosing = LocalPeriod.GetClosing();
			}

			// A change to the year's unknown total is applied to the last period, and then all
			// year sums are rebuilt from the periods.
			if (FDBUnknownLedgerEntries != FUnknownLedgerEntries)
			{
				LocalPeriod = GetInstance((AccountsManagerInterfaceUnit.IBalance)FPeriodList.Get(FNumberOfPeriods - 1));
				LocalPeriod.FUnknownLedgerEntries = LocalPeriod.FUnknownLedgerEntries + (FUnknownLedgerEntries - FDBUnknownLedgerEntries);
			}
			UpdateLocalSumVariables();
		}

		internal AccountsManagerInterfaceUnit.IExtendedFieldInfo GetExtendedField([In] string FieldName)
		{
			return FExtendedTableInfo.GetField(FieldName);
		}

		AccountsManagerInterfaceUnit.IExtendedFieldInfo AccountsManagerInterfaceUnit.IExtendedTableInfo.GetExtendedField(string FieldName)
		{
			return GetExtendedField(FieldName);
		}

		// CreateSearchKey
		public enum TCreateSearchKeyMarker : byte { Default = 0 }
		[TIdentifier("CreateSearchKey")]
		internal TBalance(TBalanceKind AKind,
										int AAccountUniqueId,
										int AYearPeriodUniqueId
										, [In] TCreateSearchKeyMarker Marker = TCreateSearchKeyMarker.Default) :
										base(null, "")
		{

			// Builds a search key with only ids set; AKind only chooses whether the id goes to the
			// year field or the period field, and FKind itself is left at its default.
			FAccountUniqueId = AAccountUniqueId;
			if (AKind == TBalanceKind.bkYear)
			{
				FFinancialYearUniqueId = AYearPeriodUniqueId;
			}
			else if (AKind == TBalanceKind.bkPeriod)
			{
				FPeriodUniqueId = AYearPeriodUniqueId;
			}
		}

		// CreateSearchItemByUniqueId
		public enum TCreateSearchItemByUniqueIdMarker : byte { Default = 0 }
		[TIdentifier("CreateSearchItemByUniqueId")]
		internal TBalance(int aUniqueId
										, [In] TCreateSearchItemByUniqueIdMarker Marker = TCreateSearchItemByUniqueIdMarker.Default) :
										base(null, "")
		{

			// A search item that matches only by UniqueId; no other field is set.
			FUniqueId = aUniqueId;
		}

		// CreatePeriodsForFinancialYear
		public enum TCreatePeriodsForFinancialYearMarker : byte { Default = 0 }
		[TIdentifier("CreatePeriodsForFinancialYear")]
		internal TBalance(TAccountsDatabase DB,
										Currency AOpeningBalance,
										int AUniqueId,
										int AFinancialYearUniqueId,
										int AAccountUniqueId,
										int ANumberOfPeriods,
										int AOrderNumberWithinFinancialYear,
										OleDbDataReader Reader = null
										, [In] TCreatePeriodsForFinancialYearMarker Marker = TCreatePeriodsForFinancialYearMarker.Default) :
										base(DB, "")
		{

			// Builds a period balance from a balance row: the ids and opening come from the
			// caller, the amounts from the row's columns for this order, and AssignDbFields marks
			// them as stored.
			FKind = TBalanceKind.bkPeriod;

			FUniqueId = AUniqueId;
			FFinancialYearUniqueId = AFinancialYearUniqueId;
			FAccountUniqueId = AAccountUniqueId;
			FPeriodUniqueId = -1;
			FOpening = AOpeningBalance;
			FNumberOfPeriods = ANumberOfPeriods;
			FOrderNumberInFinancialYear = AOrderNumberWithinFinancialYear;

			if (Reader != null)
			{
				FLedgerEntriesDebit = (Currency)Reader.GetDecimal(Reader.GetOrdinal(DebitFieldArray[FOrderNumberInFinancialYear]));
				FLedgerEntriesCredit = (Currency)Reader.GetDecimal(Reader.GetOrdinal(CreditFieldArray[FOrderNumberInFinancialYear]));

				FUnknownLedgerEntries = (Currency)Reader.GetDecimal(Reader.GetOrdinal(UnknownFieldArray[FOrderNumberInFinancialYear]));
			}

			AssignDbFields();
		}

		// CreatePeriodsForFinancialYear
		public enum TCreatePeriodsForFinancialYearAmountsMarker : byte { Default = 0 }
		[TIdentifier("CreatePeriodsForFinancialYear")]
		internal TBalance(TAccountsDatabase DB,
										Currency AOpeningBalance,
										int AUniqueId,
										int AFinancialYearUniqueId,
										int AAccountUniqueId,
										int ANumberOfPeriods,
										int AOrderNumberWithinFinancialYear,
										Currency ACredit,
										Currency ADebit,
										Currency AUnknown
										, [In] TCreatePeriodsForFinancialYearAmountsMarker Marker = TCreatePeriodsForFinancialYearAmountsMarker.Default) :
										base(DB, "")
		{

			// Same as the reader-based constructor, but the amounts are passed in; they are marked
			// as stored on return.
			FKind = TBalanceKind.bkPeriod;

			FUniqueId = AUniqueId;
			FFinancialYearUniqueId = AFinancialYearUniqueId;
			FAccountUniqueId = AAccountUniqueId;
			FPeriodUniqueId = -1;
			FOpening = AOpeningBalance;
			FNumberOfPeriods = ANumberOfPeriods;
			FOrderNumberInFinancialYear = AOrderNumberWithinFinancialYear;
			FLedgerEntriesDebit = ADebit;
			FLedgerEntriesCredit = ACredit;
			FUnknownLedgerEntries = AUnknown;

			AssignDbFields();
		}

		// AdjustBalancesForEndPeriodChanges

		// Periods were removed from or added to the end of the financial year
		internal static void AdjustBalancesForEndPeriodChanges([In] TAccountsDatabase DB,
																[In] AccountsManagerInterfaceUnit.IPeriodList OrgPeriodList,
																[In] AccountsManagerInterfaceUnit.IPeriodList CurrentPeriodList)
		{
			int I;
			int FinancialYearUniqueId;
			int RemovedPeriods;
			string SQLString;
			string FieldList;

			// Works only on the Balances table and throws when the cache is active.
			if (DB.Cache.Active)
			{
				throw new Exception("TBalance.AdjustBalancesForEndPeriodChanges: cache handling is not implemented");
			}

			// All rows of the year are updated at once, for every account.
			FinancialYearUniqueId = CurrentPeriodList[0].FinancialYearUniqueId;
			RemovedPeriods = OrgPeriodList.Count - CurrentPeriodList.Count;
			if (RemovedPeriods > 0)
			{
				// Accumulate the unknown amounts of the removed periods into the new last period
				SQLString = "PARAMETERS ANumberOfPeriods INTEGER, AYear INTEGER; UPDATE BALANCES SET NumberOfPeriods=[ANumberOfPeriods], ";
				FieldList = "0";
				// Example: 12 periods cut to 10 sums the unknown entries at indices 9, 10 and 11
				// into index 9, the new last period; the leading 0 keeps the expression valid.
				for (I = CurrentPeriodList.Count - 1; I <= OrgPeriodList.Count - 1; I++)
				{
					FieldList = FieldList + "+" + UnknownFieldArray[I];
				}
				SQLString = SQLString + UnknownFieldArray[CurrentPeriodList.Count - 1] + "=(" + FieldList + ") ";
				SQLString = SQLString + " WHERE FinancialYearUniqueId=[AYear]";
				DB.ExecuteNonQueryCommand(SQLString, new object[] { CurrentPeriodList.Count, FinancialYearUniqueId });

				// Clear the columns of the removed periods
				SQLString = "PARAMETERS AYear INTEGER; UPDATE BALANCES SET  ";
				FieldList = EmptyStr;
				// The unknown, debit and credit columns of the removed periods are then cleared.
				// Example: indices 10 and 11 when going from 12 periods to 10.
				for (I = CurrentPeriodList.Count; I <= OrgPeriodList.Count - 1; I++)
				{
					FieldList = FieldList + UnknownFieldArray[I] + "=0," + DebitFieldArray[I] + "=0," + CreditFieldArray[I] + "=0,";
				}
				// Drops the trailing comma left by the loop.
				FieldList = StrUtils.LeftStr(FieldList, (FieldList == null ? 0 : FieldList.Length) - 1);
				SQLString = SQLString + FieldList + " WHERE FinancialYearUniqueId=[AYear]";
				DB.ExecuteNonQueryCommand(SQLString, new object[] { FinancialYearUniqueId });
			}
			else
			{
				// When no periods were removed, only the period count is written; the added
				// columns keep whatever the row holds.
				SQLString = "PARAMETERS ANumberOfPeriods INTEGER, AYear INTEGER; UPDATE BALANCES SET NumberOfPeriods=[ANumberOfPeriods]  WHERE FinancialYearUniqueId=[AYear]";
				DB.ExecuteNonQueryCommand(SQLString, new object[] { CurrentPeriodList.Count, FinancialYearUniqueId });
			}
			// Listeners of balances are told of a modify without a specific balance, since many
			// rows changed.
			DB.NotifyChange(BalanceNotifierTypes, AccountsManagerInterfaceUnit.TAMNotifyEvent.amneModify);
		}

		// AdjustBalancesForFirstPeriodChanges

		// Periods were removed from or added to the start of the financial year,
		// the period columns are shifted accordingly
		internal static void AdjustBalancesForFirstPeriodChanges([In] TAccountsDatabase DB,
																  [In] AccountsManagerInterfaceUnit.IPeriodList OrgPeriodList,
																  [In] AccountsManagerInterfaceUnit.IPeriodList CurrentPeriodList)
		{
			int I;
			int FinancialYearUniqueId;
			int Shift;
			string SQLString;
			string CreditList;
			string DebitList;
			string UnknownList;

			if (DB.Cache.Active)
			{
				throw new Exception("TBalance.AdjustBalancesForFirstPeriodChanges: cache handling is not implemented");
			}

			FinancialYearUniqueId = CurrentPeriodList[0].FinancialYearUniqueId;
			// Shift is the number of first periods removed; a negative value means periods were
			// added at the start.
			Shift = OrgPeriodList.Count - CurrentPeriodList.Count;
			if (Shift > 0)
			{
				// Accumulate the removed first periods into the new first period
				SQLString = "PARAMETERS ANumberOfPeriods INTEGER, AYear INTEGER; UPDATE BALANCES SET NumberOfPeriods=[ANumberOfPeriods], ";
				CreditList = "0";
				DebitList = "0";
				UnknownList = "0";
				// Example: 12 periods cut to 10 gives Shift 2, so indices 0, 1 and 2 are summed
				// into index 0; old period 2, now the first, carries the figures of the two
				// removed periods as well.
				for (I = 0; I <= Shift; I++)
				{
					UnknownList = UnknownList + "+" + UnknownFieldArray[I];
					DebitList = DebitList + "+" + DebitFieldArray[I];
					CreditList = CreditList + "+" + CreditFieldArray[I];
				}
				SQLString = SQLString + UnknownFieldArray[0] + "=(" + UnknownList + ") ," +
										DebitFieldArray[0] + "=(" + DebitList + ") ," +
										CreditFieldArray[0] + "=(" + CreditList + ") " +
										" WHERE FinancialYearUniqueId=[AYear]";
				DB.ExecuteNonQueryCommand(SQLString, new object[] { CurrentPeriodList.Count, FinancialYearUniqueId });

				// Move the remaining periods down and clear the unused columns
				SQLString = "PARAMETERS AYear INTEGER; UPDATE BALANCES SET ";
				// Old indices from Shift+1 onwards move down by Shift; with Shift 2, index 3 goes
				// to 1 and index 11 goes to 9.
				for (I = Shift + 1; I <= OrgPeriodList.Count - 1; I++)
				{
					SQLString = SQLString + UnknownFieldArray[I - Shift] + "=" + UnknownFieldArray[I] + "," +
											DebitFieldArray[I - Shift] + "=" + DebitFieldArray[I] + "," +
											CreditFieldArray[I - Shift] + "=" + CreditFieldArray[I] + ",";
				}
				// Slots from the new count up to the last of the 18 are zeroed.
				for (I = CurrentPeriodList.Count; I <= 17; I++)
				{
					SQLString = SQLString + UnknownFieldArray[I] + "=0," + DebitFieldArray[I] + "=0," + CreditFieldArray[I] + "=0,";
				}
				SQLString = StrUtils.LeftStr(SQLString, (SQLString == null ? 0 : SQLString.Length) - 1);
				SQLString = SQLString + " WHERE FinancialYearUniqueId=[AYear]";
				DB.ExecuteNonQueryCommand(SQLString, new object[] { FinancialYearUniqueId });
			}
			else
			{
				// Move the periods up, new first periods start at zero
				Shift = -Shift;
				// Example: 10 periods grown to 12 gives Shift 2, so indices 0 and 1 become zero,
				// index 2 takes old index 0 and index 11 takes old index 9. With equal counts,
				// every column is assigned to itself.
				SQLString = "PARAMETERS ANumberOfPeriods INTEGER, AYear INTEGER; UPDATE BALANCES SET NumberOfPeriods=[ANumberOfPeriods],  ";
				for (I = 0; I <= CurrentPeriodList.Count - 1; I++)
				{
					if (I - Shift < 0)
					{
						SQLString = SQLString + UnknownFieldArray[I] + "=0," + DebitFieldArray[I] + "=0," + CreditFieldArray[I] + "=0,";
					}
					else
					{
						SQLString = SQLString + UnknownFieldArray[I] + "=" + UnknownFieldArray[I - Shift] + "," +
												DebitFieldArray[I] + "=" + DebitFieldArray[I - Shift] + "," +
												CreditFieldArray[I] + "=" + CreditFieldArray[I - Shift] + ",";
					}
				}
				SQLString = StrUtils.LeftStr(SQLString, (SQLString == null ? 0 : SQLString.Length) - 1);
				SQLString = SQLString + " WHERE FinancialYearUniqueId=[AYear]";
				DB.ExecuteNonQueryCommand(SQLString, new object[] { CurrentPeriodList.Count, FinancialYearUniqueId });
			}
			DB.NotifyChange(BalanceNotifierTypes, AccountsManagerInterfaceUnit.TAMNotifyEvent.amneModify);
		}

		// AdjustBalanceForPeriod

		// Recalculates the debit and credit columns of one period from the ledger entries
		internal static void AdjustBalanceForPeriod([In] TAccountsDatabase DB,
													[In] int AFinancialYearUniqueId,
													[In] int AOrderNumberInFinancialYear)
		{
			string SQLString;

			if (DB.Cache.Active)
			{
				throw new Exception("TBalance.AdjustBalanceForPeriod: cache handling is not implemented");
			}

			// A leftover TEMP_BALANCES is dropped first; any failure, such as the table not
			// existing, is ignored.
			try
			{
				SQLString = "DROP TABLE TEMP_BALANCES";
				DB.ExecuteNonQueryCommand(SQLString);
			}
			catch
			{
				// The temporary table does not exist
			}

			// Debit amounts
			SQLString = "PARAMETERS AFinancialYear INTEGER, AOrderNumber INTEGER; SELECT Sum(LedgerEntries.Amount) AS SumOfAmount, " +
						"LedgerEntries.AccountUniqueId AS AccountUniqueId, Periods.FinancialYearUniqueId AS FinancialYearUniqueId into TEMP_BALANCES " +
						"FROM (Periods INNER JOIN JournalEntries ON Periods.UniqueId = JournalEntries.PeriodUniqueId) INNER JOIN LedgerEntries  " +
						"ON JournalEntries.UniqueId = LedgerEntries.JournalEntryUniqueId WHERE (((LedgerEntries.Amount)>0) AND " +
						"((Periods.FinancialYearUniqueId)=  [AFinancialYear]) AND ((Periods.OrderNumberWithinFinancialYear)=[AOrderNumber])) " +
						"GROUP BY LedgerEntries.AccountUniqueId, Periods.FinancialYearUniqueId";
			// The period's positive amounts, summed per account, go into TEMP_BALANCES, which the
			// SELECT ... INTO creates.
			DB.ExecuteNonQueryCommand(SQLString, new object[] { AFinancialYearUniqueId, AOrderNumberInFinancialYear });
			// The period's debit column is zeroed for every balance of the year first, so accounts
			// with no positive entries end at 0 instead of keeping an old sum. Example: order 3
			// targets Debit4.
			SQLString = "PARAMETERS AFinancialYear INTEGER;UPDATE BALANCES SET BALANCES.Debit" + IntToStr(AOrderNumberInFinancialYear + 1) + " = 0 " +
						" WHERE BALANCES.FinancialYearUniqueId=[AFinancialYear]";
			DB.ExecuteNonQueryCommand(SQLString, new object[] { AFinancialYearUniqueId });
			SQLString = "UPDATE BALANCES INNER JOIN TEMP_BALANCES ON Balances.AccountUniqueId = TEMP_BALANCES.AccountUniqueId AND " +
						"Balances.FinancialYearUniqueId = TEMP_BALANCES.FinancialYearUniqueId SET BALANCES.Debit" +
						IntToStr(AOrderNumberInFinancialYear + 1) + " = TEMP_BALANCES.SumOfAmount";
			DB.ExecuteNonQueryCommand(SQLString);
			SQLString = "DROP TABLE TEMP_BALANCES";
			DB.ExecuteNonQueryCommand(SQLString);

			// Credit amounts
			SQLString = "PARAMETERS AFinancialYear INTEGER, AOrderNumber INTEGER; SELECT Sum(LedgerEntries.Amount) AS SumOfAmount, " +
						"LedgerEntries.AccountUniqueId AS AccountUniqueId, Periods.FinancialYearUniqueId AS FinancialYearUniqueId into TEMP_BALANCES " +
						"FROM (Periods INNER JOIN JournalEntries ON Periods.UniqueId = JournalEntries.PeriodUniqueId) INNER JOIN LedgerEntries  " +
						"ON JournalEntries.UniqueId = LedgerEntries.JournalEntryUniqueId WHERE (((LedgerEntries.Amount)<0) AND " +
						"((Periods.FinancialYearUniqueId)=  [AFinancialYear]) AND ((Periods.OrderNumberWithinFinancialYear)=[AOrderNumber])) " +
						"GROUP BY LedgerEntries.AccountUniqueId, Periods.FinancialYearUniqueId";
			// The same steps repeat for negative amounts, which go into the credit column.
			DB.ExecuteNonQueryCommand(SQLString, new object[] { AFinancialYearUniqueId, AOrderNumberInFinancialYear });
			SQLString = "PARAMETERS AFinancialYear INTEGER;UPDATE BALANCES SET BALANCES.Credit" + IntToStr(AOrderNumberInFinancialYear + 1) + " = 0 " +
						" WHERE BALANCES.FinancialYearUniqueId=[AFinancialYear]";
			DB.ExecuteNonQueryCommand(SQLString, new object[] { AFinancialYearUniqueId });
			SQLString = "UPDATE BALANCES INNER JOIN TEMP_BALANCES ON Balances.AccountUniqueId = TEMP_BALANCES.AccountUniqueId AND " +
						"Balances.FinancialYearUniqueId = TEMP_BALANCES.FinancialYearUniqueId SET BALANCES.Credit" +
						IntToStr(AOrderNumberInFinancialYear + 1) + "= TEMP_BALANCES.SumOfAmount";
			DB.ExecuteNonQueryCommand(SQLString);
			SQLString = "DROP TABLE TEMP_BALANCES";
			DB.ExecuteNonQueryCommand(SQLString);
			DB.NotifyChange(BalanceNotifierTypes, AccountsManagerInterfaceUnit.TAMNotifyEvent.amneModify);
		}

		protected internal override void MakeDBOriginal()
		{
			// There is no stored state to keep for an unsaved balance (id -1) or for one that is
			// only new in the cache, so the base copy is skipped.
			if ((FUniqueId != -1) && !NewInCache)
			{
				base.MakeDBOriginal();
			}
		}

		// CreateFinancialYear
		public enum TCreateFinancialYearMarker : byte { Default = 0 }
		[TIdentifier("CreateFinancialYear")]
		public TBalance(TAccountsDatabase DB,
										int AAccountUniqueId,
										int AFinancialYearUniqueId,
										int NumberOfPeriods
										, [In] TCreateFinancialYearMarker Marker = TCreateFinancialYearMarker.Default) :
										this(DB, TBalanceKind.bkYear, null, null)
		{
			// A new year balance gets one period balance per period, each with opening 0 and the
			// year's current FUniqueId; AddOrModify overwrites the period ids when it allocates an
			// id for the year.
			int I;
			AccountsManagerInterfaceUnit.IAccountsManager AM;
			Currency OpeningAmount;

			AM = DB.AccountsManager;

			FNumberOfPeriods = NumberOfPeriods;
			OpeningAmount = (Currency)0;
			FAccountUniqueId = AAccountUniqueId;
			FFinancialYearUniqueId = AFinancialYearUniqueId;

			// Create periods
			for (I = 0; I <= FNumberOfPeriods - 1; I++)
			{
				FPeriodList.Add(new TBalance(DB, OpeningAmount, FUniqueId, FFinancialYearUniqueId, FAccountUniqueId, NumberOfPeriods, I,
											 null, TCreatePeriodsForFinancialYearMarker.Default));
			}
		}

		// CreatePeriod
		public enum TCreatePeriodMarker : byte { Default = 0 }
		[TIdentifier("CreatePeriod")]
		public TBalance(TAccountsDatabase DB,
										int AAccountUniqueId,
										int AFinancialYearUniqueId,
										int APeriodUniqueId
										, [In] TCreatePeriodMarker Marker = TCreatePeriodMarker.Default) :
										this(DB, TBalanceKind.bkPeriod, null, null)
		{

			FAccountUniqueId = AAccountUniqueId;
			FFinancialYearUniqueId = AFinancialYearUniqueId;
			FPeriodUniqueId = APeriodUniqueId;
		}

		public override void Dispose()
		{
			// Disposed_ makes a second call a no-op; the list and the extended info are dropped
			// before the base class disposes.
			if (!Disposed_)
			{
				FPeriodList = null;
				FExtendedTableInfo = null;
				base.Dispose();
				Disposed_ = true;
			}
		}

		public AccountsManagerInterfaceUnit.IBalance GetPeriodBalance(int AOrderNumberWithinFinancialYear)
		{
			// Only years own periods; AOrderNumberWithinFinancialYear is the 0-based position in
			// FPeriodList.
			if (FKind != TBalanceKind.bkYear)
			{
				throw new Exception("TBalance.GetPeriodBalance Cannot fetch period balance from period.");
			}

			return (AccountsManagerInterfaceUnit.IBalance)FPeriodList.Get(AOrderNumberWithinFinancialYear);
		}

		public static AccountsManagerInterfaceUnit.IBalance GetYearBalance(TAccountsDatabase DB,
															int aAccountUniqueId,
															int aFinancialYearUniqueId)
		{
			AccountsManagerInterfaceUnit.IBalance Result;
			AccountsManagerInterfaceUnit.IBalanceQuery BalanceQuery;
			AccountsManagerInterfaceUnit.IBalanceList BalanceList;

			BalanceQuery = DB.AccountsManager.NewBalanceQuery();
			BalanceQuery.FinancialYearUniqueId = aFinancialYearUniqueId;
			BalanceQuery.AccountUniqueId = aAccountUniqueId;
			BalanceList = DB.AccountsManager.GetBalanceList(BalanceQuery);

			// Null unless the query returns exactly one balance, so no match and several matches
			// look the same to the caller.
			if (BalanceList.Count == 1)
			{
				Result = BalanceList[0];
			}
			else
			{
				Result = null;
			}
			return Result;
		}

		[return: IInterface]
		public override object CreateCopy()
		{
			AccountsDbUnit.TAccountsDatabase DB;
			object Result = null;

			// The database is reached through the accounts manager, which must implement
			// ITaDbQuery.
			DB = (AccountsDbUnit.TAccountsDatabase)((AMTaDbQueryUnit.ITaDbQuery)FAccountsManager).AccountsDatabase;
			// A fresh object of the same kind is built, a year with its own periods, so that
			// Assign can copy period by period into it.
			switch (Kind)
			{
				case TBalanceKind.bkYear: Result = new TBalance(DB, FAccountUniqueId, FFinancialYearUniqueId, FNumberOfPeriods, TCreateFinancialYearMarker.Default); break;
				case TBalanceKind.bkPeriod: Result = new TBalance(DB, FAccountUniqueId, FFinancialYearUniqueId, FPeriodUniqueId, TCreatePeriodMarker.Default); break;
			}

			GetInstance((AccountsManagerInterfaceUnit.IBalance)Result).Assign(this);

			return Result;
		}

		// Assign
		public override void Assign(TBaseItemClass Source)
		{
			int I;
			TBalance TempSource;

			base.Assign(Source);

			// Kind is not copied; the target keeps the kind it was built with.
			TempSource = (TBalance)Source;
			FAccountUniqueId = TempSource.FAccountUniqueId;
			FUniqueId = TempSource.FUniqueId;
			FOpening = TempSource.FOpening;
			FLedgerEntriesDebit = TempSource.FLedgerEntriesDebit;
			FLedgerEntriesCredit = TempSource.FLedgerEntriesCredit;
			FUnknownLedgerEntries = TempSource.FUnknownLedgerEntries;
			FOpeningQuantity = TempSource.FOpeningQuantity;
			FClosingQuantity = TempSource.FClosingQuantity;

			FFinancialYearUniqueId = TempSource.FFinancialYearUniqueId;
			FPeriodUniqueId = TempSource.FPeriodUniqueId;

			FOrderNumberInFinancialYear = TempSource.FOrderNumberInFinancialYear;
			FNumberOfPeriods = TempSource.FNumberOfPeriods;

			// The FDB copies are copied too, so the target sees the same pending differences as
			// the source.
			FDBOpening = TempSource.FDBOpening;
			FDBLedgerEntriesDebit = TempSource.FDBLedgerEntriesDebit;
			FDBLedgerEntriesCredit = TempSource.FDBLedgerEntriesCredit;
			FDBUnknownLedgerEntries = TempSource.FDBUnknownLedgerEntries;

			if (TempSource.FPeriodList != null)
			{
				// Periods are matched by index up to this object's count, so the source needs at
				// least as many periods.
				for (I = 0; I <= FPeriodList.GetCount() - 1; I++)
				{
					GetInstance((AccountsManagerInterfaceUnit.IBalance)FPeriodList.Get(I)).Assign(GetInstance((AccountsManagerInterfaceUnit.IBalance)TempSource.FPeriodList.Get(I)));
				}
			}
		}

		public void AddUnknownLedgerEntries(TAccountsDatabase DB, Currency Value)
		{
			// The FDB unknown is set equal to the new value, so Modify sees no closing change and
			// adjusts no other balance. Example: an unknown of 20 plus 5 gives 25 in both fields.
			MakeDBOriginal();
			FUnknownLedgerEntries += Value;
			FDBUnknownLedgerEntries = FUnknownLedgerEntries;
			Modify(DB);
		}

		public static void AddCachedBalance(AccountsManagerInterfaceUnit.IBalance Balance,
											TAccountsDatabase DB)
		{
			if (DB.Cache.Active)
			{
				// Refused while the cache is active; Add is then called directly, skipping the -1
				// id check of AddOrModify.
				throw new Exception("TBalance.AddBalance: This method is not allowed when the cache is active.");
			}
			GetInstance(Balance).Add(DB);
		}

		public static void AddOrModify(AccountsManagerInterfaceUnit.IBalance Balance,
									   AccountsDbUnit.TAccountsDatabase DB)
		{
			GetInstance(Balance).AddOrModify(DB);
		}

		public static void Delete(AccountsManagerInterfaceUnit.IBalance Balance,
								  TAccountsDatabase DB)
		{
		}

		// AddBalancesForAccount
		public static void AddBalancesForAccount(TAccountsDatabase DB, [In] AccountsManagerInterfaceUnit.IAccount Account, int FinancialYearUniqueId, int NumberOfPeriods)
		{
			TBalance LocalBalance;
			AccountsManagerInterfaceUnit.IBalance WorkBalance;

			AccountsManagerInterfaceUnit.IAccountsManager AccountsManager = DB.AccountsManager;

			// A year balance with one zero-opening period per period is built and then stored
			// through AddOrModify.
			WorkBalance = new TBalance(DB, Account.UniqueId, FinancialYearUniqueId, NumberOfPeriods, TCreateFinancialYearMarker.Default);
			LocalBalance = GetInstance(WorkBalance);
			LocalBalance.MakeDBOriginal();
			LocalBalance.AddOrModify(DB);
		}

		// Tests whether a period number is a member of a Delphi set of byte
		private static bool InPeriodNumberSet(byte[] PeriodNumbers, int PeriodNumber)
		{
			// Delphi stores a set of byte as a bit array: number n is bit n & 7 of byte n >> 3.
			// Example: 10 is bit 2 of byte 1. A null array, a negative number or a number past the
			// array gives false.
			if ((PeriodNumbers == null) || (PeriodNumber < 0) || ((PeriodNumber >> 3) >= PeriodNumbers.Length))
			{
				return false;
			}
			return (PeriodNumbers[PeriodNumber >> 3] & (1 << (PeriodNumber & 7))) != 0;
		}

		public static void AddBalancesForAccount(TAccountsDatabase DB,
				[In] AccountsManagerInterfaceUnit.IAccount Account,
					AccountsManagerInterfaceUnit.IPeriodList Periods,
				[In] byte[] ExistingPeriodNumbers)
		{
			int I;
			bool FoundItem;
			AccountsManagerInterfaceUnit.IPeriod LocalPeriod;
			AccountsManagerInterfaceUnit.IAccountsManager AccountsManager;
			AccountsManagerInterfaceUnit.IBalanceQuery BalanceQuery;
			AccountsManagerInterfaceUnit.IBalance LocalBalance;
			Currency WorkOpening = (Currency)0;

			// Walks the periods in order, carrying WorkOpening forward as the running closing;
			// FoundItem flips at the first period handled, which sets the starting value.
			if (Periods.Count != 0)
			{
				AccountsManager = DB.AccountsManager;
				FoundItem = false;

				for (I = 0; I <= Periods.Count - 1; I++)
				{
					LocalPeriod = Periods[I];
					if (InPeriodNumberSet(ExistingPeriodNumbers, LocalPeriod.PeriodNumber))
					{
						// fetch balance for period and update
						BalanceQuery = AccountsManager.NewBalanceQuery();
						BalanceQuery.AccountUniqueId = Account.UniqueId;
						BalanceQuery.PeriodUniqueId = LocalPeriod.UniqueId;

						// A period listed as existing must have a balance; the first entry of the
						// query result is used.
						LocalBalance = AccountsManager.GetBalanceList(BalanceQuery)[0];
						if (FoundItem == false)
						{
							// The first existing period keeps its own opening and only supplies
							// its closing to the next period.
							WorkOpening = LocalBalance.Closing;
							FoundItem = true;
						}
						else
						{
							LocalBalance.Opening = WorkOpening;
							// Except on the last period, the FDB opening is aligned so the store
							// does not treat the new opening as a change; on the last period the
							// difference remains and is propagated.
							if (I != Periods.Count - 1)
							{
								GetInstance(LocalBalance).FDBOpening = WorkOpening;
							}
							WorkOpening = LocalBalance.Closing;
							GetInstance(LocalBalance).AddOrModify(DB);
						}

					} else {
						LocalBalance = new TBalance(DB,
																Account.UniqueId, LocalPeriod.FinancialYearUniqueId,
																LocalPeriod.UniqueId, TCreatePeriodMarker.Default);
						if (FoundItem == false)
						{
							{
								// For the first period handled, the account's balance for the
								// first period's year supplies the opening when it exists;
								// otherwise the new balance's own opening is used.
								var withTempVar = Account[Periods[0].FinancialYearUniqueId];
								if (withTempVar != null)
								{
									// Get current LastYear closing balance
									WorkOpening = withTempVar.Opening;
								}
								else
								{
									// Get the current openingbalance
									WorkOpening = LocalBalance.Opening;
								}
							}
							FoundItem = true;
						}

						if (I != Periods.Count - 1)
						{
							// assign opening balance
							LocalBalance.Opening = WorkOpening;
							GetInstance(LocalBalance).FDBOpening = WorkOpening;
						}
						else
						{
							GetInstance(LocalBalance).AddOrModify(DB);
						}
					}
				}
			}
		}


		public static void AddBalancesForAccount([In] TAccountsDatabase DB,
												 [In] AccountsManagerInterfaceUnit.IAccount Account,
												 AccountsManagerInterfaceUnit.IFinancialYearList FinancialYears,
												 AccountsManagerInterfaceUnit.IPeriodList Periods)
		{
			int I, NumberOfPeriods;
			AccountsManagerInterfaceUnit.IAccountsManager AccountsManager = DB.AccountsManager;

			for (I = 0; I <= FinancialYears.Count - 1; I++)
			{
				NumberOfPeriods = Periods.GetNumberOfPeriodsInFinancialYear(FinancialYears[I].UniqueId);
				// Every year must have at least one period; a year with none stops the loop with
				// an exception.
				if (NumberOfPeriods > 0)
				{
					AddBalancesForAccount(DB, Account, FinancialYears[I].UniqueId, NumberOfPeriods);
				} else {
					throw new Exception("TBalance.AddBalancesForAccount: Number of periods in financialyear cannot be 0.");
				}
			}
		}

		public static void DeleteBalancesForAccountInCache(TAccountsDatabase DB,
														   int aAccountUniqueId)
		{
			int I;
			AccountsManagerInterfaceUnit.IBalanceList BalanceList;

			if (DB.Cache.Active)
			{
				// Balances are only flagged as deleted in the cache; nothing is written to the
				// table here.
				BalanceList = DB.Cache.Balances;
				for (I = 0; I <= BalanceList.Count - 1; I++)
				{
					if (BalanceList[I].AccountUniqueId == aAccountUniqueId)
					{
						GetInstance(BalanceList[I]).DeletedInCache = true;
					}
				}
			}
		}

		public static void ModifyLedgerEntryPeriodValue(AccountsDbUnit.TAccountsDatabase DB,
														int AccountUniqueId,
														int PeriodUniqueId,
														Currency Value,
														bool LedgerDeletedOrReset)
		{
			// A zero amount changes nothing, so the method returns before any checks.
			if (Value != (Currency)0)
			{
				if (PeriodUniqueId == -1)
				{
					throw new Exception("TBalance.ModifyLedgerEntryPeriodValue: PeriodUniqueId not initialized.");
				}
				if (AccountUniqueId == -1)
				{
					throw new Exception("TBalance.ModifyLedgerEntryPeriodValue: AccountUniqueId not initialized.");
				}

				AccountsManagerInterfaceUnit.IAccountsManager AM;
				AccountsManagerInterfaceUnit.IBalance LocalBalance;
				AccountsManagerInterfaceUnit.IBalance YearBalance;
				AccountsManagerInterfaceUnit.IBalanceQuery BalanceQuery;
				AccountsManagerInterfaceUnit.IBalanceList BalanceList;

				AM = DB.AccountsManager;

				if (DB.Cache.Active)
				{
					// A cached period is copied, so edits reach the cache only through
					// AddOrModifyBalance.
					LocalBalance = DB.Cache.GetPeriodBalance(PeriodUniqueId, AccountUniqueId, out YearBalance);
					if (LocalBalance != null)
					{
						LocalBalance = (AccountsManagerInterfaceUnit.IBalance)GetInstance(LocalBalance).CreateCopy();
					}
				}
				else
				{
					LocalBalance = null;
				}

				if (LocalBalance == null)
				{
					BalanceQuery = AM.NewBalanceQuery();
					BalanceQuery.AccountUniqueId = AccountUniqueId;
					BalanceQuery.PeriodUniqueId = PeriodUniqueId;
					BalanceList = AM.GetBalanceList(BalanceQuery);
					LocalBalance = BalanceList.GetPeriodBalance(AccountUniqueId, PeriodUniqueId);
				}

				// When the period has no balance yet, a new one is created and the amount goes
				// wholly to credit when negative or to debit when positive.
				if (LocalBalance == null)
				{
					LocalBalance = new TBalance(DB, AccountUniqueId, AM.GetFinancialYearUniqueIdFromPeriodUniqueId(PeriodUniqueId), PeriodUniqueId,
												TCreatePeriodMarker.Default);
					if (Value < (Currency)0)
					{
						LocalBalance.LedgerEntriesCredit = Value;
					}
					else
					{
						LocalBalance.LedgerEntriesDebit = Value;
					}
				}
				else // LocalBalance <> null
				{
					// When the ledger entry is deleted or reset, the sides swap: a negative amount
					// is added to debit and a positive one to credit. Example: a Value of -200
					// lowers debit by 200.
					if (LedgerDeletedOrReset)
					{
						if (Value < (Currency)0)
						{
							LocalBalance.LedgerEntriesDebit = LocalBalance.LedgerEntriesDebit + Value;
						}
						else
						{
							LocalBalance.LedgerEntriesCredit = LocalBalance.LedgerEntriesCredit + Value;
						}
					}
					else
					{
							// Otherwise a negative amount adds to credit and a positive one to
							// debit, which keeps credit negative.
							if (Value < (Currency)0)
							{
								LocalBalance.LedgerEntriesCredit = LocalBalance.LedgerEntriesCredit + Value;
							}
							else
							{
								LocalBalance.LedgerEntriesDebit = LocalBalance.LedgerEntriesDebit + Value;
							}
					}
				}
				AM.AddOrModifyBalance(LocalBalance);

				BalanceQuery = null;
				BalanceList = null;
				LocalBalance = null;
			}
		}

		public static TBalance GetInstance(AccountsManagerInterfaceUnit.IBalance Balance)
		{
			return (TBalance)((AMConstantsUnit.IGetInstance)Balance).GetInstance();
		}

		public static void SetPeriodUniqueId(AccountsManagerInterfaceUnit.IBalance Balance,
											 int aPeriodUniqueId)
		{
			GetInstance(Balance).FPeriodUniqueId = aPeriodUniqueId;
		}

		// UpdateOtherBalances
		public static void UpdateOtherBalances(TBalance Balance, TAccountsDatabase DB)
		{

			// Nothing happens unless at least one amount differs from its stored copy, and the
			// copies are reset at the end, so a second call does nothing.
			if ((Balance.FOpening != Balance.FDBOpening)
					|| (Balance.FLedgerEntriesDebit != Balance.FDBLedgerEntriesDebit)
					|| (Balance.FLedgerEntriesCredit != Balance.FDBLedgerEntriesCredit)
					|| (Balance.FUnknownLedgerEntries != Balance.FDBUnknownLedgerEntries))
			{

				switch (Balance.Kind)
				{
					case TBalanceKind.bkYear:
						// Example: a year closing of 1000 against a stored 900 adds 100 to the
						// opening of the account's balances in all later years.
						if (Balance.GetClosing() != Balance.GetDBClosing())
						{
							UpdateDependentOpeningBalances(DB, Balance.FFinancialYearUniqueId, Balance.FAccountUniqueId,
									Balance.GetClosing() - Balance.GetDBClosing());
						}
						// A changed year opening is balanced through the previous year's
						// last-period unknown, so that year's closing meets the new opening.
						if (Balance.FOpening != Balance.FDBOpening)
						{
							UpdateLastYearUnknown(DB, Balance.FFinancialYearUniqueId, Balance.FAccountUniqueId, Balance.FOpening - Balance.FDBOpening);
						}
						break;
					case TBalanceKind.bkPeriod:
						// A period's opening change goes to the previous period's unknown; a
						// closing change goes to later years and, in the cache, to the later
						// periods of this year.
						if (Balance.FOpening != Balance.FDBOpening)
						{
							UpdatePreviousPeriodUnknown(DB, Balance);
						}
						if (Balance.GetClosing() != Balance.GetDBClosing())
						{
							UpdateDependentOpeningBalances(DB, Balance.FFinancialYearUniqueId, Balance.FAccountUniqueId,
									Balance.GetClosing() - Balance.GetDBClosing());
							UpdateNextPeriodsOpening(DB, Balance);
						}
						break;
				}

				Balance.AssignDbFields();
			}
		}

		// UpdateOpeningBalances

		// Updates the opening balances of all balance type accounts from the closing
		// balances of the previous year, and the last period of the current year from the next year
		public static void UpdateOpeningBalances(AccountsDbUnit.TAccountsDatabase DB,
												 int CurrentFinancialYearUniqueId)
		{

			if (DB.Cache.Active)
			{
				throw new Exception("TBalance.UpdateOpeningBalances: cache handling is not implemented");
			}

			string SQLString;
			AccountsManagerInterfaceUnit.IAccountsManager AM;
			AccountsManagerInterfaceUnit.IFinancialYear PreviousFinancialYear;
			AccountsManagerInterfaceUnit.IFinancialYear CurrentFinancialYear;
			AccountsManagerInterfaceUnit.IFinancialYear NextFinancialYear;
			AccountsManagerInterfaceUnit.IFinancialYearList FinancialYearList;

			AM = DB.AccountsManager;

			// Update opening balances for balance sheet accounts to be the same as the last years,
			// that is; revenue or capital opening balance is unchanged, accumulated and outstanding
			// items are updated from last years

			SQLString = "PARAMETERS AYear1 INTEGER, AYear2 INTEGER;" +
						"UPDATE (Balances INNER JOIN Balances AS Balances_1 ON " +
						"Balances.AccountUniqueId = Balances_1.AccountUniqueId) " +
						"INNER JOIN Accounts ON " +
						"Balances.AccountUniqueId = Accounts.UniqueId " +
						"SET Balances.OpeningBalance = Balances_1.OpeningBalance";
			// Period columns 1..18 are added to the opening balance
			for (var I = 0; I <= 18 - 1; I++)
			{
				// Builds one expression: the previous opening plus the credit, debit and unknown
				// columns of all 18 periods, which is the previous year's closing.
				SQLString = SQLString + " + Balances_1." + CreditFieldArray[I] +
												 " + Balances_1." + DebitFieldArray[I] +
												 " + Balances_1." + UnknownFieldArray[I];
			}
			// AYear1 is the year being updated and AYear2 the previous year; only rows whose
			// Accounts.AccountType is 0 are changed.
			SQLString = SQLString + " WHERE (Balances.FinancialYearUniqueId = [AYear1] AND " +
									" Balances_1.FinancialYearUniqueId = [AYear2] AND Accounts.AccountType =0)";


			FinancialYearList = AM.GetFinancialYearList(AM.NewFinancialYearQuery());

			CurrentFinancialYear = FinancialYearList.GetFinancialYearByUniqueId(CurrentFinancialYearUniqueId);
			{
				var withTempVar = TFinancialYearList.GetInstance(FinancialYearList);
				PreviousFinancialYear = withTempVar.GetPreviousYear(CurrentFinancialYearUniqueId);
			}
			// The first year has no previous year, so its openings are left unchanged.
			if (PreviousFinancialYear != null)
			{
				DB.ExecuteNonQueryCommand(SQLString, new object[] { CurrentFinancialYear.UniqueId, PreviousFinancialYear.UniqueId });
			}

			// Update the unknown field of the last period of this year
			{
				var withTempVar = TFinancialYearList.GetInstance(FinancialYearList);
				NextFinancialYear = withTempVar.GetNextYear(CurrentFinancialYearUniqueId);
			}
			if (NextFinancialYear != null)
			{
				// The current year's last unknown column is set to the next year's opening minus
				// this year's opening. Example: with 12 periods it writes Unknown12.
				SQLString  =	"PARAMETERS AYear1 INTEGER, AYear2 INTEGER;" +
								"UPDATE (Balances INNER JOIN Balances AS Balances_1 ON " +
								"Balances.AccountUniqueId = Balances_1.AccountUniqueId) " +
								"INNER JOIN Accounts ON " +
								"Balances.AccountUniqueId = Accounts.UniqueId " +
								"SET Balances.Unknown" + IntToStr(CurrentFinancialYear.GetPeriodList().Count) + " = " +
								 "Balances_1.OpeningBalance-Balances.OpeningBalance " +
								 "WHERE (Balances.FinancialYearUniqueId = [AYear1] AND " +
								 "Balances_1.FinancialYearUniqueId = [AYear2] AND Accounts.AccountType =0)";

				DB.ExecuteNonQueryCommand(SQLString, new object[] { CurrentFinancialYearUniqueId, NextFinancialYear.UniqueId });
			}
			DB.NotifyChange(BalanceNotifierTypes, AccountsManagerInterfaceUnit.TAMNotifyEvent.amneModify);
		}

		// UpdateBalancesAfterFYChange

		// Consider changes in period list. Balances for start and end period
		// has to be adjusted since mid-way balances, figures are
		// accumulated into first and last period of each fiscal year
		public static void UpdateBalancesAfterFYChange([In] TAccountsDatabase DB,
															[In] AccountsManagerInterfaceUnit.IPeriodList OrgPeriodList,
															[In] AccountsManagerInterfaceUnit.IPeriodList CurrentPeriodList)
		{
			int LocalFinancialYear;
			int LocalPeriodNumber;

			int OrgMaxCount;
			int MaxCount;
			bool CountChanged;
			bool EndChanged;
			bool FirstPeriodChanged;

			// Only table rows are rewritten, so the cache must be off.
			if (DB.Cache.Active)
			{
				throw new Exception("Cannot have cache enabled when updating FinancialYears...");
			}

			if (OrgPeriodList.Count != 0)
			{
				OrgMaxCount = OrgPeriodList.Count - 1;
				MaxCount = CurrentPeriodList.Count - 1;
				CountChanged = OrgPeriodList.Count != CurrentPeriodList.Count;
				// Only the first and last periods are compared, by their begin and end dates; the
				// periods in between are not inspected.
				FirstPeriodChanged = OrgPeriodList[0].BeginDate != CurrentPeriodList[0].BeginDate ||
									 OrgPeriodList[0].EndDate != CurrentPeriodList[0].EndDate;
				EndChanged = OrgPeriodList[OrgMaxCount].BeginDate != CurrentPeriodList[MaxCount].BeginDate ||
							 OrgPeriodList[OrgMaxCount].EndDate != CurrentPeriodList[MaxCount].EndDate;

				// Has the number of periods changed?
				if (CountChanged)
				{
					// A count change is handled at the end, at the start or at both, depending on
					// which boundary period moved; each routine reads the counts of both lists.
					if (EndChanged)
					{
						AdjustBalancesForEndPeriodChanges(DB, OrgPeriodList, CurrentPeriodList);
					}

					if (FirstPeriodChanged)
					{
						AdjustBalancesForFirstPeriodChanges(DB, OrgPeriodList, CurrentPeriodList);
					}
				}

				// Did the end date of the last period move backwards?
				if (EndChanged && (OrgPeriodList[OrgMaxCount].EndDate > CurrentPeriodList[MaxCount].EndDate))
				{
					// When the year now ends earlier, the last period's debit and credit are
					// rebuilt from the ledger entries through AdjustBalanceForPeriod, which is
					// passed the period's PeriodNumber.
					LocalFinancialYear = CurrentPeriodList[MaxCount].FinancialYearUniqueId;
					LocalPeriodNumber = CurrentPeriodList[MaxCount].PeriodNumber;
					AdjustBalanceForPeriod(DB,
										   LocalFinancialYear,
										   LocalPeriodNumber);
				}
			}
		}

		// ChangedAccountTypeUpdateBalances
		public static void ChangedAccountTypeUpdateBalances([In] TAccountsDatabase DB,
															 int AAccountUniqueId,
															 AccountsManagerInterfaceUnit.TAccountType AOldAccountType,
															 AccountsManagerInterfaceUnit.TAccountType ANewAccountType)
		{
			int I, J;
			AccountsManagerInterfaceUnit.IAccountsManager AccountsManager;
			AccountsManagerInterfaceUnit.IBalanceQuery BalanceQuery;
			AccountsManagerInterfaceUnit.IBalanceList BalanceList;
			AccountsManagerInterfaceUnit.IBalance LocalBalance1;
			AccountsManagerInterfaceUnit.IBalance LocalBalance2;
			AccountsManagerInterfaceUnit.IFinancialYear LocalFinancialYear;
			AccountsManagerInterfaceUnit.IFinancialYearQuery FinancialYearQuery;
			AccountsManagerInterfaceUnit.IFinancialYearList FinancialYearList;
			Currency WorkLastClosing;

			// Nothing happens when the type is unchanged; only the income-to-balance and
			// balance-to-income pairs change any balance.
			if (AOldAccountType != ANewAccountType)
			{
				AccountsManager = DB.AccountsManager;

				FinancialYearQuery = AccountsManager.NewFinancialYearQuery();
				// Years are sorted by begin date ascending, so WorkLastClosing carries each year's
				// closing into the next year.
				FinancialYearQuery.SortOrder = AccountsManagerInterfaceUnit.TFinancialYearSortOrder.fysoBeginDate;
				FinancialYearQuery.SortDirection = AccountsManagerInterfaceUnit.TSortDirection.sdAscending;
				FinancialYearList = AccountsManager.GetFinancialYearList(FinancialYearQuery);

				if (FinancialYearList.Count != 0)
				{
					BalanceQuery = AccountsManager.NewBalanceQuery();
					BalanceQuery.AccountUniqueId = AAccountUniqueId;
					BalanceQuery.FinancialYearList = FinancialYearList;
					BalanceList = AccountsManager.GetBalanceList(BalanceQuery);

					// Update balances according to old/previous account type and new account type
					if (AOldAccountType == AccountsManagerInterfaceUnit.TAccountType.atIncome &&
							ANewAccountType == AccountsManagerInterfaceUnit.TAccountType.atBalance)
					{
						WorkLastClosing = (Currency)0;
						for (I = 0; I <= FinancialYearList.Count - 1; I++)
						{
							LocalFinancialYear = FinancialYearList[I];
							LocalBalance1 = null;
							// A linear search finds the account's balance for this year; years
							// without one are skipped and do not reset WorkLastClosing.
							for (J = 0; J <= BalanceList.Count - 1; J++)
							{
								if (LocalFinancialYear.UniqueId == BalanceList[J].FinancialYearUniqueId)
								{
									LocalBalance1 = BalanceList[J];
									break;
								}
							}
							if (LocalBalance1 != null)
							{
								// The first year keeps its opening and only supplies its closing.
								if (I > 0)
								{
									// The closing is saved first and set again after the opening
									// change, so the year and first-period openings take the
									// previous closing while the unknown absorbs the difference.
									// Example: a closing of 300 with the opening raised from 0 to
									// 120 lowers the unknown by 120 and keeps the closing at 300.
									Currency WorkClosing = LocalBalance1.Closing;
									LocalBalance1.Opening = WorkLastClosing;
									GetInstance(LocalBalance1).FDBOpening = LocalBalance1.Opening;
									LocalBalance2 = LocalBalance1[0];
									LocalBalance2.Opening = WorkLastClosing;
									GetInstance(LocalBalance2).FDBOpening = WorkLastClosing;
									LocalBalance1.Closing = WorkClosing;
									AddOrModify(LocalBalance1, DB);
								}
								WorkLastClosing = LocalBalance1.Closing;
							}
						}
					}
					else if (AOldAccountType == AccountsManagerInterfaceUnit.TAccountType.atBalance &&
							 ANewAccountType == AccountsManagerInterfaceUnit.TAccountType.atIncome)
					{
						for (I = 0; I <= BalanceList.Count - 1; I++)
						{
							LocalBalance1 = BalanceList[I];
							// Each year's opening drops to 0 while the saved closing is restored,
							// so the unknown takes up the former opening. Example: an opening of
							// 80 and a closing of 300 end with the unknown 80 higher and the
							// closing still at 300.
							WorkLastClosing = LocalBalance1.Closing;
							LocalBalance1.Opening = (Currency)0;
							GetInstance(LocalBalance1).FDBOpening = (Currency)0;
							LocalBalance2 = LocalBalance1[0];
							LocalBalance2.Opening = (Currency)0;
							GetInstance(LocalBalance2).FDBOpening = (Currency)0;
							LocalBalance1.Closing = WorkLastClosing;
							AddOrModify(LocalBalance1, DB);
						}
					}
				}
			}
		}

		// The notifier set that holds only the balances
		private static AccountsManagerInterfaceUnit.TAMNotifierInterfaceTypeSet BalanceNotifierTypes
		{
			get
			{
				// Delphi sets are bit masks, so the set holding only amnitBalances is 1 shifted
				// left by that member's ordinal.
				return (AccountsManagerInterfaceUnit.TAMNotifierInterfaceTypeSet)(1 << (int)AccountsManagerInterfaceUnit.TAMNotifierInterfaceType.amnitBalances);
			}
		}
}
}
