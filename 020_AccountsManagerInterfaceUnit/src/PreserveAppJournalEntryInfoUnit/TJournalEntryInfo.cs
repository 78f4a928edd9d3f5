/*
 * Saves journal entries, together with their ledger entries and linked accounting objects, as a
 * tree of TJ_Item, TJE_Item, TLE_Item and TLEO_Item objects, and writes such a tree back.
 * GetCurrentJournalEntryInfo reads the entries whose origin id is non-zero and groups them per
 * journal. SetCurrentJournalEntryInfo adds them again inside an opened cache, matching journals by
 * unique id and skipping entries dated outside every financial year, and then frees the list.
 * HasJournalEntryInfo checks whether at least one such entry exists. Every reading path first
 * calls GetArrayOfJournalEntryOriginToSave to set the origin filter, and does nothing further when
 * no origin qualifies.
 */
using System;
using System.Runtime.InteropServices;

namespace PreserveAppJournalEntryInfoUnit
{
	[Borland.Delphi.TUnitNameAttribute("PreserveAppJournalEntryInfoUnit")]
	public class TJournalEntryInfo
	{
		/// <summary>
		/// Collects the UniqueId of every journal entry origin except those equal to 0. It assigns
		/// them to JEQuery.ArrayOfJournalEntryOriginUniqueId only when at least one is found, and
		/// returns whether any were. Callers in this class pass null for Self.
		/// </summary>
		[Borland.Delphi.TMethodAttribute(0x4)]
		static internal System.Boolean GetArrayOfJournalEntryOriginToSave(Borland.Delphi.__na21253d601aa31a4612b438b Self, [In] AccountsManagerInterfaceUnit.IAccountsManager AM, [In] AccountsManagerInterfaceUnit.IJournalEntryQuery JEQuery)
		{
			Int32 iClassListCount;
			Int32 ClassListStop;
			bool __result = default;
			Int32 iHighBound;
			Int32 OriginUniqueId;
			AccountsManagerInterfaceUnit.IJournalEntryOriginList OriginList = default;
			System.Int32[] aIntegerArray = new System.Int32[0];
			System.Int32[] tmpIntegerArray;
			int lastIdx;
			OriginList = AM.GetJournalEntryOriginList(AM.NewJournalEntryOriginQuery());
			// Loop pattern used throughout: the stop index is Count-1, the loop is skipped when
			// that is negative, and it is then incremented so the do-while runs Count times. For
			// example, Count 3 gives stop 2, then 3, and visits 0, 1, 2.
			ClassListStop = (OriginList.Count - 1);
			iClassListCount = 0;
			if ((ClassListStop >= iClassListCount))
			{
				ClassListStop++;
				do
				{
					OriginUniqueId = OriginList[iClassListCount].UniqueId;
					if ((OriginUniqueId != 0))
					{
						// Grows the array by one per accepted id. With length 2, a new array of
						// length 3 gets the 2 old values copied in, and the new id is written at
						// index 2.
						iHighBound = ((aIntegerArray != null) ? aIntegerArray.Length : 0);
						lastIdx = (iHighBound + 1);
						tmpIntegerArray = new System.Int32[lastIdx];
						if (iHighBound > 0)
						{
							System.Array.Copy(aIntegerArray, tmpIntegerArray, iHighBound);
						}
						aIntegerArray = tmpIntegerArray;
						aIntegerArray[iHighBound] = OriginUniqueId;
					}
					iClassListCount++;
				}
				while ((iClassListCount != ClassListStop));
			}
			__result = (((aIntegerArray != null) ? aIntegerArray.Length : 0) > 0);
			if (__result)
			{
				JEQuery.ArrayOfJournalEntryOriginUniqueId = aIntegerArray;
			}

			return __result;
		}

		/// <summary>
		/// Returns the first item whose J_UniqueId equals aJournalUniqueId. If none matches, it
		/// creates one, appends it and returns it, so lists built only through this method hold
		/// each journal id once.
		/// </summary>
		static internal TJ_Item FindOrAddJ_Item(Int32 aJournalUniqueId, Borland.Vcl.TObjectList JournalEntryInfoList)
		{
			Int32 iClassListCount;
			Int32 ClassListStop;
			TJ_Item __result = default;
			ClassListStop = (JournalEntryInfoList.Count - 1);
			iClassListCount = 0;
			if ((ClassListStop >= iClassListCount))
			{
				ClassListStop++;
				do
				{
					__result = ((TJ_Item)(JournalEntryInfoList[iClassListCount]));
					if ((__result.J_UniqueId == aJournalUniqueId))
					{
						return __result;
					}
					iClassListCount++;
				}
				while ((iClassListCount != ClassListStop));
			}
			__result = new TJ_Item(aJournalUniqueId);
			JournalEntryInfoList.Add(__result);
			return __result;
		}

		/// <summary>call GetCurrentJournalEntryInfo to get the list</summary>
		static public System.Boolean HasJournalEntryInfo(AccountsManagerInterfaceUnit.IAccountsManager AM, bool GetPreviousYears = true)
		{
			Int32 FinancialYear;
			System.Boolean __result = default;
			AccountsManagerInterfaceUnit.IFinancialYearList lf = default;
			if (GetPreviousYears)
			{
				FinancialYear = -1;
			}
			else
			{
				lf = AM.GetLastXFinancialYearList(1);
				FinancialYear = lf[0].UniqueId;
				lf = null;
			}
			__result = HasJournalEntryInfo(AM, FinancialYear);

			return __result;
		}

		/// <summary>call GetCurrentJournalEntryInfo to get the list</summary>
		static public System.Boolean HasJournalEntryInfo(AccountsManagerInterfaceUnit.IAccountsManager AM, Int32 FinancialYearsUniqueId)
		{
			System.Boolean __result = default;
			AccountsManagerInterfaceUnit.IJournalEntryList BB = default;
			AccountsManagerInterfaceUnit.IJournalEntryQuery JEQuery = default;
			__result = false;
			JEQuery = AM.NewJournalEntryQuery();
			JEQuery.Cancelled = AccountsManagerInterfaceUnit.TExtendedBoolean.ebBoth;
			if (GetArrayOfJournalEntryOriginToSave(null, AM, JEQuery))
			{
				JEQuery.FinancialYearUniqueId = FinancialYearsUniqueId;
				JEQuery.MaxRecords = 1;
				BB = AM.GetJournalEntryList(JEQuery);
				__result = (BB.Count > 0);
			}

			return __result;
		}

		/// <summary>
		/// Picks the year id the same way as the bool overload of HasJournalEntryInfo, then
		/// delegates.
		/// </summary>
		static public Borland.Vcl.TObjectList GetCurrentJournalEntryInfo(AccountsManagerInterfaceUnit.IAccountsManager AM, bool GetPreviousYears = true)
		{
			System.Int32 FinancialYear = default;
			Borland.Vcl.TObjectList __result = default;
			AccountsManagerInterfaceUnit.IFinancialYearList lf = default;
			if (GetPreviousYears)
			{
				FinancialYear = -1;
			}
			else
			{
				lf = AM.GetLastXFinancialYearList(1);
				FinancialYear = lf[0].UniqueId;
				lf = null;
			}
			__result = GetCurrentJournalEntryInfo(AM, FinancialYear);

			return __result;
		}

		/// <summary>
		/// Returns null when no origin qualifies. Otherwise it returns a new TObjectList, possibly
		/// empty, that the caller owns and can hand to SetCurrentJournalEntryInfo. Ledger entries
		/// are fetched with one separate query per journal entry.
		/// </summary>
		static public Borland.Vcl.TObjectList GetCurrentJournalEntryInfo(
			[In] AccountsManagerInterfaceUnit.IAccountsManager AM, System.Int32 FinancialYearsUniqueId)
		{
			System.Int32 iClassListCount;
			Int32 ClassListStop;
			System.Int32 LayCount2;
			System.Int32 LayStop2;
			System.Int32 LayCount;
			System.Int32 LayStop;
			TLE_Item LE = default;
			Borland.Vcl.TObjectList __result = default;
			Borland.Vcl.TObjectList JournalEntryInfoList = default;
			TJ_Item JI = default;
			TJE_Item JE = default;
			AccountsManagerInterfaceUnit.IJournalEntryList JournalEntryList = default;
			AccountsManagerInterfaceUnit.IJournalEntry JournalEntry = default;
			AccountsManagerInterfaceUnit.ILedgerEntryList LedgerEntryList = default;
			AccountsManagerInterfaceUnit.ILedgerEntry LedgerEntry = default;
			AccountsManagerInterfaceUnit.IJournalEntryQuery JEQuery = default;
			JEQuery = AM.NewJournalEntryQuery();
			JEQuery.Cancelled = AccountsManagerInterfaceUnit.TExtendedBoolean.ebBoth;
			if (GetArrayOfJournalEntryOriginToSave(null, AM, JEQuery))
			{
				JEQuery.FinancialYearUniqueId = FinancialYearsUniqueId;
				AccountsManagerInterfaceUnit.ILedgerEntryQuery  LEQuery = AM.NewLedgerEntryQuery();
				AccountsManagerInterfaceUnit.IAccountQuery AQuery = AM.NewAccountQuery();
				JournalEntryInfoList = new Borland.Vcl.TObjectList();
				JournalEntryList = AM.GetJournalEntryList(JEQuery);
				ClassListStop = (JournalEntryList.Count - 1);
				iClassListCount = 0;
				if ((ClassListStop >= iClassListCount))
				{
					ClassListStop++;
					do
					{
						JournalEntry = JournalEntryList[iClassListCount];
						// Groups entries by journal, creating the journal item on first sight.
						JI = FindOrAddJ_Item(JournalEntry.JournalUniqueId, JournalEntryInfoList);
						// IsNotVATTransference is read through the extended-field indexer as a
						// boolean.
						JE = new TJE_Item(JournalEntry.JournalEntryOriginUniqueId, JournalEntry.JournalEntryId, JournalEntry.JournalEntryOriginalId, JournalEntry.JournalEntryText, JournalEntry.JournalEntryDate, JournalEntry.JournalEntryRegisteredDate, JournalEntry.JournalEntrySignature, JournalEntry.Cancelled, JournalEntry["IsNotVATTransference"].ToBoolean);
						JI.Add(JE);
						// The same ledger query object is reused, and only its journal entry id
						// changes on each pass.
						LEQuery.JournalEntryUniqueId = JournalEntry.UniqueId;
						LedgerEntryList = AM.GetLedgerEntryList(LEQuery);
						LayStop2 = (LedgerEntryList.Count - 1);
						LayCount2 = 0;
						if ((LayStop2 >= LayCount2))
						{
							LayStop2++;
							do
							{
								LedgerEntry = LedgerEntryList[LayCount2];
								// Comment is read through the extended-field indexer as a string.
								LE = new TLE_Item(LedgerEntry.OrderNumberWithinJournalEntry, LedgerEntry.AccountUniqueId, LedgerEntry.LedgerEntryText, LedgerEntry.LedgerEntryDate, LedgerEntry.Amount, LedgerEntry.LedgerEntrySignature, LedgerEntry.LedgerEntryStatus, LedgerEntry["Comment"].ToString);
								// Accounting objects are kept only by their UniqueId.
								AccountsManagerInterfaceUnit.IAccountingObjectList LEOList = LedgerEntry.GetAccountingObjectList();
								LayStop = (LEOList.Count - 1);
								LayCount = 0;
								if ((LayStop >= LayCount))
								{
									LayStop++;
									do
									{
										LE.AddLedgerEntryObject(new TLEO_Item(LEOList[LayCount].UniqueId));
										LayCount++;
									}
									while ((LayCount != LayStop));
								}
								JE.Add(LE);
								LayCount2++;
							}
							while ((LayCount2 != LayStop2));
						}
						iClassListCount++;
					}
					while ((iClassListCount != ClassListStop));
				}
				__result = JournalEntryInfoList;
			}

			return __result;
		}

		/// <summary>
		/// Does nothing when the list is empty, and in that case the list is not freed. Otherwise
		/// the list is freed in the finally block, so the caller must not use it afterwards.
		/// </summary>
		static public void SetCurrentJournalEntryInfo(AccountsManagerInterfaceUnit.IAccountsManager AM,
			Borland.Vcl.TObjectList JournalEntryInfoList, bool IncludePreviousYears = true)
		{
			Int32 iClassListCount;
			System.Int32 LayCount2;
			System.Int32 LayStop2;
			System.Int32 LayCount;
			System.Int32 LayStop;
			System.Int32 LayStop3;
			System.Int32 LEOCount;
			System.Int32 LEOStop;
			TLE_Item LE = default;
			TJ_Item JI = default;
			TJE_Item JE = default;
			AccountsManagerInterfaceUnit.IJournalList Journals = default;
			AccountsManagerInterfaceUnit.IFinancialYearList FYearList = default;
			AccountsManagerInterfaceUnit.IJournal Journal = default;
			AccountsManagerInterfaceUnit.IJournalEntry JournalEntry = default;
			AccountsManagerInterfaceUnit.ILedgerEntry LedgerEntry = default;

			if (JournalEntryInfoList.Count != 0)
			{
				Journals = AM.GetJournalList(AM.NewJournalQuery());
				FYearList = AM.GetFinancialYearList(AM.NewFinancialYearQuery());
				// The cache covers all financial years, or only the last one when
				// IncludePreviousYears is false.
				if (IncludePreviousYears)
				{
					AM.OpenCache(FYearList);
				}
				else
				{
					AM.OpenCache(AM.GetLastXFinancialYearList(1));
				}
				try
				{
					LayStop3 = (JournalEntryInfoList.Count - 1);
					iClassListCount = 0;
					if ((LayStop3 >= iClassListCount))
					{
						LayStop3++;
						do
						{
							JI = ((TJ_Item)(((Borland.Vcl.TList)JournalEntryInfoList)[iClassListCount]));
							// FindJournal returns null when no journal carries the saved id.
							Journal = FindJournal(Journals, JI);
							LayStop2 = (JI.JE_Count - 1);
							LayCount2 = 0;
							if ((LayStop2 >= LayCount2))
							{
								LayStop2++;
								do
								{
									JE = JI[LayCount2];
									// The date is checked against all financial years in
									// FYearList, whatever IncludePreviousYears is. An entry
									// outside every year is skipped together with its ledger
									// entries.
									if (Is_JE_Date_InsideFinancialYear(JE.JE_Date, FYearList))
									{
										JournalEntry = AM.NewJournalEntry();
										JournalEntry.JournalUniqueId = Journal.UniqueId;
										JournalEntry.JournalEntryOriginUniqueId = JE.JE_OriginUniqueId;
										JournalEntry.JournalEntryId = JE.JE_Id;
										JournalEntry.JournalEntryOriginalId = JE.JE_OriginalId;
										JournalEntry.JournalEntryText = JE.JE_Text;
										JournalEntry.JournalEntryDate = JE.JE_Date;
										JournalEntry.JournalEntryRegisteredDate = JE.JE_RegisteredDate;
										JournalEntry.JournalEntrySignature = JE.JE_Signature;
										JournalEntry["IsNotVATTransference"].Value = JE.JE_IsNotVATTransference;
										// CancelJournalEntry is called before
										// AddOrModifyJournalEntry for entries saved as cancelled.
										if (JE.JE_Cancelled)
										{
											AM.CancelJournalEntry(JournalEntry);
										}
										AM.AddOrModifyJournalEntry(JournalEntry);
										LayStop = (JE.LE_Count - 1);
										LayCount = 0;
										if ((LayStop >= LayCount))
										{
											LayStop++;
											do
											{
												LE = JE[LayCount];
												// Each ledger entry is created from the journal
												// entry after that entry has been added.
												LedgerEntry = AM.NewLedgerEntry(JournalEntry);
												LedgerEntry.OrderNumberWithinJournalEntry = LE.OrderNumberWithinJournalEntry;
												LedgerEntry.AccountUniqueId = LE.AccountUniqueId;
												LedgerEntry.LedgerEntryText = LE.LE_Text;
												LedgerEntry.LedgerEntryDate = LE.LE_Date;
												LedgerEntry.Amount = LE.Amount;
												LedgerEntry.LedgerEntrySignature = LE.LE_Signature;
												LedgerEntry.LedgerEntryStatus = LE.LE_Status;
												LedgerEntry["Comment"].Value = LE.Comment;
												AM.AddOrModifyLedgerEntry(LedgerEntry, -1);
												// Ledger Entry Objects
												LEOStop = (LE.LEO_Count - 1);
												LEOCount = 0;
												if ((LEOStop >= LEOCount))
												{
													LEOStop++;
													do
													{
														AM.AddLedgerEntryObjectAssociation(LedgerEntry.UniqueId,
															LE[LEOCount].AO_UniqueId);
														LEOCount++;
													}
													while ((LEOCount != LEOStop));
												}
												LayCount++;
											}
											while ((LayCount != LayStop));
										}
									}
									LayCount2++;
								}
								while ((LayCount2 != LayStop2));
							}
							iClassListCount++;
						}
						while ((iClassListCount != LayStop3));
					}
				}
				finally
				{
					// Runs even if an add throws, so the list is always freed and the cache opened
					// above is always closed.
					JournalEntryInfoList.Free();
					AM.CloseCache();
				}
			}
		}

		/// <summary>
		/// This and the members below forward to Borland.Delphi.TObjectHelper.
		/// </summary>
		public void Free()
		{
			Borland.Delphi.TObjectHelper.Free(this);
		}

		public Borland.Delphi.__na21253d601aa31a4612b438b ClassType()
		{
			return Borland.Delphi.TObjectHelper.ClassType(this);
		}

		[Borland.Delphi.TMethodAttribute(0x4)]
		static public System.String ClassName(Borland.Delphi.__na21253d601aa31a4612b438b Self)
		{
			return Borland.Delphi.TObjectHelper.ClassName(Self);
		}

		[Borland.Delphi.TMethodAttribute(0x4)]
		static public System.Boolean ClassNameIs(Borland.Delphi.__na21253d601aa31a4612b438b Self, [In] System.String Name)
		{
			return Borland.Delphi.TObjectHelper.ClassNameIs(Self, Name);
		}

		[Borland.Delphi.TMethodAttribute(0x4)]
		static public Borland.Delphi.__na21253d601aa31a4612b438b ClassParent(
			Borland.Delphi.__na21253d601aa31a4612b438b Self)
		{
			return Borland.Delphi.TObjectHelper.ClassParent(Self);
		}

		[Borland.Delphi.TMethodAttribute(0x4)]
		static public System.Type ClassInfo(Borland.Delphi.__na21253d601aa31a4612b438b Self)
		{
			return Borland.Delphi.TObjectHelper.ClassInfo(Self);
		}

		[Borland.Delphi.TMethodAttribute(0x4)]
		static public System.Boolean InheritsFrom(Borland.Delphi.__na21253d601aa31a4612b438b Self, Borland.Delphi.__na21253d601aa31a4612b438b AClass)
		{
			return Borland.Delphi.TObjectHelper.InheritsFrom(Self, AClass);
		}

		[Borland.Delphi.TMethodAttribute(0x4)]
		static public System.Reflection.MemberInfo MethodAddress(Borland.Delphi.__na21253d601aa31a4612b438b Self, [In] System.String AName)
		{
			return Borland.Delphi.TObjectHelper.MethodAddress(Self, AName);
		}

		[Borland.Delphi.TMethodAttribute(0x4)]
		static public System.String MethodName(Borland.Delphi.__na21253d601aa31a4612b438b Self, System.Reflection.MemberInfo ACode)
		{
			return Borland.Delphi.TObjectHelper.MethodName(Self, ACode);
		}

		public System.Object FieldAddress([In] System.String AName)
		{
			return Borland.Delphi.TObjectHelper.FieldAddress(this, AName);
		}

		public void Dispatch(ref System.Object Message)
		{
			Borland.Delphi.TObjectHelper.Dispatch(this, ref Message);
		}

		/// <summary>
		/// True as soon as one year satisfies BeginDate &lt;= Date &lt;= EndDate; both bounds are
		/// inclusive, so a date equal to EndDate counts as inside. Returns false for an empty list.
		/// </summary>
		private static System.Boolean Is_JE_Date_InsideFinancialYear([Borland.Delphi.TDate] Borland.Delphi.TDateTime Date, AccountsManagerInterfaceUnit.IFinancialYearList Years)
		{
			System.Int32 iYearCount;
			System.Int32 YearStop;
			System.Boolean __result = false;
			YearStop = (Years.Count - 1);
			iYearCount = 0;
			if ((YearStop >= iYearCount))
			{
				YearStop++;
				do
				{
					if ((Date >= Years[iYearCount].BeginDate) && (Date <= Years[iYearCount].EndDate))
					{
						__result = true;
						break;
					}
					iYearCount++;
				}
				while ((iYearCount != YearStop));
			}

			return __result;
		}

		/// <summary>
		/// Linear search comparing JI.FJ_UniqueId with each journal's UniqueId. Returns the first
		/// match, or null when none matches or the list is empty.
		/// </summary>
		private static AccountsManagerInterfaceUnit.IJournal FindJournal(AccountsManagerInterfaceUnit.IJournalList Journals, TJ_Item JI)
		{
			System.Int32 iJournalCount;
			System.Int32 JournalStop;
			AccountsManagerInterfaceUnit.IJournal Journal;
			AccountsManagerInterfaceUnit.IJournal __result = null;
			JournalStop = (Journals.Count - 1);
			iJournalCount = 0;
			if ((JournalStop >= iJournalCount))
			{
				JournalStop++;
				do
				{
					Journal = Journals[iJournalCount];
					if ((JI.FJ_UniqueId == Journal.UniqueId))
					{
						__result = Journal;
						break;
					}
					iJournalCount++;
				}
				while ((iJournalCount != JournalStop));
			}

			return __result;
		}
	}
} // PreserveAppJournalEntryInfoUnit
