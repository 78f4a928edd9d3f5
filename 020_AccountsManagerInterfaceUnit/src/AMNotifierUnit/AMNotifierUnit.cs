/*
 * Keeps a list of observer objects, each paired with a bit set of the notification kinds it
 * handles, and passes change events on to them. RegisterObserver requires IAccountsManagerNotify,
 * probes the other notify interfaces to build the set, and appends an element to a list that owns
 * it; AddObservingInterfaceSet and RemoveObservingInterfaceSet later widen or narrow that set. The
 * per-object AMNotify reaches only elements whose set holds the event's kind, while the set-based
 * overload reaches only SQL observers. StopObservers and StartObservers keep a nesting counter
 * that gates the global stop and start broadcasts, and FIsDirty decides whether the restart is
 * announced. An exception from an observer is reported through TMEPMessages.ErrMsg and does not
 * stop the loop over the others.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Vcl;
using Borland.Vcl.Units;
using AccountsManagerInterfaceUnit;
using CYVEVIAMessagesUnit;

namespace AMNotifierUnit
{
	[TUnitName("AMNotifierUnit")]
	public class TAMNotifier : IDisposable
	{
		/// <summary>
		/// Owns its TAMNotifierElement items because it is created with ownership on, so Delete and
		/// Free also free the elements.
		/// </summary>
		internal TObjectList FObserverList;
		/// <summary>
		/// Is 0 while observing and -n after n nested stops, because StartObservers only increments
		/// while the value is negative. For example, Stop, Stop gives -2, Start gives -1 (still
		/// stopped), and Start gives 0.
		/// </summary>
		internal int FObserverStartStopBalance;
		/// <summary>
		/// Is cleared by the outermost StopObservers and set by SetIsDirty; the StartObservers call
		/// that brings the counter back to 0 broadcasts only if it is set.
		/// </summary>
		internal bool FIsDirty;

		/// <summary>
		/// Walks the list backwards so that an observer can unregister itself or others inside its
		/// callback without shifting entries that are still to be visited.
		/// </summary>
		internal void NotifyAccountsManager(TAMGlobalNotify Command, [In] IAccountsManager aAccountsManager)
		{
			IAccountsManagerNotify temp6;
			for (int i = FObserverList.Count - 1; i >= 0; i--)
			{
				// If a callback deleted several entries, the current index can lie past the end of
				// the list, so it is skipped.
				if (i >= FObserverList.Count)
				{
					continue;
				}
				try
				{
					// The cast holds because RegisterObserver rejects any object that lacks
					// IAccountsManagerNotify, and every element comes from there.
					temp6 = (IAccountsManagerNotify)((TAMNotifierElement)FObserverList.get_Items(i)).FInterface;
					temp6.AccountsManagerNotify(Command, aAccountsManager);
				}
				catch (Exception E)
				{
					Exception temp7 = E;
					// Reports the failure with the exception's help context and message, then
					// carries on with the remaining observers.
					TMEPMessages.ErrMsg(TErrMsgKind.erError, ExceptionHelper.get_HelpContext(temp7), temp7.Message, "", "");
				}
			}
		}

		// function TAMNotifier.CheckIfInterfaceIsSupported(const aInterface: IInterface;
		
		internal bool CheckIfInterfaceIsSupported([IInterface] object aInterface, TAMNotifierInterfaceType aAMNotifierInterface)
		{
			// Maps one kind to its notify interface and asks SysUtils.Supports. amnitUnknown, and
			// any value without a case, stays false.
			bool Result = false;
			switch (aAMNotifierInterface)
			{
				case TAMNotifierInterfaceType.amnitAccountingObjectBalances:
					object temp = aInterface;
					_ = typeof(IAccountingObjectBalanceNotify);
					Result = SysUtils.Supports(temp, typeof(IAccountingObjectBalanceNotify).TypeHandle);
					break;
				case TAMNotifierInterfaceType.amnitAccountingObjects:
					object temp2 = aInterface;
					_ = typeof(IAccountingObjectNotify);
					Result = SysUtils.Supports(temp2, typeof(IAccountingObjectNotify).TypeHandle);
					break;
				case TAMNotifierInterfaceType.amnitAccountingObjectTypes:
					object temp3 = aInterface;
					_ = typeof(IAccountingObjectTypeNotify);
					Result = SysUtils.Supports(temp3, typeof(IAccountingObjectTypeNotify).TypeHandle);
					break;
				case TAMNotifierInterfaceType.amnitAccounts:
					object temp4 = aInterface;
					_ = typeof(IAccountNotify);
					Result = SysUtils.Supports(temp4, typeof(IAccountNotify).TypeHandle);
					break;
				case TAMNotifierInterfaceType.amnitFinancialYears:
					object temp5 = aInterface;
					_ = typeof(IFinancialYearNotify);
					Result = SysUtils.Supports(temp5, typeof(IFinancialYearNotify).TypeHandle);
					break;
				case TAMNotifierInterfaceType.amnitBalances:
					object temp6 = aInterface;
					_ = typeof(IBalanceNotify);
					Result = SysUtils.Supports(temp6, typeof(IBalanceNotify).TypeHandle);
					break;
				case TAMNotifierInterfaceType.amnitJournalEntries:
					object temp7 = aInterface;
					_ = typeof(IJournalEntryNotify);
					Result = SysUtils.Supports(temp7, typeof(IJournalEntryNotify).TypeHandle);
					break;
				case TAMNotifierInterfaceType.amnitJournalEntryOrigins:
					object temp8 = aInterface;
					_ = typeof(IJournalEntryOriginNotify);
					Result = SysUtils.Supports(temp8, typeof(IJournalEntryOriginNotify).TypeHandle);
					break;
				case TAMNotifierInterfaceType.amnitJournals:
					object temp9 = aInterface;
					_ = typeof(IJournalNotify);
					Result = SysUtils.Supports(temp9, typeof(IJournalNotify).TypeHandle);
					break;
				case TAMNotifierInterfaceType.amnitLedgerEntries:
					object temp10 = aInterface;
					_ = typeof(ILedgerEntryNotify);
					Result = SysUtils.Supports(temp10, typeof(ILedgerEntryNotify).TypeHandle);
					break;
				case TAMNotifierInterfaceType.amnitSQL:
					object temp11 = aInterface;
					_ = typeof(ISQLNotify);
					Result = SysUtils.Supports(temp11, typeof(ISQLNotify).TypeHandle);
					break;
			}
			return Result;
		}
		
		public TAMNotifier() : base()
		{
			FObserverStartStopBalance = 0;
			// Starts at balance 0, so a new notifier is observing.
			FObserverList = new TObjectList(true);
		}

		public void Free()
		{
			TObjectHelper.Free(this);
		}

		/// <summary>
		/// Freeing the owning list also frees every element. The Disposed_ flag turns repeat calls
		/// into no-ops.
		/// </summary>
		public virtual void Dispose()
		{
			if (!Disposed_)
			{
				FObserverList.Free();
				Disposed_ = true;
			}
		}

		protected internal bool Disposed_;

		// procedure TAMNotifier.RegisterObserver(Observer: IInterface);
		
		public void RegisterObserver([IInterface] object Observer)
		{
			// Registering the same object twice is not detected: it gets two elements and receives
			// each event twice until UnregisterObserver removes both.
			TAMNotifierInterfaceTypeSet AMNotifierInterfaceTypeSet;
			object temp12 = Observer;
			_ = typeof(IAccountsManagerNotify);
			if (!SysUtils.Supports(temp12, typeof(IAccountsManagerNotify).TypeHandle))
			{
				throw new Exception("TAMNotifier.RegisterObserver: Object must implement the IAccountsManagerNotify interface!");
			}
			// Starts from an empty set and adds one bit per supported interface. For example, an
			// observer with IAccountNotify and IBalanceNotify ends up with amnitAccounts and
			// amnitBalances.
			AMNotifierInterfaceTypeSet = 0;
			object temp13 = Observer;
			_ = typeof(IAccountNotify);
			if (SysUtils.Supports(temp13, typeof(IAccountNotify).TypeHandle))
			{
				AMNotifierInterfaceTypeSet |= TAMNotifierInterfaceTypeSet.amnitAccounts;
			}
			object temp14 = Observer;
			_ = typeof(IBalanceNotify);
			if (SysUtils.Supports(temp14, typeof(IBalanceNotify).TypeHandle))
			{
				AMNotifierInterfaceTypeSet |= TAMNotifierInterfaceTypeSet.amnitBalances;
			}
			object temp15 = Observer;
			_ = typeof(IFinancialYearNotify);
			if (SysUtils.Supports(temp15, typeof(IFinancialYearNotify).TypeHandle))
			{
				AMNotifierInterfaceTypeSet |= TAMNotifierInterfaceTypeSet.amnitFinancialYears;
			}
			object temp16 = Observer;
			_ = typeof(IAccountingObjectBalanceNotify);
			if (SysUtils.Supports(temp16, typeof(IAccountingObjectBalanceNotify).TypeHandle))
			{
				AMNotifierInterfaceTypeSet |= TAMNotifierInterfaceTypeSet.amnitAccountingObjectBalances;
			}
			object temp17 = Observer;
			_ = typeof(IAccountingObjectNotify);
			if (SysUtils.Supports(temp17, typeof(IAccountingObjectNotify).TypeHandle))
			{
				AMNotifierInterfaceTypeSet |= TAMNotifierInterfaceTypeSet.amnitAccountingObjects;
			}
			object temp18 = Observer;
			_ = typeof(IAccountingObjectTypeNotify);
			if (SysUtils.Supports(temp18, typeof(IAccountingObjectTypeNotify).TypeHandle))
			{
				AMNotifierInterfaceTypeSet |= TAMNotifierInterfaceTypeSet.amnitAccountingObjectTypes;
			}
			object temp19 = Observer;
			_ = typeof(IJournalEntryNotify);
			if (SysUtils.Supports(temp19, typeof(IJournalEntryNotify).TypeHandle))
			{
				AMNotifierInterfaceTypeSet |= TAMNotifierInterfaceTypeSet.amnitJournalEntries;
			}
			object temp20 = Observer;
			_ = typeof(IJournalEntryOriginNotify);
			if (SysUtils.Supports(temp20, typeof(IJournalEntryOriginNotify).TypeHandle))
			{
				AMNotifierInterfaceTypeSet |= TAMNotifierInterfaceTypeSet.amnitJournalEntryOrigins;
			}
			object temp21 = Observer;
			_ = typeof(IJournalNotify);
			if (SysUtils.Supports(temp21, typeof(IJournalNotify).TypeHandle))
			{
				AMNotifierInterfaceTypeSet |= TAMNotifierInterfaceTypeSet.amnitJournals;
			}
			object temp22 = Observer;
			_ = typeof(ILedgerEntryNotify);
			if (SysUtils.Supports(temp22, typeof(ILedgerEntryNotify).TypeHandle))
			{
				AMNotifierInterfaceTypeSet |= TAMNotifierInterfaceTypeSet.amnitLedgerEntries;
			}
			object temp23 = Observer;
			_ = typeof(ISQLNotify);
			if (SysUtils.Supports(temp23, typeof(ISQLNotify).TypeHandle))
			{
				AMNotifierInterfaceTypeSet |= TAMNotifierInterfaceTypeSet.amnitSQL;
			}
			FObserverList.Add(new TAMNotifierElement(Observer, AMNotifierInterfaceTypeSet));
		}

		// procedure TAMNotifier.UnregisterObserver(Observer: IInterface);
		
		public void UnregisterObserver([IInterface] object Observer)
		{
			// Compares by reference and goes backwards, so Delete(i) does not shift unvisited
			// items. Every matching element is removed and freed by the owning list; an unknown
			// observer leaves the list unchanged.
			for (int i = FObserverList.Count - 1; i >= 0; i--)
			{
				if (Observer == ((TAMNotifierElement)FObserverList.get_Items(i)).FInterface)
				{
					FObserverList.Delete(i);
				}
			}
		}

		// procedure TAMNotifier.AMNotify(const aInterface: IInterface; const aOldInterface: IInterface; const Command: TAMNotifyEvent; InterfaceType: TAMNotifierInterfaceType);
		
		public void AMNotify([IInterface] object aInterface, [IInterface] object aOldInterface, [In] TAMNotifyEvent Command, TAMNotifierInterfaceType InterfaceType)
		{
			int I;
			TAMNotifierElement AMNotifierElement;
			// An amnitUnknown event goes to no one.
			if (InterfaceType != TAMNotifierInterfaceType.amnitUnknown)
			{
				for (I = 0; I < FObserverList.Count; I++)
				{
					AMNotifierElement = (TAMNotifierElement)FObserverList.get_Items(I);
					// Treats the set as a 16-bit mask where bit n belongs to the kind whose value
					// is n. For example, a kind valued 3 tests mask & 8. The < 16 guard keeps the
					// shift inside the ushort.
					if ((byte)InterfaceType < 16 && ((ushort)AMNotifierElement.FAMNotifierInterfaceTypeSet & (1 << (byte)InterfaceType)) != 0)
					{
						try
						{
							// amnitSQL has no case here, so this overload sends nothing to SQL
							// observers. Only accounts and balances also receive the old value.
							switch (InterfaceType)
							{
								case TAMNotifierInterfaceType.amnitAccountingObjectBalances:
									((IAccountingObjectBalanceNotify)AMNotifierElement.FInterface).AccountingObjectBalanceNotify(Command, (IAccountingObjectBalance)aInterface);
									break;
								case TAMNotifierInterfaceType.amnitAccountingObjects:
									((IAccountingObjectNotify)AMNotifierElement.FInterface).AccountingObjectNotify(Command, (IAccountingObject)aInterface);
									break;
								case TAMNotifierInterfaceType.amnitAccountingObjectTypes:
									((IAccountingObjectTypeNotify)AMNotifierElement.FInterface).AccountingObjectTypeNotify(Command, (IAccountingObjectType)aInterface);
									break;
								case TAMNotifierInterfaceType.amnitAccounts:
									((IAccountNotify)AMNotifierElement.FInterface).AccountNotify(Command, (IAccount)aInterface, (IAccount)aOldInterface);
									break;
								case TAMNotifierInterfaceType.amnitBalances:
									((IBalanceNotify)AMNotifierElement.FInterface).BalanceNotify(Command, (IBalance)aInterface, (IBalance)aOldInterface);
									break;
								case TAMNotifierInterfaceType.amnitFinancialYears:
									((IFinancialYearNotify)AMNotifierElement.FInterface).FinancialYearNotify(Command, (IFinancialYear)aInterface);
									break;
								case TAMNotifierInterfaceType.amnitJournalEntries:
									((IJournalEntryNotify)AMNotifierElement.FInterface).JournalEntryNotify(Command, (IJournalEntry)aInterface);
									break;
								case TAMNotifierInterfaceType.amnitJournalEntryOrigins:
									((IJournalEntryOriginNotify)AMNotifierElement.FInterface).JournalEntryOriginNotify(Command, (IJournalEntryOrigin)aInterface);
									break;
								case TAMNotifierInterfaceType.amnitJournals:
									((IJournalNotify)AMNotifierElement.FInterface).JournalNotify(Command, (IJournal)aInterface);
									break;
								case TAMNotifierInterfaceType.amnitLedgerEntries:
									((ILedgerEntryNotify)AMNotifierElement.FInterface).LedgerEntryNotify(Command, (ILedgerEntry)aInterface);
									break;
							}
						}
						catch (Exception E)
						{
							Exception temp = E;
							TMEPMessages.ErrMsg(TErrMsgKind.erError, ExceptionHelper.get_HelpContext(temp), temp.Message, "", "");
						}
					}
				}
			}
		}

		// procedure TAMNotifier.AMNotify(const InterfaceTypeSet: TAMNotifierInterfaceTypeSet; const Command: TAMNotifyEvent);
		
		public void AMNotify([In] TAMNotifierInterfaceTypeSet InterfaceTypeSet, [In] TAMNotifyEvent Command)
		{
			// Passes the whole set and the command rather than one object. It reaches only
			// elements flagged amnitSQL that still support ISQLNotify.
			for (int I = 0; I < FObserverList.Count; I++)
			{
				if ((((TAMNotifierElement)FObserverList.get_Items(I)).FAMNotifierInterfaceTypeSet & TAMNotifierInterfaceTypeSet.amnitSQL) != 0)
				{
					object temp = ((TAMNotifierElement)FObserverList.get_Items(I)).FInterface;
					_ = typeof(ISQLNotify);
					if (SysUtils.Supports(temp, typeof(ISQLNotify).TypeHandle))
					{
						try
						{
							((ISQLNotify)((TAMNotifierElement)FObserverList.get_Items(I)).FInterface).SQLNotify(InterfaceTypeSet, Command);
						}
						catch (Exception E)
						{
							Exception temp2 = E;
							TMEPMessages.ErrMsg(TErrMsgKind.erError, ExceptionHelper.get_HelpContext(temp2), temp2.Message, "", "");
						}
					}
				}
			}
		}

		// procedure TAMNotifier.StopObservers(aAccountsManager: IAccountsManager);
		
		public void StopObservers([In] IAccountsManager aAccountsManager)
		{
			// Only the outermost stop broadcasts amgnStopObserving and clears the dirty flag;
			// nested stops only count down.
			if (FObserverStartStopBalance == 0)
			{
				NotifyAccountsManager(TAMGlobalNotify.amgnStopObserving, aAccountsManager);
				FIsDirty = false;
			}
			FObserverStartStopBalance--;
		}

		// procedure TAMNotifier.StartObservers(aAccountsManager: IAccountsManager);
		
		public void StartObservers([In] IAccountsManager aAccountsManager)
		{
			// A StartObservers call without a matching stop is ignored, so the counter never rises
			// above 0.
			if (FObserverStartStopBalance < 0)
			{
				FObserverStartStopBalance++;
				// For example, after Stop, SetIsDirty, Start the counter goes 0 to -1 to 0 and
				// amgnStartObserving is sent. Without SetIsDirty the restart is silent.
				if (FObserverStartStopBalance == 0 && FIsDirty)
				{
					NotifyAccountsManager(TAMGlobalNotify.amgnStartObserving, aAccountsManager);
				}
			}
		}

		// procedure TAMNotifier.NotifyDestroying(aAccountsManager: IAccountsManager);
		
		public void NotifyDestroying([In] IAccountsManager aAccountsManager)
		{
			NotifyAccountsManager(TAMGlobalNotify.amgnDestroying, aAccountsManager);
		}

		// function TAMNotifier.IsObserving: boolean;
		
		public bool IsObserving()
		{
			// True only at 0, because the counter never goes above 0.
			return FObserverStartStopBalance > -1;
		}

		// procedure TAMNotifier.SetIsDirty;
		
		public void SetIsDirty()
		{
			// Once set, the flag holds until the next outermost StopObservers clears it.
			FIsDirty = true;
		}

		// procedure TAMNotifier.AddObservingInterfaceSet(const aInterface: IInterface; aAMNotifierInterfaceTypeSet: TAMNotifierInterfaceTypeSet);
		
		public void AddObservingInterfaceSet([IInterface] object aInterface, TAMNotifierInterfaceTypeSet aAMNotifierInterfaceTypeSet)
		{
			TAMNotifierInterfaceType InterfaceType;
			int I;
			// Checks every requested bit against the object before changing anything, so an
			// unsupported kind throws and leaves the set untouched.
			TAMNotifierInterfaceTypeSet temp = aAMNotifierInterfaceTypeSet;
			InterfaceType = TAMNotifierInterfaceType.amnitUnknown;
			do
			{
				// A bit for amnitUnknown, or for any kind without a case in
				// CheckIfInterfaceIsSupported, fails this check.
				if (((ushort)temp & (1 << (byte)InterfaceType)) != 0)
				{
					if (!CheckIfInterfaceIsSupported(aInterface, InterfaceType))
					{
						throw new Exception("Cannot add observers since all interfaces in the list are not supported!");
					}
				}
				// Steps through values 0 to 15, one for each bit of the 16-bit mask.
				InterfaceType = (TAMNotifierInterfaceType)((byte)InterfaceType + 1);
			}
			while ((byte)InterfaceType < 16);
			// Only the first element holding this object gains the bits. An object that is not
			// registered is silently ignored.
			for (I = 0; I < FObserverList.Count; I++)
			{
				if (aInterface == ((TAMNotifierElement)FObserverList.get_Items(I)).FInterface)
				{
					((TAMNotifierElement)FObserverList.get_Items(I)).FAMNotifierInterfaceTypeSet |= aAMNotifierInterfaceTypeSet;
					break;
				}
			}
		}

		// procedure TAMNotifier.RemoveObservingInterfaceSet(const aInterface: IInterface; aAMNotifierInterfaceTypeSet: TAMNotifierInterfaceTypeSet);
		
		public void RemoveObservingInterfaceSet([IInterface] object aInterface, TAMNotifierInterfaceTypeSet aAMNotifierInterfaceTypeSet)
		{
			// Clears bits in the first matching element without validating them. An element with
			// an empty set stays registered and still receives the global NotifyAccountsManager
			// broadcasts, which ignore the set.
			for (int I = 0; I < FObserverList.Count; I++)
			{
				if (aInterface == ((TAMNotifierElement)FObserverList.get_Items(I)).FInterface)
				{
					((TAMNotifierElement)FObserverList.get_Items(I)).FAMNotifierInterfaceTypeSet = (TAMNotifierInterfaceTypeSet)(ushort)((ushort)((TAMNotifierElement)FObserverList.get_Items(I)).FAMNotifierInterfaceTypeSet & ~(ushort)aAMNotifierInterfaceTypeSet);
					break;
				}
			}
		}

		public __na21253d601aa31a4612b438b ClassType()
		{
			return TObjectHelper.ClassType(this);
		}

		public object FieldAddress([In] string AName)
		{
			return TObjectHelper.FieldAddress(this, AName);
		}

		public void Dispatch(ref object Message)
		{
			TObjectHelper.Dispatch(this, ref Message);
		}

		static TAMNotifier()
		{
			// Runs the unit's class constructor first, so unit-level setup is done before this
			// type is used.
			RuntimeHelpers.RunClassConstructor(typeof(Units.AMNotifierUnit).TypeHandle);
		}
	}

	/// <summary>
	/// Holds one observer and its kind mask. The notifier's list owns it and frees it on Delete or
	/// when the list is freed.
	/// </summary>
	[TUnitName("AMNotifierUnit")]
	public class TAMNotifierElement : IDisposable
	{
		internal TAMNotifierInterfaceTypeSet FAMNotifierInterfaceTypeSet;
		internal object FInterface;

		public TAMNotifierElement([IInterface] object aInterface, TAMNotifierInterfaceTypeSet aAMNotifierInterfaceTypeSet) : base()
		{
			FAMNotifierInterfaceTypeSet = aAMNotifierInterfaceTypeSet;
			FInterface = aInterface;
		}

		public void Free()
		{
			TObjectHelper.Free(this);
		}

		public virtual void Dispose()
		{
			if (!Disposed_)
			{
				// Drops the observer reference so the element no longer holds the observer.
				FInterface = null;
				Disposed_ = true;
			}
		}

		protected internal bool Disposed_;

		public __na21253d601aa31a4612b438b ClassType()
		{
			return TObjectHelper.ClassType(this);
		}

		public object FieldAddress([In] string AName)
		{
			return TObjectHelper.FieldAddress(this, AName);
		}

		public void Dispatch(ref object Message)
		{
			TObjectHelper.Dispatch(this, ref Message);
		}

		static TAMNotifierElement()
		{
			RuntimeHelpers.RunClassConstructor(typeof(Units.AMNotifierUnit).TypeHandle);
		}
	}
}
