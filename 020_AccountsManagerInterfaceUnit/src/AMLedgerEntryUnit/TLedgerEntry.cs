/*
 * Holds one row of the LedgerEntries table and exposes it through ILedgerEntry, whose explicit
 * members forward to the internal accessors. An entry is built either from the current row of an
 * OleDbDataReader, using column ordinals resolved once by TFieldIndex, or blank with -1 ids
 * meaning not yet stored. AddOrModify inserts or updates the row through stored procedures and
 * then books amount changes into period balances through TBalance. FDBAccountUniqueId and
 * FDBAmount record what the balances already contain, so AssignDbFields must follow every save.
 * Delete and ResetValue reverse the booked amount, and accounting objects are either loaded lazily
 * or filled in bulk from a joined reader.
 */
#pragma warning disable 1717

using AccountsManagerInterfaceUnit;

namespace AMLedgerEntryUnit
{
	using System;
	using System.Data;
	using System.Data.OleDb;
	using System.Reflection;
	using System.Runtime.InteropServices;
	using AccountsDbUnit;
	using AMAccountUnit;
	using AMAccountingObjectUnit;
	using AMBalanceUnit;
	using AMConstantsUnit;
	using AMExtendedTableInfoUnit;
	using Borland.Delphi;
	using Borland.Delphi.Units;
	using Borland.Vcl;
	using Borland.Vcl.Units;
	using HighestUsedUniqueIdsUnit;
	using static Borland.Delphi.Units.System;
	using Path = System.IO.Path;

	using static System.Runtime.CompilerServices.RuntimeHelpers;

	[TUnitNameAttribute("AMLedgerEntryUnit")]
	public partial class TLedgerEntry : ILedgerEntry, IGetInstance, IExtendedTableInfo, IDisposable
	{
		internal IAccountsManager FAccountsManager;
		internal IAMExtendedTableInfo FExtendedTableInfo;
		internal int FUniqueId;
		internal int FJournalEntryUniqueId;
		internal int FOrderNumberWithinJournalEntry;
		internal int FAccountUniqueId;
		internal string FLedgerEntryText;
		internal TDateTime FLedgerEntryDate;
		internal Currency FAmount;
		/// <summary>
		/// Amount already booked into the balances. AddOrModify books only the difference FAmount -
		/// FDBAmount.
		/// </summary>
		internal Currency FDBAmount;
		internal string FLedgerEntrySignature;
		internal TLedgerEntryStatus FLedgerEntryStatus;
		/// <summary>
		/// Account the booked amount sits on. A value different from FAccountUniqueId means the
		/// account changed since the last load or save.
		/// </summary>
		internal int FDBAccountUniqueId;
		/// <summary>
		/// Stays null until GetAccountingObjectList or FillAccountingObjectList assigns it.
		/// </summary>
		internal IAccountingObjectList? FAccountingObjectList;
		internal Currency FQuantity;

		internal int GetUniqueId()
		{
			return FUniqueId;
		}

		int ILedgerEntry.GetUniqueId() { return GetUniqueId(); }

		internal int GetJournalEntryUniqueId()
		{
			return FJournalEntryUniqueId;
		}

		int ILedgerEntry.GetJournalEntryUniqueId() { return GetJournalEntryUniqueId(); }

		internal void SetJournalEntryUniqueId(int AJournalEntryUniqueId)
		{
			FJournalEntryUniqueId = AJournalEntryUniqueId;
		}

		void ILedgerEntry.SetJournalEntryUniqueId(int AJournalEntryUniqueId) { SetJournalEntryUniqueId(AJournalEntryUniqueId); }

		internal int GetOrderNumberWithinJournalEntry()
		{
			return FOrderNumberWithinJournalEntry;
		}

		int ILedgerEntry.GetOrderNumberWithinJournalEntry() { return GetOrderNumberWithinJournalEntry(); }

		internal void SetOrderNumberWithinJournalEntry(int AOrderNumberWithinJournalEntry)
		{
			FOrderNumberWithinJournalEntry = AOrderNumberWithinJournalEntry;
		}

		void ILedgerEntry.SetOrderNumberWithinJournalEntry(int AOrderNumberWithinJournalEntry) { SetOrderNumberWithinJournalEntry(AOrderNumberWithinJournalEntry); }

		internal int GetAccountUniqueId()
		{
			return FAccountUniqueId;
		}

		int ILedgerEntry.GetAccountUniqueId() { return GetAccountUniqueId(); }

		internal void SetAccountUniqueId(int AAccountUniqueId)
		{
			FAccountUniqueId = AAccountUniqueId;
		}

		void ILedgerEntry.SetAccountUniqueId(int AAccountUniqueId) { SetAccountUniqueId(AAccountUniqueId); }

		internal string GetLedgerEntryText()
		{
			return FLedgerEntryText;
		}

		string ILedgerEntry.GetLedgerEntryText() { return GetLedgerEntryText(); }

		internal void SetLedgerEntryText([In] string ALedgerEntryText)
		{
			// Trims the text, then keeps at most the first 100 characters (Copy is 1-based). For
			// example, "  Rent  " is stored as "Rent".
			FLedgerEntryText = Copy(SysUtils.Trim(ALedgerEntryText), 1, 100);
		}

		void ILedgerEntry.SetLedgerEntryText(string ALedgerEntryText) { SetLedgerEntryText(ALedgerEntryText); }

		[return: TDate]
		internal TDateTime GetLedgerEntryDate()
		{
			return FLedgerEntryDate;
		}

		TDateTime ILedgerEntry.GetLedgerEntryDate() { return GetLedgerEntryDate(); }

		internal void SetLedgerEntryDate([TDate] TDateTime ALedgerEntryDate)
		{
			FLedgerEntryDate = ALedgerEntryDate;
		}

		void ILedgerEntry.SetLedgerEntryDate(TDateTime ALedgerEntryDate) { SetLedgerEntryDate(ALedgerEntryDate); }

		internal Currency GetAmount()
		{
			return FAmount;
		}

		Currency ILedgerEntry.GetAmount() { return GetAmount(); }

		internal void SetAmount(Currency AAmount)
		{
			FAmount = AAmount;
		}

		void ILedgerEntry.SetAmount(Currency AAmount) { SetAmount(AAmount); }

		internal string GetLedgerEntrySignature()
		{
			return FLedgerEntrySignature;
		}

		string ILedgerEntry.GetLedgerEntrySignature() { return GetLedgerEntrySignature(); }

		internal void SetLedgerEntrySignature([In] string ALedgerEntrySignature)
		{
			// Same trimming as the entry text, but capped at 80 characters.
			FLedgerEntrySignature = Copy(SysUtils.Trim(ALedgerEntrySignature), 1, 80);
		}

		void ILedgerEntry.SetLedgerEntrySignature(string ALedgerEntrySignature) { SetLedgerEntrySignature(ALedgerEntrySignature); }

		internal TLedgerEntryStatus GetLedgerEntryStatus()
		{
			return FLedgerEntryStatus;
		}

		TLedgerEntryStatus ILedgerEntry.GetLedgerEntryStatus() { return GetLedgerEntryStatus(); }

		internal void SetLedgerEntryStatus(TLedgerEntryStatus ALedgerEntryStatus)
		{
			// The status can only move from the zero value to lesAdded, and only while the entry
			// is unsaved (FUniqueId -1). Any other request is silently ignored.
			if ((FUniqueId == -1) && (FLedgerEntryStatus == 0) && (ALedgerEntryStatus == TLedgerEntryStatus.lesAdded))
			{
				FLedgerEntryStatus = ALedgerEntryStatus;
			}
		}

		void ILedgerEntry.SetLedgerEntryStatus(AccountsManagerInterfaceUnit.TLedgerEntryStatus ALedgerEntryStatus) { SetLedgerEntryStatus(ALedgerEntryStatus); }

		internal bool GetNormal()
		{
			return FLedgerEntryStatus == TLedgerEntryStatus.lesNormal;
		}

		bool ILedgerEntry.GetNormal() { return GetNormal(); }

		internal bool GetAdded()
		{
			return FLedgerEntryStatus == TLedgerEntryStatus.lesAdded;
		}

		bool ILedgerEntry.GetAdded() { return GetAdded(); }

		internal Currency get_Quantity()
		{
			return FQuantity;
		}

		internal void set_Quantity(Currency AQuantity)
		{
			FQuantity = AQuantity;
		}

		internal IAccountingObjectList GetAccountingObjectList()
		{
			IAccountingObjectList result;

			// Lazy load: the first call queries by this entry's FUniqueId and caches the result,
			// and later calls return that cached list. For an unsaved entry the query uses -1.
			if (FAccountingObjectList == null)
			{
				IAccountingObjectQuery AQuery = new TAccountingObjectQuery();
				AQuery.LedgerEntryUniqueId = FUniqueId;
				FAccountingObjectList = FAccountsManager.GetAccountingObjectList(AQuery);
			}

			result = FAccountingObjectList;
			return result;
		}

		IAccountingObjectList ILedgerEntry.GetAccountingObjectList() { return GetAccountingObjectList(); }

		internal object GetInstance()
		{
			return this;
		}

		object IGetInstance.GetInstance() { return GetInstance(); }

		internal void AddLedgerEntry(TAccountsDatabase DB)
		{
			// The new id is drawn before the insert so the row is written with it. The array order
			// must match the stored procedure's parameters, and the status is sent as sbyte.
			FUniqueId = DB.GetNewUniqueId(TUniqueIdName.uinLedgerEntry);
			DB.ExecuteStoredProc("InsertIntoLedgerEntries", new object[] { FUniqueId,
																			  FOrderNumberWithinJournalEntry,
																			  FJournalEntryUniqueId,
																			  FAccountUniqueId,
																			  FLedgerEntryText,
																			  FLedgerEntryDate,
																			  FAmount,
																			  FLedgerEntrySignature,
																			  (sbyte)FLedgerEntryStatus,
																			  FQuantity }, FExtendedTableInfo);
			// Listeners are notified only after the row has been written.
			DB.NotifyChange(this, TAMNotifyEvent.amneInsert, TAMNotifierInterfaceType.amnitLedgerEntries);
		}

		internal void ModifyLedgerEntry(TAccountsDatabase DB)
		{
			// Uses the same parameter order as the insert, and FUniqueId selects the row to
			// update.
			DB.ExecuteStoredProc("UpdateLedgerEntries", new object[] {FUniqueId,
																		   FOrderNumberWithinJournalEntry,
																		   FJournalEntryUniqueId,
																		   FAccountUniqueId,
																		   FLedgerEntryText,
																		   FLedgerEntryDate,
																		   FAmount,
																		   FLedgerEntrySignature,
																		   (sbyte)FLedgerEntryStatus,
																		   FQuantity }, FExtendedTableInfo);
			DB.NotifyChange(this, TAMNotifyEvent.amneModify, TAMNotifierInterfaceType.amnitLedgerEntries);
		}

		internal void AddOrModify(TAccountsDatabase DB, int APeriodUniqueId)
		{
			// An id of -1 means the entry was never saved, so it is inserted; otherwise the row is
			// updated.
			if (FUniqueId == -1)
			{
				AddLedgerEntry(DB);
			}
			else
			{
				ModifyLedgerEntry(DB);

				// If the account/amount has changed, we need to update the balances of the old and new accounts.
				if ((FAccountUniqueId != FDBAccountUniqueId) && (FDBAmount != (Currency)0))
				{
					// A period id of -1 from the caller means it is looked up from the journal
					// entry. It is fetched at most once per call.
					if (APeriodUniqueId == -1)
					{
						APeriodUniqueId = GetPeriodUniqueId();
					}
					TBalance.ModifyLedgerEntryPeriodValue(DB, FDBAccountUniqueId, APeriodUniqueId, -FDBAmount, false);
					FDBAmount = new(0);
				}
			}

			// Books only the difference. For example, with FDBAmount 100 and FAmount 120, +20 is
			// added to the period balance.
			if (FAmount - FDBAmount != (Currency)0)
			{
				if (APeriodUniqueId == -1)
				{
					APeriodUniqueId = GetPeriodUniqueId();
				}
				TBalance.ModifyLedgerEntryPeriodValue(DB, FAccountUniqueId, APeriodUniqueId, FAmount - FDBAmount, false);

				FDBAmount = FAmount;
			}
			// Records the saved account as booked, so the next call compares against this save.
			AssignDbFields();
		}

		internal IExtendedFieldInfo GetExtendedField([In] string FieldName)
		{
			return FExtendedTableInfo.GetField(FieldName);
		}

		IExtendedFieldInfo IExtendedTableInfo.GetExtendedField(string FieldName) { return GetExtendedField(FieldName); }

		internal int GetPeriodUniqueId()
		{
			int result;
			var AccountsManager = FAccountsManager;
			// Looks up the owning journal entry by id and takes the period of the first result.
			// This relies on that journal entry existing.
			IJournalEntryQuery Query = AccountsManager.NewJournalEntryQuery();
			Query.JournalEntryUniqueId = FJournalEntryUniqueId;
			var List = AccountsManager.GetJournalEntryList(Query);
			result = List[0].PeriodUniqueId;

			return result;
		}

		/// <summary>
		/// Marks the current account and amount as already reflected in the balances. It is called
		/// by the constructor and after each save.
		/// </summary>
		internal void AssignDbFields()
		{
			FDBAccountUniqueId = FAccountUniqueId;
			FDBAmount = FAmount;
		}

		protected internal bool Disposed_;

		/// <summary>
		/// Resolves column ordinals once per reader so that many rows can be read by index.
		/// </summary>
		public class TFieldIndex
		{
			public int UniqueIdIndex;
			public int JournalEntryUniqueIdIndex;
			public int OrderNumberWithinJournalEntryIndex;
			public int AccountUniqueIdIndex;
			public int LedgerEntryTextIndex;
			public int LedgerEntryDateIndex;
			public int AmountIndex;
			public int LedgerEntrySignatureIndex;
			public int LedgerEntryStatusIndex;
			public int QuantityIndex;

			public TFieldIndex(OleDbDataReader Reader)
			{
				// In joined queries the bare name may be missing, so a negative result falls back
				// to the "LedgerEntries."-qualified column. The other columns use GetOrdinal,
				// which throws if the column is absent.
				int AIndex = Reader.ColumnIndex("UniqueId");
				if (AIndex >= 0)
				{
					UniqueIdIndex = AIndex;
				}
				else
				{
					UniqueIdIndex = Reader.GetOrdinal("LedgerEntries.UniqueId");
				}

				JournalEntryUniqueIdIndex = Reader.GetOrdinal("JournalEntryUniqueId");
				OrderNumberWithinJournalEntryIndex = Reader.GetOrdinal("OrderNumberWithinJournalEntry");

				AIndex = Reader.ColumnIndex("AccountUniqueId");
				if (AIndex >= 0)
				{
					AccountUniqueIdIndex = AIndex;
				}
				else
				{
					AccountUniqueIdIndex = Reader.GetOrdinal("LedgerEntries.AccountUniqueId");
				}

				LedgerEntryTextIndex = Reader.GetOrdinal("LedgerEntryText");
				LedgerEntryDateIndex = Reader.GetOrdinal("LedgerEntryDate");
				AmountIndex = Reader.GetOrdinal("Amount");
				LedgerEntrySignatureIndex = Reader.GetOrdinal("LedgerEntrySignature");
				LedgerEntryStatusIndex = Reader.GetOrdinal("LedgerEntryStatus");
				QuantityIndex = Reader.GetOrdinal("Quantity");
			}

			/// <summary>
			/// The integer and date casts assume non-null values. Text and signature use "as
			/// string", so DBNull becomes null, and a null Quantity becomes 0.
			/// </summary>
			public void GetValues(OleDbDataReader Reader, TLedgerEntry LE)
			{
				LE.FUniqueId = (int)Reader[UniqueIdIndex];
				LE.FJournalEntryUniqueId = (int)Reader[JournalEntryUniqueIdIndex];
				LE.FOrderNumberWithinJournalEntry = (int)Reader[OrderNumberWithinJournalEntryIndex];
				LE.FAccountUniqueId = (int)Reader[AccountUniqueIdIndex];
				LE.FLedgerEntryText = Reader[LedgerEntryTextIndex] as string;
				LE.FLedgerEntryDate = (TDateTime)(DateTime)Reader[LedgerEntryDateIndex];
				LE.FAmount = (Currency)Reader.GetDecimal(AmountIndex);
				LE.FLedgerEntrySignature = Reader[LedgerEntrySignatureIndex] as string;
				LE.FLedgerEntryStatus = (TLedgerEntryStatus)Reader.GetByte(LedgerEntryStatusIndex);
				if (!Reader.IsDBNull(QuantityIndex))
				{
					LE.FQuantity = (Currency)Reader.GetDecimal(QuantityIndex);
				}
				else
				{
					LE.FQuantity = new(0);
				}
			}
		}

		/// <summary>
		/// With a reader, the current row and its extended fields are copied. Without one, ids are
		/// -1 and the amount is 0. AssignDbFields at the end makes a loaded entry's booked values
		/// equal its stored ones.
		/// </summary>
		public TLedgerEntry(TAccountsDatabase DB, TFieldIndex FieldIndexes, OleDbDataReader? Reader = null)
		{
			FAccountsManager = DB.AccountsManager;
			FExtendedTableInfo = DB.ExtendedTableList.CloneTableInfo("LedgerEntries", null);
			FLedgerEntryText = "";
			FLedgerEntrySignature = "";

			if (Reader != null)
			{
				FieldIndexes.GetValues(Reader, this);
				FExtendedTableInfo.InitializeExtendedFields(Reader);
			}
			else
			{
				FUniqueId = -1;
				FJournalEntryUniqueId = -1;
				FOrderNumberWithinJournalEntry = -1;
				FAccountUniqueId = -1;
				FLedgerEntryDate = new(0);
				FAmount = new(0);
				FLedgerEntryStatus = TLedgerEntryStatus.lesNormal;
				FExtendedTableInfo.InitializeExtendedFields(null);
			}
			AssignDbFields();
		}

		/// <summary>
		/// Only drops the extended table info reference, and a second call does nothing.
		/// </summary>
		public virtual void Dispose()
		{
			if (!Disposed_)
			{
				FExtendedTableInfo = null;
				Disposed_ = true;
			}
		}

		/// <summary>
		/// Unwraps the interface to the concrete class. The cast fails if the object's GetInstance
		/// returns another type.
		/// </summary>
		public static TLedgerEntry GetInstance([In] ILedgerEntry LedgerEntry)
		{
			return (TLedgerEntry)((IGetInstance)LedgerEntry).GetInstance();
		}

		public static void AddOrModify(ILedgerEntry ALedgerEntry, TAccountsDatabase DB, int APeriodUniqueId)
		{
			GetInstance(ALedgerEntry).AddOrModify(DB, APeriodUniqueId);
		}

		/// <summary>
		/// An unsaved entry (id -1) is only announced as deleted. A saved one is removed and its
		/// booked FDBAmount is subtracted from the period balance. The delete is refused while the
		/// account differs from the booked one, since the reversal would hit the wrong account.
		/// </summary>
		public static void Delete(ILedgerEntry ALedgerEntry, TAccountsDatabase DB)
		{
			if (ALedgerEntry.UniqueId != -1)
			{
				var ALedgerEntryImpl = GetInstance(ALedgerEntry);

				if (ALedgerEntryImpl.FAccountUniqueId != ALedgerEntryImpl.FDBAccountUniqueId)
				{
					throw new Exception("Cannot delete a ledger entry that has a changed AccountUniqueId.");
				}
				DB.ExecuteNonQueryCommand("DELETE FROM LedgerEntries WHERE UniqueId = ?;", new object[] { ALedgerEntry.UniqueId });

				TBalance.ModifyLedgerEntryPeriodValue(DB, ALedgerEntryImpl.FAccountUniqueId, ALedgerEntryImpl.GetPeriodUniqueId(), -ALedgerEntryImpl.FDBAmount, true);
			}
			DB.NotifyChange(ALedgerEntry, TAMNotifyEvent.amneDelete, TAMNotifierInterfaceType.amnitLedgerEntries);
		}

		/// <summary>
		/// Reverses the booked amount for the given period and zeroes both amounts, so a later
		/// AddOrModify sees no difference to book. The stored row is not updated here.
		/// </summary>
		public void ResetValue(TAccountsDatabase DB, int aPeriodUniqueId)
		{
			TBalance.ModifyLedgerEntryPeriodValue(DB, FAccountUniqueId, aPeriodUniqueId, -FDBAmount, true);

			FAmount = new(0);
			FDBAmount = new(0);
		}

		/// <summary>
		/// Expects the reader on this entry's first row of a join in which the entry's rows are
		/// consecutive. It replaces any cached list. Each row's accounting object id is mapped
		/// through the name-value list to an index into AAccountingObjects.
		/// </summary>
		public static void FillAccountingObjectList([In] ILedgerEntry ALedgerEntry, OleDbDataReader Reader, [In] IAccountingObjectList AAccountingObjects, THashedStringList AAccountingObjectUniqueIdToIndexList, int AAccountingObjectUniqueId_FieldIndex, int ALedgerEntriesDotUniqueId_FieldIndex, ref bool EOF)
		{
			var this_ = GetInstance(ALedgerEntry);
			var FAccountingObjectList = new TAccountingObjectList(this_.FAccountsManager);
			this_.FAccountingObjectList = FAccountingObjectList;

			if (!Reader.IsDBNull(AAccountingObjectUniqueId_FieldIndex))
			{
				do
				{
					FAccountingObjectList.Add(AAccountingObjects[SysUtils.StrToInt(AAccountingObjectUniqueIdToIndexList.get_Values(Reader[AAccountingObjectUniqueId_FieldIndex].ToString()))]);
					// Advances while the next row still belongs to this entry. This leaves the
					// reader on the next entry's first row, with EOF set when rows run out.
					EOF = !Reader.Read();
				} while (!EOF && (!Reader.IsDBNull(ALedgerEntriesDotUniqueId_FieldIndex) && ((int)Reader[ALedgerEntriesDotUniqueId_FieldIndex] == this_.FUniqueId)));
			}
			else
			{
				// A null accounting object id means the entry has none. The list stays empty, but
				// the reader still advances one row so the caller moves on.
				EOF = !Reader.Read();
			}
		}
	}
}
