/*
 * Runs checks over the loaded SIE model and records each problem as a message on
 * Self.FSieReaderMessages instead of throwing. Most checks return false when they report
 * something, so a caller can run them all and still collect every message. The series check first
 * classifies every original journal entry id of the last financial year through
 * CheckOriginalTransactionSerieDataIntegrity and IdToNumberValidity, and looks for numeric gaps
 * only when every id is a non-negative integer. GetFirstAvailableJournalEntryId builds a
 * replacement id for an entry whose original id repeats within its collection. The
 * chart-of-accounts check compares the declared type with a guess made from the accounts, may ask
 * the user, and normalizes two older declared types to newer ones in FSieModel.
 */
using System;
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Delphi.System;
using Borland.Vcl;
using SieStringsUnit;
using SieModelPart2Unit;
using SieReaderMessagesUnit;
using SieReaderMiscellaneousRoutinesUnit;
using SieChartOfAccountsTypeFormUnit;
using AboutFormUnit;
namespace SieReaderPart2Unit
{
	public partial class TSieReader2 : System.IDisposable
	{
		/// <summary>
		/// Summary of all original ids in one scan; AllAreValidNumbers is the starting state and
		/// survives only when no empty and no non-numerical id is seen.
		/// </summary>
		public enum TAllJournalEntryIdValid
		{
			/// <summary>
			/// At least one empty id was seen and no non-numerical one.
			/// </summary>
			ajeinvEmptyExists, 
			/// <summary>
			/// Both kinds were seen; the scan stops as soon as this state is reached.
			/// </summary>
			ajeinvBothNonNumericalAndEmptyExists, 
			/// <summary>
			/// Every id parsed as an integer of zero or more, or there was nothing to scan.
			/// </summary>
			ajeinvAllAreValidNumbers, 
			/// <summary>
			/// At least one non-numerical id was seen and no empty one.
			/// </summary>
			ajeinvNonNumericalExists
		}
		
		/// <summary>
		/// Classification of a single id string by IdToNumberValidity.
		/// </summary>
		public enum TNumberValidity
		{
			nvEmpty, 
			nvValidNumber, 
			/// <summary>
			/// Also covers a leading "$", a negative number and any text that StrToInt64 rejects.
			/// </summary>
			nvNonNumerical
		}
		
		/// <summary>
		/// Walks every journal entry of every financial year and reports entries that have no
		/// ledger entries or whose amounts do not sum to zero; it does not stop at the first
		/// problem. It then adds the SIE type "4" year-alias rule and the FOldJournalEntryCount
		/// check, returning false if any of these added a message.
		/// </summary>
		private static bool GetAdditionalEliminatedJournalEntries([System.Runtime.InteropServices.In]TSieReader2 Self)
		{
			bool tempCGBresult = true;
			
			SieModelJournalEntryUnit.TJournalEntry JournalEntry;
			int ledgerentryindex;
			int journalentryindex;
			SieModelPart2Unit.TJournal Journal;
			int financialyearindex;
			SieModelPart2Unit.TFinancialYear FinancialYear;
			int Index2;
			Currency BalanceForJournalEntry;
			bool transferIsApproved;
			// Set once any journal in any year has at least one entry.
			bool hadAnyJournalEntry = false;
			// Set only when a year whose YearAlias is 0 holds a journal with at least one entry; a
			// year alias 0 with only empty journals leaves it false.
			bool hadJournalEntryNo0NeverTheless = false;

			if (Self.FSieModel.FinancialYearCollection != null)
			{
				for(financialyearindex = 0;financialyearindex <= Self.FSieModel.FinancialYearCollection.Count - 1;financialyearindex ++)
				{
					FinancialYear = Self.FSieModel.FinancialYearCollection[financialyearindex];
					if (FinancialYear.JournalCollection != null)
					{
						for(Index2 = 0;Index2 <= FinancialYear.JournalCollection.Count - 1;Index2 ++)
						{
							Journal = FinancialYear.JournalCollection[Index2];
							if (Journal.JournalEntryCollection != null)
							{
								if (Journal.JournalEntryCollection.Count != 0)
								{
									hadAnyJournalEntry = true;
									if (FinancialYear.YearAlias == 0)
									{
										hadJournalEntryNo0NeverTheless = true;
									}
								}

								for(journalentryindex = 0;journalentryindex <= Journal.JournalEntryCollection.Count - 1;journalentryindex ++)
								{
									JournalEntry = Journal.JournalEntryCollection[journalentryindex];
									// A null ledger collection and an empty one are treated alike,
									// so the balance loop below only runs when there is at least
									// one ledger entry to index.
									if (JournalEntry.LedgerEntryCollection != null && JournalEntry.LedgerEntryCollection.Count != 0)
									{
										transferIsApproved = true;
									}else
									{
										transferIsApproved = false;
									}

									if (!transferIsApproved)
									{
										Self.FSieReaderMessages.AddMessage(default(TSieMessageCode), new string[] { "@85@", Journal.JournalId, JournalEntry.JournalEntryId, Borland.Vcl.Units.SysUtils.DateToStr(JournalEntry.JournalEntryDate), JournalEntry.JournalEntryText, Borland.Vcl.Units.SysUtils.DateToStr(JournalEntry.JournalEntryRegisteredDate) });
										tempCGBresult = false;
									}else
									{
										// Amounts are summed in Currency, a fixed-point type, so
										// an entry of 100, -60 and -40 sums to exactly 0 and
										// passes, while 100 and -60 leaves 40, which is reported
										// through AmountShowFormat.
										BalanceForJournalEntry = (Currency)0;
										for(ledgerentryindex = 0;ledgerentryindex <= JournalEntry.LedgerEntryCollection.Count - 1;ledgerentryindex ++)
										{
											BalanceForJournalEntry = BalanceForJournalEntry + JournalEntry.LedgerEntryCollection[ledgerentryindex].Amount;
										}
										if (BalanceForJournalEntry != (Currency)0)
										{
											Self.FSieReaderMessages.AddMessage(default(TSieMessageCode), new string[] { "@86@", Journal.JournalId, JournalEntry.JournalEntryId, Self.DateShowFormat(JournalEntry.JournalEntryDate), JournalEntry.JournalEntryText, Self.DateShowFormat(JournalEntry.JournalEntryRegisteredDate), Self.AmountShowFormat(BalanceForJournalEntry) });
											tempCGBresult = false;
										}
									}
								}
							}
						}
					}
				}
			}
			// For type "4" files, a message is added unless some year with alias 0 had entries;
			// which message depends on whether the file had any journal entries at all.
			if (Borland.Delphi.Units.System.op_Equality(Self.FSieModel.SieType, "4") && !hadJournalEntryNo0NeverTheless)
			{
				if (!hadAnyJournalEntry)
				{
					Self.FSieReaderMessages.AddMessage(default(TSieMessageCode), new string[] { "@C20@" });
				}else
				{
					Self.FSieReaderMessages.AddMessage(default(TSieMessageCode), new string[] { "@C21@" });
				}
				tempCGBresult = false;
			}

			// A non-zero count kept on the reader is reported with its value and also makes the
			// check fail.
			if (Self.FOldJournalEntryCount != 0)
			{
				Self.FSieReaderMessages.AddMessage(default(TSieMessageCode), new string[] { "@87@", Borland.Vcl.Units.SysUtils.IntToStr(Self.FOldJournalEntryCount) });
				tempCGBresult = false;
			}
			return tempCGBresult;
		}
		
		/// <summary>
		/// Builds a new id for the entry at AJournalEntryIndexForJournalEntryToChange from its
		/// original id, a suffix giving its position within the run of entries sharing that
		/// original id and the run length, and, if needed, a "(n)" counter. The index must be valid
		/// for the collection.
		/// </summary>
		private static string GetFirstAvailableJournalEntryId(SieModelJournalEntryUnit.TJournalEntryCollection AJournalEntryCollection, int AJournalEntryIndexForJournalEntryToChange)
		{
			string tempCGBresult;
			int JournalEntriesWithSameOriginalJournalEntryId;
			int i;
			bool JournalEntryWityhSameJournalEntryIdWasFoundInJournalEntryCollection;
			int FirstJournalIndexWithSameOriginalJournalEntryId = 0;
			int LastJournalIndexWithSameOriginalJournalEntryId;
			string TentativeResultingJournalEntryId;
			int CounterAccountingItemId;
			string OriginalJournalEntryId;

			// The original id is read first because it is both the base of the new id and the
			// value the run count below compares against.
			OriginalJournalEntryId = AJournalEntryCollection[AJournalEntryIndexForJournalEntryToChange].JournalEntryOriginalId;
			// SearchFirst fills FirstJournalIndexWithSameOriginalJournalEntryId; if it fails, no
			// suffix is computed and the result is the original id, an error marker and the
			// entry's UniqueId2.
			if (!AJournalEntryCollection.SearchFirst(AJournalEntryCollection[AJournalEntryIndexForJournalEntryToChange], ref FirstJournalIndexWithSameOriginalJournalEntryId))
			{
				tempCGBresult = OriginalJournalEntryId + " <Error> " + Borland.Vcl.Units.SysUtils.IntToStr(AJournalEntryCollection[AJournalEntryIndexForJournalEntryToChange].UniqueId2);
			}else
			{
				JournalEntriesWithSameOriginalJournalEntryId = 1;

				// Counting starts just after the first match and stops at the first entry with a
				// different original id, so only a contiguous run is counted; matches further away
				// are not included.
				LastJournalIndexWithSameOriginalJournalEntryId = FirstJournalIndexWithSameOriginalJournalEntryId + 1;
				for(i = LastJournalIndexWithSameOriginalJournalEntryId;i <= AJournalEntryCollection.Count - 1;i ++)
				{
					if (Borland.Delphi.Units.System.op_Equality(AJournalEntryCollection[i].JournalEntryOriginalId, OriginalJournalEntryId))
					{
						JournalEntriesWithSameOriginalJournalEntryId = JournalEntriesWithSameOriginalJournalEntryId + 1;
					}else
					{
						break;
					}
				}
				// The suffix template gets @C@ replaced by the entry's 1-based position in the run
				// and @T@ by the run length. For example, with the run starting at index 4, the
				// entry at index 6 and three entries in the run, @C@ becomes 3 and @T@ becomes 3.
				string DuplicateSuffix = Borland.Vcl.Units.SysUtils.StringReplace(SieStringsUnit.Units.SieStringsUnit.StringToAddToDuplicateJournalEntryIdsStr, "@C@", Borland.Vcl.Units.SysUtils.IntToStr(AJournalEntryIndexForJournalEntryToChange - FirstJournalIndexWithSameOriginalJournalEntryId + 1), 0);
				DuplicateSuffix = Borland.Vcl.Units.SysUtils.StringReplace(DuplicateSuffix, "@T@", Borland.Vcl.Units.SysUtils.IntToStr(JournalEntriesWithSameOriginalJournalEntryId), 0);
				CounterAccountingItemId = 0;

				/*Strip any trailing spaces from transaction id..*/
				TentativeResultingJournalEntryId = Borland.Vcl.Units.SysUtils.Trim(OriginalJournalEntryId + DuplicateSuffix);
				// Checks the candidate against the current JournalEntryId of every other entry,
				// not their original ids, skipping the entry being changed so its own present id
				// is never counted as a clash.
				do{JournalEntryWityhSameJournalEntryIdWasFoundInJournalEntryCollection = false;
					for(i = 0;i <= AJournalEntryCollection.Count - 1;i ++)
					{
						if (i != AJournalEntryIndexForJournalEntryToChange && Borland.Delphi.Units.System.op_Equality(AJournalEntryCollection[i].JournalEntryId, TentativeResultingJournalEntryId))
						{
							JournalEntryWityhSameJournalEntryIdWasFoundInJournalEntryCollection = true;
							break;
						}
					}
					// On a clash the counter grows and the candidate is rebuilt from scratch, so a
					// taken "12"+suffix becomes "12"+suffix+"(1)", then "(2)", until no other
					// entry uses it.
					if (JournalEntryWityhSameJournalEntryIdWasFoundInJournalEntryCollection)
					{
						CounterAccountingItemId = CounterAccountingItemId + 1;
						TentativeResultingJournalEntryId = Borland.Vcl.Units.SysUtils.Trim(OriginalJournalEntryId + DuplicateSuffix + "(" + Borland.Vcl.Units.SysUtils.IntToStr(CounterAccountingItemId) + ")");
					}
				}while(JournalEntryWityhSameJournalEntryIdWasFoundInJournalEntryCollection);
				tempCGBresult = TentativeResultingJournalEntryId;
			}
			return tempCGBresult;
		}
		
		/// <summary>
		/// Checks that the original ids in each journal of the last financial year run without
		/// gaps, after CheckOriginalTransactionSerieDataIntegrity confirms every id there is
		/// numeric. If that check finds an empty or non-numerical id, one message is added and no
		/// series is examined.
		/// </summary>
		private static bool IsOriginalTransactionSerieCorrect([System.Runtime.InteropServices.In]TSieReader2 Self)
		{
			bool tempCGBresult = true;
			
			long OriginalJournalEntryIdNumber;
			long PreviousOriginalJournalEntryIdNumber = 0;
			SieModelPart2Unit.TJournal Journal;
			string LastComparedOriginalJournalEntryId = "";
			string CurrentOriginalJournalEntryId;
			int journalEntryIndexInJournal;
			SieModelPart2Unit.TFinancialYear FinancialYear;
			int journalIndexInFinancialYear;
			
			if (CheckOriginalTransactionSerieDataIntegrity(Self) == TAllJournalEntryIdValid.ajeinvAllAreValidNumbers)
			{
				if (Self.FSieModel.FinancialYearCollection != null)
				{
					// Only the last financial year is examined; earlier years are not checked
					// here.
					FinancialYear = Self.FSieModel.FinancialYearCollection.GetLastFinancialYear();
					if (FinancialYear != null && FinancialYear.JournalCollection != null)
					{
						for(journalIndexInFinancialYear = 0;journalIndexInFinancialYear <= FinancialYear.JournalCollection.Count - 1;journalIndexInFinancialYear ++)
						{
							Journal = FinancialYear.JournalCollection[journalIndexInFinancialYear];
							if (Journal.JournalEntryCollection != null && Journal.JournalEntryCollection.Count != 0)
							{
								// This parse cannot fail here, because the integrity check already
								// required every original id in this year to parse as a
								// non-negative integer.
								OriginalJournalEntryIdNumber = Borland.Vcl.Units.SysUtils.StrToInt64(Journal.JournalEntryCollection[0].JournalEntryOriginalId);
								// A journal whose first id is 2 gets a message naming 1 as the id
								// before it; a first id of 3 to 9 gets one naming the range from 1
								// to the id minus one. A first id of 0, 1 or above 9 gets no
								// message, and none of these start messages makes the method
								// return false.
								if (OriginalJournalEntryIdNumber == 2)
								{
									Self.FSieReaderMessages.AddMessage(default(TSieMessageCode), new string[] { Journal.JournalId, "2", Self.DateShowFormat(Journal.JournalEntryCollection[0].JournalEntryDate), "1" });
								}else
								{
									if (OriginalJournalEntryIdNumber > 2 && OriginalJournalEntryIdNumber <= 9)
									{
										Self.FSieReaderMessages.AddMessage(default(TSieMessageCode), new string[] { Journal.JournalId, Borland.Vcl.Units.SysUtils.IntToStr(OriginalJournalEntryIdNumber), Self.DateShowFormat(Journal.JournalEntryCollection[0].JournalEntryDate), Borland.Vcl.Units.SysUtils.IntToStr(OriginalJournalEntryIdNumber - 1), "1", Borland.Vcl.Units.SysUtils.IntToStr(OriginalJournalEntryIdNumber - 1) });
									}
								}
								// Seeds the running comparison with the first entry, so the loop
								// starts at index 1 and compares each entry only with the one
								// before it.
								PreviousOriginalJournalEntryIdNumber = Borland.Vcl.Units.SysUtils.StrToInt64(Journal.JournalEntryCollection[0].JournalEntryOriginalId);
								LastComparedOriginalJournalEntryId = Journal.JournalEntryCollection[0].JournalEntryOriginalId;
								for(journalEntryIndexInJournal = 1;journalEntryIndexInJournal <= Journal.JournalEntryCollection.Count - 1;journalEntryIndexInJournal ++)
								{
									OriginalJournalEntryIdNumber = Borland.Vcl.Units.SysUtils.StrToInt64(Journal.JournalEntryCollection[journalEntryIndexInJournal].JournalEntryOriginalId);
									CurrentOriginalJournalEntryId = Journal.JournalEntryCollection[journalEntryIndexInJournal].JournalEntryOriginalId;

									// A repeated number or a step of exactly one is accepted. A
									// jump is also accepted when the current id string has more
									// leading zeros than the previous one, as counted by
									// LeadingZerosCount; otherwise it is reported as a gap.
									if (OriginalJournalEntryIdNumber != PreviousOriginalJournalEntryIdNumber + 1 && OriginalJournalEntryIdNumber != PreviousOriginalJournalEntryIdNumber && SieReaderMiscellaneousRoutinesUnit.Units.SieReaderMiscellaneousRoutinesUnit.LeadingZerosCount(CurrentOriginalJournalEntryId) <= SieReaderMiscellaneousRoutinesUnit.Units.SieReaderMiscellaneousRoutinesUnit.LeadingZerosCount(LastComparedOriginalJournalEntryId))
									{
										// The number of missing ids decides the message. Previous
										// 5 and current 7 leave one missing id, 6, in the short
										// form. Previous 5 and current 9 leave three missing, 6 to
										// 8, and the count and range are passed.
										if (OriginalJournalEntryIdNumber - PreviousOriginalJournalEntryIdNumber - 1 == 1)
										{
											Self.FSieReaderMessages.AddMessage(default(TSieMessageCode), new string[] { Journal.JournalId, Borland.Vcl.Units.SysUtils.IntToStr(PreviousOriginalJournalEntryIdNumber), Self.DateShowFormat(Journal.JournalEntryCollection[journalEntryIndexInJournal - 1].JournalEntryDate), Borland.Vcl.Units.SysUtils.IntToStr(OriginalJournalEntryIdNumber), Self.DateShowFormat(Journal.JournalEntryCollection[journalEntryIndexInJournal].JournalEntryDate), Borland.Vcl.Units.SysUtils.IntToStr(OriginalJournalEntryIdNumber - 1) });
										}else
										{
											Self.FSieReaderMessages.AddMessage(default(TSieMessageCode), new string[] { Journal.JournalId, Borland.Vcl.Units.SysUtils.IntToStr(PreviousOriginalJournalEntryIdNumber), Self.DateShowFormat(Journal.JournalEntryCollection[journalEntryIndexInJournal - 1].JournalEntryDate), Borland.Vcl.Units.SysUtils.IntToStr(OriginalJournalEntryIdNumber), Self.DateShowFormat(Journal.JournalEntryCollection[journalEntryIndexInJournal].JournalEntryDate), Borland.Vcl.Units.SysUtils.IntToStr(OriginalJournalEntryIdNumber - PreviousOriginalJournalEntryIdNumber - 1), Borland.Vcl.Units.SysUtils.IntToStr(PreviousOriginalJournalEntryIdNumber + 1), Borland.Vcl.Units.SysUtils.IntToStr(OriginalJournalEntryIdNumber - 1) });
										}
										tempCGBresult = false;
									}
									// The previous values move forward even after a reported gap,
									// so each gap produces a single message instead of repeating
									// for every later entry.
									PreviousOriginalJournalEntryIdNumber = OriginalJournalEntryIdNumber;
									LastComparedOriginalJournalEntryId = CurrentOriginalJournalEntryId;
								}
							}
						}
					}
				}
			}else
			{
				// This message carries only the default code and no arguments, and it makes the
				// check fail whichever non-valid state was returned.
				Self.FSieReaderMessages.AddMessage(default(TSieMessageCode));
				tempCGBresult = false;
			}
			return tempCGBresult;
		}
		
		/// <summary>
		/// Classifies every original id in the last financial year and merges the results into one
		/// TAllJournalEntryIdValid. Valid numbers never change the state. The first empty or
		/// non-numerical id sets the matching state, and finding the other kind afterwards returns
		/// Both at once. With no financial year collection, no last year or no journals, the result
		/// stays AllAreValidNumbers.
		/// </summary>
		private static TAllJournalEntryIdValid CheckOriginalTransactionSerieDataIntegrity([System.Runtime.InteropServices.In]TSieReader2 Self)
		{
			TAllJournalEntryIdValid tempCGBresult = TAllJournalEntryIdValid.ajeinvAllAreValidNumbers;
			
			TNumberValidity CurrentNumberValidity;

			/*Here we have chance to check if all original journal entry ids are numbers
            -- if there are exotic ones we cannot even check for integrity for missing journal
            entries...*/
			SieModelPart2Unit.TFinancialYear FinancialYear;
			int i;
			SieModelPart2Unit.TJournal Journal;
			int i2;
			
			if (Self.FSieModel.FinancialYearCollection != null)
			{
				FinancialYear = Self.FSieModel.FinancialYearCollection.GetLastFinancialYear();
				if (FinancialYear != null && FinancialYear.JournalCollection != null)
				{
					for(i = 0;i <= FinancialYear.JournalCollection.Count - 1;i ++)
					{
						Journal = FinancialYear.JournalCollection[i];
						if (Journal.JournalEntryCollection != null)
						{
							for(i2 = 0;i2 <= Journal.JournalEntryCollection.Count - 1;i2 ++)
							{
								// The JournalEntryOriginalId is classified here, not the current
								// JournalEntryId that GetFirstAvailableJournalEntryId may have
								// replaced.
								CurrentNumberValidity = TSieReader2.IdToNumberValidity(Journal.JournalEntryCollection[i2].JournalEntryOriginalId);
								switch(CurrentNumberValidity)
								{
									case TNumberValidity.nvNonNumerical:
										{
											if (tempCGBresult == TAllJournalEntryIdValid.ajeinvEmptyExists)
											{
												tempCGBresult = TAllJournalEntryIdValid.ajeinvBothNonNumericalAndEmptyExists;
												return tempCGBresult;
											}
											tempCGBresult = TAllJournalEntryIdValid.ajeinvNonNumericalExists;
											break;
										}
									case TNumberValidity.nvEmpty:
										{
											if (tempCGBresult == TAllJournalEntryIdValid.ajeinvNonNumericalExists)
											{
												tempCGBresult = TAllJournalEntryIdValid.ajeinvBothNonNumericalAndEmptyExists;
												return tempCGBresult;
											}
											tempCGBresult = TAllJournalEntryIdValid.ajeinvEmptyExists;
											break;
										}
								}
							}
						}
					}
				}
			}
			return tempCGBresult;
		}
		
		/// <summary>
		/// Sorts one id into empty, valid number or non-numerical. The result starts as
		/// non-numerical and changes only on the empty or successful-parse paths. For example, "
		/// " is empty, "42" is valid, "-3" is non-numerical because it is negative, and "$1F" is
		/// non-numerical because of its leading "$".
		/// </summary>
		private static TNumberValidity IdToNumberValidity([System.Runtime.InteropServices.In]string ANumber)
		{
			TNumberValidity tempCGBresult = TNumberValidity.nvNonNumerical;

			/*Here is the place to make original journal entry ids containing something numerical
            but not entirely numerical a string in order to record it -- but they cannot be integrity
            checked...*/
			if (Borland.Delphi.Units.System.op_Equality(Borland.Vcl.Units.SysUtils.Trim(ANumber), Borland.Vcl.Units.SysUtils.EmptyStr))
			{
				tempCGBresult = TNumberValidity.nvEmpty;
			}else
			{
				// The "$" test is made on the trimmed text so a prefix after leading blanks is
				// still caught; no parse is attempted in that branch.
				if (Borland.Delphi.Units.System.op_Equality(Borland.Delphi.Units.System.Copy(Borland.Vcl.Units.SysUtils.Trim(ANumber), 1, 1), "$"))
				{
					// Hex not permitted in serie
				}else
				{
					try
					{
						// StrToInt64 receives the untrimmed text; any exception it raises is
						// swallowed below, leaving the non-numerical result.
						if (Borland.Vcl.Units.SysUtils.StrToInt64(ANumber) >= 0)
						{
							tempCGBresult = TNumberValidity.nvValidNumber;
						}
					}
					catch (System.Exception)
					{
						// do nothing, just permit tentativeresult to be false...
					}
				}
			}
			return tempCGBresult;
		}
		
		/// <summary>
		/// Compares the chart-of-accounts type declared in the file with the type guessed from the
		/// accounts, optionally asks the user, and adds messages about the outcome. It returns
		/// false only when the user form is shown and AskUserForCorrectChartOfAccounts returns
		/// false.
		/// </summary>
		private static bool IsChartOfAccountsTypeCorrect([System.Runtime.InteropServices.In]TSieReader2 Self)
		{
			bool tempCGBresult;
			bool DisplayUserForm;
			bool shouldMessageUserAboutInappropriateChartOfAccounts;
			TChartOfAccountsTypeItSeemsToBe ChartOfAccountTypeItSeemsToBe;
			TChartOfAccountsTypeAccordingToChartOfAccountsTypeRecord AccountsTypeAccordingToChartOfAccountsTypeRecord;

			// Both inputs are taken before the declared type is rewritten below. The rewrite does
			// not change the record result, because BAS95 and BAS96 both map to Old and EUBAS97
			// falls under the default New.
			AccountsTypeAccordingToChartOfAccountsTypeRecord = ConsolidatedDigitalFileDataChartOfAccountsType(Self);
			ChartOfAccountTypeItSeemsToBe = GuessChartOfAccountsTypeFromAccounts(Self);
			if (Self.FSieModel.ChartOfAccountsType == SieModelPart2Unit.TChartOfAccountsType.coatBAS95)
			{
				Self.FSieModel.ChartOfAccountsType = SieModelPart2Unit.TChartOfAccountsType.coatBAS96;
			}
			if (Self.FSieModel.ChartOfAccountsType == SieModelPart2Unit.TChartOfAccountsType.coatEUBAS97)
			{
				Self.FSieModel.ChartOfAccountsType = SieModelPart2Unit.TChartOfAccountsType.coatBAS2000;
			}
			// The "always" option wins. The "when not sure" option shows the form unless the
			// record and the guess agree on New or both agree on Old, so a record of Unknown with
			// any guess, or any disagreement, shows it. With neither option set, no form is shown.
			if (Self.FOptionAskUserForChartOfAccountsTypeAlways)
			{
				DisplayUserForm = true;
			}else
			{
				if (Self.FOptionAskUserForChartOfAccountsTypeWhenNotSure)
				{
					DisplayUserForm = (!((AccountsTypeAccordingToChartOfAccountsTypeRecord == TChartOfAccountsTypeAccordingToChartOfAccountsTypeRecord.coatatcoatrNew && ChartOfAccountTypeItSeemsToBe == TChartOfAccountsTypeItSeemsToBe.coatistbNew) || (AccountsTypeAccordingToChartOfAccountsTypeRecord == TChartOfAccountsTypeAccordingToChartOfAccountsTypeRecord.coatatcoatrOld && ChartOfAccountTypeItSeemsToBe == TChartOfAccountsTypeItSeemsToBe.coatistbOld)));
				}else
				{
					DisplayUserForm = false;
				}
			}


			if (DisplayUserForm)
			{
				tempCGBresult = AskUserForCorrectChartOfAccounts(Self, AccountsTypeAccordingToChartOfAccountsTypeRecord, ChartOfAccountTypeItSeemsToBe);
				// After the user confirms, a message is chosen from the two kinds of disagreement,
				// or from the declared type when the guess is Both. Agreeing inputs whose guess is
				// not Both add nothing here.
				if (tempCGBresult)
				{
					if (AccountsTypeAccordingToChartOfAccountsTypeRecord == TChartOfAccountsTypeAccordingToChartOfAccountsTypeRecord.coatatcoatrNew && ChartOfAccountTypeItSeemsToBe == TChartOfAccountsTypeItSeemsToBe.coatistbOld)
					{
						Self.FSieReaderMessages.AddMessage(default(TSieMessageCode), new string[] { "@C17@" });
					}else
					{
						if (AccountsTypeAccordingToChartOfAccountsTypeRecord == TChartOfAccountsTypeAccordingToChartOfAccountsTypeRecord.coatatcoatrOld && ChartOfAccountTypeItSeemsToBe == TChartOfAccountsTypeItSeemsToBe.coatistbNew)
						{
							Self.FSieReaderMessages.AddMessage(default(TSieMessageCode), new string[] { "@C18@" });
						}else
						{
							if (ChartOfAccountTypeItSeemsToBe == TChartOfAccountsTypeItSeemsToBe.coatistbBoth)
							{
								switch(AccountsTypeAccordingToChartOfAccountsTypeRecord)
								{
									case TChartOfAccountsTypeAccordingToChartOfAccountsTypeRecord.coatatcoatrOld:
										{
											Self.FSieReaderMessages.AddMessage(default(TSieMessageCode), new string[] { "@C22@" });
											break;
										}
									case TChartOfAccountsTypeAccordingToChartOfAccountsTypeRecord.coatatcoatrNew:
										{
											Self.FSieReaderMessages.AddMessage(default(TSieMessageCode), new string[] { "@C23@" });
											break;
										}
									default:
										{
											Self.FSieReaderMessages.AddMessage(default(TSieMessageCode), new string[] { "@C24@" });
											break;
										}
								}
							}
						}
					}
				}else
				{
					// A refusal is recorded with a specific message code, and the result stays
					// false.
					Self.FSieReaderMessages.AddMessage(TSieMessageCode.smcIsChartOfAccountsTypeCorrectTwoChoicesException);
				}
			}else
			{
				// Without the form the check always passes, but the mismatch warnings below may
				// still be added.
				tempCGBresult = true;
			}
			// The warnings below are given when no form was shown or the user refused, so after a
			// confirmed choice they are not added.
			shouldMessageUserAboutInappropriateChartOfAccounts = (!DisplayUserForm) || (!tempCGBresult);
			if (shouldMessageUserAboutInappropriateChartOfAccounts)
			{
				if (AccountsTypeAccordingToChartOfAccountsTypeRecord == TChartOfAccountsTypeAccordingToChartOfAccountsTypeRecord.coatatcoatrNew && ChartOfAccountTypeItSeemsToBe == TChartOfAccountsTypeItSeemsToBe.coatistbOld)
				{
					Self.FSieReaderMessages.AddMessage(default(TSieMessageCode), new string[] { "@C19@" });
				}else
				{
					if (AccountsTypeAccordingToChartOfAccountsTypeRecord == TChartOfAccountsTypeAccordingToChartOfAccountsTypeRecord.coatatcoatrOld && ChartOfAccountTypeItSeemsToBe == TChartOfAccountsTypeItSeemsToBe.coatistbNew)
					{
						Self.FSieReaderMessages.AddMessage(default(TSieMessageCode), new string[] { "@C20@" });
					}else
					{
						if (ChartOfAccountTypeItSeemsToBe == TChartOfAccountsTypeItSeemsToBe.coatistbBoth)
						{
							switch(AccountsTypeAccordingToChartOfAccountsTypeRecord)
							{
								case TChartOfAccountsTypeAccordingToChartOfAccountsTypeRecord.coatatcoatrOld:
									{
										Self.FSieReaderMessages.AddMessage(default(TSieMessageCode), new string[] { "@C25@" });
										break;
									}
								case TChartOfAccountsTypeAccordingToChartOfAccountsTypeRecord.coatatcoatrNew:
									{
										Self.FSieReaderMessages.AddMessage(default(TSieMessageCode), new string[] { "@C26@" });
										break;
									}
								default:
									{
										Self.FSieReaderMessages.AddMessage(default(TSieMessageCode), new string[] { "@C27@" });
										break;
									}
							}
						}
					}
				}
			}
			
			return tempCGBresult;
		}
		
		/*This function returns the chart of accounts type as it is stored in the digital file according to our model*/
		private static TChartOfAccountsTypeAccordingToChartOfAccountsTypeRecord ConsolidatedDigitalFileDataChartOfAccountsType([System.Runtime.InteropServices.In]TSieReader2 Self)
		{
			TChartOfAccountsTypeAccordingToChartOfAccountsTypeRecord tempCGBresult;
			// BAS95 and BAS96 count as Old, Unknown stays Unknown, and every other declared type,
			// including EUBAS97 and BAS2000, counts as New.
			switch(Self.FSieModel.ChartOfAccountsType)
			{
				case SieModelPart2Unit.TChartOfAccountsType.coatBAS95:
				case SieModelPart2Unit.TChartOfAccountsType.coatBAS96:
					{
						tempCGBresult = TChartOfAccountsTypeAccordingToChartOfAccountsTypeRecord.coatatcoatrOld;
						break;
					}
				case SieModelPart2Unit.TChartOfAccountsType.coatUnknown:
					{
						tempCGBresult = TChartOfAccountsTypeAccordingToChartOfAccountsTypeRecord.coatatcoatrUnknown;
						break;
					}
				default:
					{
						tempCGBresult = TChartOfAccountsTypeAccordingToChartOfAccountsTypeRecord.coatatcoatrNew;
						break;
					}
			}

			return tempCGBresult;
		}
	}
}
