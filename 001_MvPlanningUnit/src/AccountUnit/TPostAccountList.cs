/*
 * Keeps a lazily refreshed list of account lists gathered from the income statement and balance
 * sheet row managers of an audit storage unit, for a given start year and number of years. The
 * constructor fills the list once and, when a storage unit is given, registers
 * RowManagerNotification with both row managers. While KeepUpdated is set, row and period changes
 * only mark the list dirty. GetAccountList and GetPostCount rebuild it through UpdateValues before
 * answering. Dispose unregisters from both managers and frees the list.
 */
using System;
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Vcl;
using BaseAppStorageUnit;
using AccountUnit.Units;

namespace AccountUnit
{
	[TUnitName("AccountUnit")]
	public partial class TPostAccountList : IPostAccountList, IDisposable
	{
		/// <summary>
		/// Every use casts this to TAuditStorageUnit through object, so any other storage type
		/// throws InvalidCastException at the first cast.
		/// </summary>
		internal TBaseAppStorageUnit FAppStorageUnit;
		internal TInterfaceList FList;
		/// <summary>
		/// Set by RowManagerNotification and cleared by UpdateValues; the read methods check it
		/// before touching FList.
		/// </summary>
		internal bool FUpdateNeeded;
		/// <summary>
		/// When false, notifications are ignored, so the list keeps the contents built in the
		/// constructor.
		/// </summary>
		internal bool FKeepUpdated;
		internal int FStartYear;
		internal int FNoOfYears;
		protected internal bool Disposed_ = false;

		internal void RowManagerNotification(CustomVisualRows.TVisualRowManagerCommand Command, CustomVisualRows.TCustomVisualRow Data)
		{
			// Only the five listed commands mark the list dirty; any other command leaves both
			// flags unchanged. The storage unit's tree status is flagged at the same moment.
			if (FKeepUpdated)
				switch (Command)
				{
					case CustomVisualRows.TVisualRowManagerCommand.DoAddRow :
					case CustomVisualRows.TVisualRowManagerCommand.DoEnd :
					case CustomVisualRows.TVisualRowManagerCommand.DoDeleteRow :
					case CustomVisualRows.TVisualRowManagerCommand.DoAddPeriod :
					case CustomVisualRows.TVisualRowManagerCommand.DoDeletePeriod :
					{
						FUpdateNeeded = true;
						((AuditStorageUnit.TAuditStorageUnit)(object)FAppStorageUnit).UpdatedTreeStatusNeeded = true;
						break;
					}
				}
		}

		internal void UpdateValues()
		{
			// Clearing first keeps a rebuild from appending a second copy of every account list.
			FList.Clear();
			AuditStorageUnit.TAuditStorageUnit AuditStorage = (AuditStorageUnit.TAuditStorageUnit)(object)FAppStorageUnit;
			// Income statement accounts are gathered before balance sheet accounts, so index-based
			// access sees them in that order.
			TAccountManager.GetAllAccounts(TAccountManager.MetaClass.Instance, FAppStorageUnit, this, AuditStorage.IncomeStatementVisualRowManager.DataRowManager, FStartYear, FNoOfYears);
			TAccountManager.GetAllAccounts(TAccountManager.MetaClass.Instance, FAppStorageUnit, this, AuditStorage.BalanceSheetVisualRowManager.DataRowManager, FStartYear, FNoOfYears);
			FUpdateNeeded = false;
		}

		public TPostAccountList(TBaseAppStorageUnit AppStorageUnit, bool KeepUpdated, int StartYear, int NoOfYears)
		{
			FAppStorageUnit = AppStorageUnit;
			FKeepUpdated = KeepUpdated;
			FStartYear = StartYear;
			FNoOfYears = NoOfYears;
			FList = new TInterfaceList();
			// With no storage unit the list stays empty, no observers are added, and FUpdateNeeded
			// never becomes true, so no rebuild is ever attempted.
			if (FAppStorageUnit != null)
			{
				UpdateValues();
				AuditStorageUnit.TAuditStorageUnit AuditStorage = (AuditStorageUnit.TAuditStorageUnit)(object)AppStorageUnit;
				AuditStorage.IncomeStatementVisualRowManager.AddObserver(new CustomVisualRows.TVisualRowManagerNotification(RowManagerNotification));
				AuditStorage.BalanceSheetVisualRowManager.AddObserver(new CustomVisualRows.TVisualRowManagerNotification(RowManagerNotification));
			}
		}

		public virtual void Dispose()
		{
			// Makes a second Dispose call do nothing, so FList is freed only once.
			if (!Disposed_)
			{
				if (FAppStorageUnit != null)
				{
					((AuditStorageUnit.TAuditStorageUnit)(object)FAppStorageUnit).IncomeStatementVisualRowManager.RemoveObserver(new CustomVisualRows.TVisualRowManagerNotification(RowManagerNotification));
					((AuditStorageUnit.TAuditStorageUnit)(object)FAppStorageUnit).BalanceSheetVisualRowManager.RemoveObserver(new CustomVisualRows.TVisualRowManagerNotification(RowManagerNotification));
				}
				FList.Free();
				Disposed_ = true;
			}
		}

		public IAccountList GetAccountList([In]string Post)
		{
			IAccountList result = null;
			if (FUpdateNeeded)
				UpdateValues();
			for (int Index = 0; Index < FList.Count; Index++)
			{
				// Exact comparison on the post text; the first match wins, and null is returned
				// when nothing matches.
				if (Borland.Delphi.Units.System.StrCmp((FList.get_Items(Index) as IAccountList).GetPost(), Post) == 0)
				{
					result = FList.get_Items(Index) as IAccountList;
					break;
				}
			}
			return result;
		}

		public IAccountList GetAccountList(int Index)
		{
			if (FUpdateNeeded)
			{
				UpdateValues();
			}
			// Index is not range-checked here, and `as` yields null for an item that is not an
			// IAccountList.
			return FList.get_Items(Index) as IAccountList;
		}

		public int GetPostCount()
		{
			if (FUpdateNeeded)
			{
				UpdateValues();
			}
			return FList.Count;
		}

		public IAccountList AddAccountList(IAccountList AccountList)
		{
			IAccountList result = AccountList;
			// Appends without any duplicate check; the argument is returned unchanged.
			FList.Add(AccountList);
			return result;
		}

		public void Free()
		{
			TObjectHelper.Free(this);
		}

		[return: TAliasType(typeof(TClass))]
		public TClass ClassType()
		{
			return TObjectHelper.ClassType(this);
		}

		[TMethod(4u)]
		public static string ClassName(MetaClass Self)
		{
			return TObjectHelper.ClassName(Self);
		}

		[TMethod(4u)]
		public static bool ClassNameIs(MetaClass Self, [In]string Name)
		{
			return TObjectHelper.ClassNameIs(Self, Name);
		}

		[TMethod(4u)]
		[return: TAliasType(typeof(TClass))]
		public static TClass ClassParent(MetaClass Self)
		{
			return TObjectHelper.ClassParent(Self);
		}

		[TMethod(4u)]
		public static global::System.Type ClassInfo(MetaClass Self)
		{
			return TObjectHelper.ClassInfo(Self);
		}

		[TMethod(4u)]
		public static bool InheritsFrom(MetaClass Self, TClass AClass)
		{
			return TObjectHelper.InheritsFrom(Self, AClass);
		}

		[TMethod(4u)]
		public static global::System.Reflection.MemberInfo MethodAddress(MetaClass Self, [In]string AName)
		{
			return TObjectHelper.MethodAddress(Self, AName);
		}

		[TMethod(4u)]
		public static string MethodName(MetaClass Self, global::System.Reflection.MemberInfo ACode)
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
		static TPostAccountList()
		{
			// Forces the unit's class initializer to run before this type is first used.
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(AccountUnit.Units.AccountUnit).TypeHandle);
		}
	}
}
