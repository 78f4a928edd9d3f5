/*
 * Builds a list of account interfaces, either by filtering and copying accounts from the
 * database's in-memory cache or by reading account rows and then balance rows from the database. A
 * TSortedInterfaceList holds the accounts, and its Compare and Sorted settings decide their order.
 * Lookups by account id or unique id use the list's Search when the matching sort flag is set and
 * fall back to a linear scan otherwise. SetSortedByUniqueId and SetSortedByAccountId switch the
 * comparer and keep at most one of the two flags true. The static GetInstance recovers the
 * concrete list from an IAccountList through IGetInstance.
 */
using System;
using System.Data.OleDb;
using Borland.Delphi;
using AccountsManagerInterfaceUnit;
using AccountsDbUnit;
using AMBalanceUnit;
using AMConstantsUnit;
using SortedInterfaceListUnit;

namespace AMAccountUnit
{
	/// <remarks> Delphi-Klasse AMAccountUnit.TAccountList </remarks>
	[Borland.Delphi.TUnitName("AMAccountUnit")]
	public partial class TAccountList : System.IDisposable, AccountsManagerInterfaceUnit.IAccountList, AMConstantsUnit.IGetInstance
	{
		/// <summary>
		/// Bundles the database and the resolved query object so the copy helper can reach both; it
		/// is passed by ref.
		/// </summary>
		private struct TCreateRef
		{
			public AccountsDbUnit.TAccountsDatabase DB;
			public TAccountQuery QueryObject;
		}
		/// <remarks> Delphi-Feld AMAccountUnit.TAccountList.FAccountsManager </remarks>
		internal object FAccountsManager;
		/// <remarks> Delphi-Feld AMAccountUnit.TAccountList.FList </remarks>
		internal SortedInterfaceListUnit.TSortedInterfaceList FList;
		/// <remarks> Delphi-Feld AMAccountUnit.TAccountList.FSortedByUniqueId </remarks>
		internal bool FSortedByUniqueId;
		/// <remarks> Delphi-Feld AMAccountUnit.TAccountList.FSortedByAccountId </remarks>
		internal bool FSortedByAccountId;
		/// <remarks> Delphi-Feld AMAccountUnit.TAccountList.Disposed_ </remarks>
		protected internal bool Disposed_;
		/// <remarks> Delphi-Methode AMAccountUnit.TAccountList.CompareByUniqueId </remarks>
		internal int CompareByUniqueId([Borland.Delphi.IInterface] object CurrentItem, [Borland.Delphi.IInterface] object SearchKey)
		{
			int Result = default;
			// The sign of the difference gives the order; for example, ids 7 and 3 give 4, so the
			// current item sorts after the key.
			Result = ((AccountsManagerInterfaceUnit.IAccount)CurrentItem).UniqueId - ((AccountsManagerInterfaceUnit.IAccount)SearchKey).UniqueId;
			return Result;
		}
		/// <remarks> Delphi-Methode AMAccountUnit.TAccountList.CompareByAccountId </remarks>
		internal int CompareByAccountId([Borland.Delphi.IInterface] object CurrentItem, [Borland.Delphi.IInterface] object SearchKey)
		{
			int Result = default;
			// AnsiCompareStr compares case-sensitively using the current locale, so ordering by
			// account id follows locale rules rather than ordinal character codes.
			Result = Borland.Vcl.Units.SysUtils.AnsiCompareStr(((AccountsManagerInterfaceUnit.IAccount)CurrentItem).AccountId, ((AccountsManagerInterfaceUnit.IAccount)SearchKey).AccountId);
			return Result;
		}
		/// <remarks> Delphi-Methode AMAccountUnit.TAccountList.GetAccount </remarks>
		internal AccountsManagerInterfaceUnit.IAccount GetAccount(int AIndex)
		{
			// Casts the stored item back to IAccount; the valid index range is whatever FList
			// accepts.
			return (AccountsManagerInterfaceUnit.IAccount)FList.get_Items(AIndex);
		}
		/// <summary>
		/// The explicit interface members below only forward to the internal implementations.
		/// </summary>
		AccountsManagerInterfaceUnit.IAccount AccountsManagerInterfaceUnit.IAccountList.GetAccount(int AIndex)
		{
			return GetAccount(AIndex);
		}
		internal int GetCount()
		{
			return FList.Count;
		}
		int AccountsManagerInterfaceUnit.IAccountList.GetCount()
		{
			return GetCount();
		}
		internal object GetInstance()
		{
			// Returning this lets the static GetInstance turn an interface reference back into the
			// class.
			return this;
		}
		object AMConstantsUnit.IGetInstance.GetInstance()
		{
			return GetInstance();
		}
		internal AccountsManagerInterfaceUnit.IAccount GetAccountById([System.Runtime.InteropServices.In] string AAccountId)
		{
			int dr = 0;
			AccountsManagerInterfaceUnit.IAccount Result = default;
			TAccount lAccount;
			int i;
			Result = null;
			// A probe TAccount built from the id alone serves as the search key for
			// CompareByAccountId; on a hit, Search writes the found index into dr.
			if(FSortedByAccountId)
			{
				lAccount = new TAccount(AAccountId);
				if(FList.Search(lAccount, ref dr))
				{
					Result = GetAccount(dr);
				} /* if */
			}
			else
			{
				int dr_;
				// The upper bound is taken once before the loop, and the loop stops at the first
				// match.
				for(
					i = 0, dr_ = FList.Count - 1;dr_ >= i;++i)
				{
					// Coalescing both sides to "" makes a null id match an empty one.
					if((GetAccount(i).AccountId ?? "") == (AAccountId ?? ""))
					{
						Result = GetAccount(i);
						break;
					} /* if */
				} /* for */
			} /* if */
			// Null when no account matches.
			return Result;
		}
		AccountsManagerInterfaceUnit.IAccount AccountsManagerInterfaceUnit.IAccountList.GetAccountById(string AAccountId)
		{
			return GetAccountById(AAccountId);
		}
		internal AccountsManagerInterfaceUnit.IAccount GetAccountByUniqueId(int AUniqueId)
		{
			int dr = 0;
			AccountsManagerInterfaceUnit.IAccount Result = default;
			TAccount lAccount;
			int i;
			Result = null;
			if(FSortedByUniqueId)
			{
				// A probe built from the unique id alone is the key for CompareByUniqueId.
				lAccount = new TAccount(AUniqueId);
				if(FList.Search(lAccount, ref dr))
				{
					Result = GetAccount(dr);
				} /* if */
			}
			else
			{
				int dr_;
				for(
					i = 0, dr_ = FList.Count - 1;dr_ >= i;++i)
				{
					if(GetAccount(i).UniqueId == AUniqueId)
					{
						Result = GetAccount(i);
						break;
					} /* if */
				} /* for */
			} /* if */
			return Result;
		}
		AccountsManagerInterfaceUnit.IAccount AccountsManagerInterfaceUnit.IAccountList.GetAccountByUniqueId(int AUniqueId)
		{
			return GetAccountByUniqueId(AUniqueId);
		}
		/// <summary>
		/// This constructor leaves FList null.
		/// </summary>
		public TAccountList()
		{
		}
		/// <remarks> Delphi-Konstruktor AMAccountUnit.TAccountList.Create </remarks>
		public TAccountList([Borland.Delphi.IInterface] object AAccountsManager) : base()
		{
			FAccountsManager = AAccountsManager;
			FList = new SortedInterfaceListUnit.TSortedInterfaceList();
			// The list starts unsorted, so Add keeps insertion order until a sort mode is chosen.
			FList.Sorted = false;
		}
		/// <remarks> Delphi-Konstruktor AMAccountUnit.TAccountList.Create </remarks>
		public TAccountList(AccountsManagerInterfaceUnit.IAccountsManager AAccountsManager, AccountsManagerInterfaceUnit.IAccountQuery Query, AccountsDbUnit.TAccountsDatabase DB) : this(AAccountsManager)
		{
			TCreateRef lRef = new TCreateRef();
			lRef.DB = DB;
			lRef.QueryObject = TAccountQuery.GetInstance(Query);
			// With the cache active, accounts come from the cache's account list and no database
			// reads happen here.
			if(lRef.DB.Cache.Active)
			{
				// A unique id of -1 means none was given, so a unique id takes precedence over an
				// account id, and a full filtered scan is used only when neither is set.
				if(lRef.QueryObject.FAccountUniqueId != -1)
				{
					AccountsManagerInterfaceUnit.IAccount Account;
					Account = TAccountList.GetInstance(lRef.DB.Cache.Accounts).GetAccountByUniqueId(lRef.QueryObject.FAccountUniqueId);
					if(Account != null && lRef.QueryObject.Filter(Account))
					{
						// The account from CreateCopy, not the cached instance, receives the
						// cached balances and is added.
						TAccount__CreateCopyAndAddToList(this, ref lRef, Account);
					} /* if */
				}
				else if((lRef.QueryObject.FAccountId ?? "") != Borland.Vcl.Units.SysUtils.EmptyStr)
				{
					AccountsManagerInterfaceUnit.IAccount Account;
					Account = TAccountList.GetInstance(lRef.DB.Cache.Accounts).GetAccountById(lRef.QueryObject.FAccountId);
					if(Account != null && lRef.QueryObject.Filter(Account))
					{
						TAccount__CreateCopyAndAddToList(this, ref lRef, Account);
					} /* if */
				}
				else
				{
					int i;
					AccountsManagerInterfaceUnit.IAccount Account;
					
						int _dr;
						for(
							i = 0, _dr = lRef.DB.Cache.Accounts.Count - 1;_dr >= i;++i)
						{
							Account = lRef.DB.Cache.Accounts[i];
							if(lRef.QueryObject.Filter(Account))
							{
								TAccount__CreateCopyAndAddToList(this, ref lRef, Account);
							} /* if */
						} /* for */
				} /* if */
				// Compare is set only for this one sort and reset afterwards, and Sorted stays
				// false, so later Adds would not keep this order.
				if(Query.SortOrder != TAccountSortOrder.asoUnspecified)
				{
					FList.Compare = lRef.QueryObject.SortCompare;
					FList.Sort();
					FList.Compare = null;
				} /* if */
			}
			else
			{
				OleDbDataReader Dataset;
				TBalance.TFieldHelper FieldHelper;
				TBalanceKind LastBalanceKind;
				int LastAccountUniqueId;
				AccountsManagerInterfaceUnit.IAccount BalanceAccount;
				int OldUniqueId;
				int Index_AccountUniqueId;
				// Each row becomes a TAccount with an unknown balance kind; balances, if
				// requested, are filled in by a second query.
				Dataset = lRef.DB.InitDataReader(lRef.QueryObject.GetCommandText());
				FieldHelper = new TBalance.TFieldHelper(Dataset);
				try
				{
					while(Dataset.Read())
					{
						FList.Add(new TAccount(lRef.DB, TBalanceKind.bkUnknown, FieldHelper, Dataset));
					}; /* while */
				}
				finally
				{
					// The finally block releases the field helper and the reader even when reading
					// a row throws.
					FieldHelper.Free();
					Dataset.Close();
					Dataset.Dispose();
					Dataset = null;
				} /* try */
				if(lRef.QueryObject.GetBalances() && GetCount() > 0)
				{
					// The query's unique id is narrowed temporarily for the balance query and
					// restored afterwards.
					OldUniqueId = lRef.QueryObject.GetAccountUniqueId();
					// With one account, the balance query is restricted to its unique id; with
					// several, the list is sorted by unique id so that each balance row's lookup
					// searches the list instead of scanning it.
					if(GetCount() == 1)
					{
						lRef.QueryObject.SetAccountUniqueId(GetAccount(0).UniqueId);
					}
					else
					{
						SetSortedByUniqueId();
					} /* if */
					BalanceAccount = null;
					// The out parameter supplies the balance kind applied to every row of this
					// reader.
					Dataset = lRef.DB.InitDataReader(lRef.QueryObject.GetBalancesCommandText(out LastBalanceKind));
					FieldHelper = new TBalance.TFieldHelper(Dataset);
					try
					{
						Index_AccountUniqueId = Dataset.GetOrdinal("AccountUniqueId");
						while(Dataset.Read())
						{
							LastAccountUniqueId = (int)Dataset[Index_AccountUniqueId];
							// The lookup is repeated only when a row's account id differs from the
							// previous row's; for example, rows for ids 5, 5, 9 cause two lookups.
							if(BalanceAccount == null || BalanceAccount.UniqueId != LastAccountUniqueId)
							{
								BalanceAccount = this.GetAccountByUniqueId(LastAccountUniqueId);
							} /* if */
							// Balance rows whose account is not in the list are skipped.
							if(BalanceAccount != null)
							{
								TAccount.GetInstance(BalanceAccount).UpdateBalance(lRef.DB, LastBalanceKind, FieldHelper, Dataset);
							} /* if */
						}; /* while */
					}
					finally
					{
						FieldHelper.Free();
						Dataset.Close();
						Dataset.Dispose();
						Dataset = null;
					} /* try */
					lRef.QueryObject.SetAccountUniqueId(OldUniqueId);
				} /* if */
				if(lRef.QueryObject.GetBalances())
				{
					// When balances were requested, the list is re-sorted by the query's comparer,
					// and the unique-id flag is cleared because that order no longer holds, which
					// sends later lookups to the linear scan.
					FList.Compare = lRef.QueryObject.SortCompare;
					FList.Sort();
					FList.Compare = null;
					FSortedByUniqueId = false;
				} /* if */
			} /* if */
		}
		/// <remarks> Delphi-Methode AMAccountUnit.TAccountList.Destroy </remarks>
		public virtual void Dispose()
		{
			// Disposed_ makes repeated calls harmless; FList is freed only once.
			if(!Disposed_)
			{
				FList.Free();
				Disposed_ = true;
			} /* if */
		}
		/// <remarks> Delphi-Methode AMAccountUnit.TAccountList.SetSortedByUniqueId </remarks>
		public void SetSortedByUniqueId()
		{
			// The call does nothing if the list is already in this order; if FList is already in
			// sorted mode it is re-sorted with the new comparer, otherwise it is switched into
			// sorted mode through the Sorted property.
			if(!FSortedByUniqueId)
			{
				FList.Compare = CompareByUniqueId;
				if(FList.Sorted)
				{
					FList.Sort();
				}
				else
				{
					FList.Sorted = true;
				} /* if */
				FSortedByUniqueId = true;
				// Clearing the other flag stops GetAccountById from searching a list that is no
				// longer ordered by account id.
				FSortedByAccountId = false;
			} /* if */
		}
		/// <remarks> Delphi-Methode AMAccountUnit.TAccountList.SetSortedByAccountId </remarks>
		public void SetSortedByAccountId()
		{
			// Mirrors SetSortedByUniqueId, using the account-id comparer.
			if(!FSortedByAccountId)
			{
				FList.Compare = CompareByAccountId;
				if(FList.Sorted)
				{
					FList.Sort();
				}
				else
				{
					FList.Sorted = true;
				} /* if */
				FSortedByAccountId = true;
				FSortedByUniqueId = false;
			} /* if */
		}
		/// <remarks> Delphi-Klassenfunktion AMAccountUnit.TAccountList.GetInstance </remarks>
		public static TAccountList GetInstance(AccountsManagerInterfaceUnit.IAccountList AccountList)
		{
			TAccountList Result = default;
			// The casts throw InvalidCastException when the argument does not implement
			// IGetInstance or its instance is not a TAccountList.
			Result = (TAccountList)((AMConstantsUnit.IGetInstance)(object)AccountList).GetInstance();
			return Result;
		}
		/// <remarks> Delphi-Klassenfunktion System.Object.MethodAddress </remarks>
		[Borland.Delphi.TMethodAttribute(4u)]
		public static System.Reflection.MemberInfo MethodAddress(TAccountList.bw Self, [System.Runtime.InteropServices.In] string AName)
		{
			// This and the following class-level helpers forward to Borland.Delphi.TObjectHelper
			// with the given class reference.
			return Borland.Delphi.TObjectHelper.MethodAddress(Self, AName);
		}
		/// <remarks> Delphi-Klassenfunktion System.Object.MethodName </remarks>
		[Borland.Delphi.TMethodAttribute(4u)]
		public static string MethodName(TAccountList.bw Self, System.Reflection.MemberInfo ACode)
		{
			return Borland.Delphi.TObjectHelper.MethodName(Self, ACode);
		}
		/// <remarks> Delphi-Klassenfunktion System.Object.ClassInfo </remarks>
		[Borland.Delphi.TMethodAttribute(4u)]
		public static System.Type ClassInfo(TAccountList.bw Self)
		{
			return Borland.Delphi.TObjectHelper.ClassInfo(Self);
		}
		/// <remarks> Delphi-Klassenfunktion System.Object.InheritsFrom </remarks>
		[Borland.Delphi.TMethodAttribute(4u)]
		public static bool InheritsFrom(TAccountList.bw Self, Borland.Delphi.__na21253d601aa31a4612b438b AClass)
		{
			return Borland.Delphi.TObjectHelper.InheritsFrom(Self, AClass);
		}
		/// <remarks> Delphi-Klassenfunktion System.Object.ClassParent </remarks>
		[Borland.Delphi.TMethodAttribute(4u)]
		[return: Borland.Delphi.TAliasType(typeof(Borland.Delphi.__na21253d601aa31a4612b438b))]
		public static Borland.Delphi.__na21253d601aa31a4612b438b ClassParent(TAccountList.bw Self)
		{
			return Borland.Delphi.TObjectHelper.ClassParent(Self);
		}
		/// <remarks> Delphi-Klassenfunktion System.Object.ClassName </remarks>
		[Borland.Delphi.TMethodAttribute(4u)]
		public static string ClassName(TAccountList.bw Self)
		{
			return Borland.Delphi.TObjectHelper.ClassName(Self);
		}
		/// <remarks> Delphi-Methode System.Object.FieldAddress </remarks>
		public object FieldAddress([System.Runtime.InteropServices.In] string AName)
		{
			// Instance helpers such as this, Free, Dispatch and ClassType forward to TObjectHelper
			// with this object.
			return Borland.Delphi.TObjectHelper.FieldAddress(this, AName);
		}
		/// <remarks> Delphi-Klassenfunktion System.Object.ClassNameIs </remarks>
		[Borland.Delphi.TMethodAttribute(4u)]
		public static bool ClassNameIs(TAccountList.bw Self, [System.Runtime.InteropServices.In] string Name)
		{
			return Borland.Delphi.TObjectHelper.ClassNameIs(Self, Name);
		}
		/// <remarks> Delphi-Methode System.Object.Free </remarks>
		public void Free()
		{
			Borland.Delphi.TObjectHelper.Free(this);
		}
		/// <remarks> Delphi-Methode System.Object.Dispatch </remarks>
		public void Dispatch(ref object Message)
		{
			Borland.Delphi.TObjectHelper.Dispatch(this, ref Message);
		}
		/// <remarks> Delphi-Methode System.Object.ClassType </remarks>
		[return: Borland.Delphi.TAliasType(typeof(Borland.Delphi.__na21253d601aa31a4612b438b))]
		public Borland.Delphi.__na21253d601aa31a4612b438b ClassType()
		{
			return Borland.Delphi.TObjectHelper.ClassType(this);
		}
		
		/// <remarks> Delphi-Methode AMAccountUnit.TAccountList._CreateCopyAndAddToList </remarks>
		private static void TAccount__CreateCopyAndAddToList(TAccountList Self, ref TCreateRef _Ref, AccountsManagerInterfaceUnit.IAccount Account)
		{
			// A null account is ignored; otherwise AddCachedBalances attaches balances from the
			// database cache to the copy before it joins the list.
			if(Account != null)
			{
				AccountsManagerInterfaceUnit.IAccount CopiedAccount;
				CopiedAccount = (AccountsManagerInterfaceUnit.IAccount)TAccount.GetInstance(Account).CreateCopy();
				_Ref.QueryObject.AddCachedBalances(CopiedAccount, _Ref.DB);
				Self.FList.Add(CopiedAccount);
			} /* if */
		}
	} /* class AMAccountUnit.TAccountList */
} /* namespace AMAccountUnit */
