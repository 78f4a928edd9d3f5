/*
 * Filters a list of journal-entry results down to entries that match other entries in the list,
 * and describes and persists that filter. Evaluate works in five passes. It drops entries with no
 * ledger entry in the active chart's account id list. It pairs entries whose journal-level and
 * ledger-level properties agree under a shared group id, optionally keeps only groups of 2, 11 or
 * 13 members, and deletes items left at group id zero. Finally it narrows each kept item's ledger
 * collections to in-list accounts. The flag fields and the two account id lists are the shared
 * state read by Evaluate, ExpressionAsText, Read and Write, and Read and Write must stay
 * attribute-for-attribute symmetric.
 */
using System;
using Borland.Delphi;
using Borland.Vcl;
using Borland.Vcl.Units;

namespace JournalEntryRelationshipExpressionUnit
{
	/// <summary>
	/// Expression of type etJournalEntryRelationship whose behaviour is set by its flags. The five
	/// ledger-entry flags decide which ledger-entry properties must match between two journal
	/// entries. The three journal-entry flags decide which journal-level properties must match. It
	/// creates the two account id lists itself and frees them in Dispose.
	/// </summary>
	[Borland.Delphi.TUnitNameAttribute("JournalEntryRelationshipExpressionUnit")]
	
	public class TJournalEntryRelationshipExpression:TaExpressionUnit.TTaExpression, System.IDisposable
	{
		/// <summary>
		/// Only oieDoubleJournalEntry produces descriptive text; oieNoExpression makes
		/// ContainsSomething false, so Evaluate returns without touching the result list.
		/// </summary>
		internal TaExpressionUnit.TOperatorInExpression FOperator;
		internal bool FLedgerEntryAccountIdMustBeInAccordance; // If True, account id in all ledger entries must be equal.
		internal bool FLedgerEntryAmountMustBeInAccordance; // If True, amount in all ledger entries must be equal.
		internal bool FLedgerEntryTextMustBeInAccordance; // If True, ledger entry text in all ledger entries must be equal.
		internal bool FLedgerEntryDateMustBeInAccordance; // If True, ledger entry date in all ledger entries must be equal.
		internal bool FLedgerEntryObjectMustBeInAccordance; // If True, object in all ledger entries must be equal.
		internal bool FJournalEntryTextMustBeInAccordance; // Journal entries must have same text if True.
		internal bool FJournalEntryDateMustBeInAccordance; // Journal entries must have same date if True.
		internal bool FJournalEntryRegisteredDateMustBeInAccordance; // Journal entries must have same registered date if True.
		/// <summary>
		/// List for the new chart of accounts type; Evaluate uses it when AppData reports that the
		/// old type is not active. Both lists empty means no account filtering at all.
		/// </summary>
		internal AccountIdExpressionUnit.TAccountIdList FNewCOATAccountIds;
		internal AccountIdExpressionUnit.TAccountIdList FOldCOATAccountIds;
		/// <summary>
		/// Compared in Evaluate with the number of distinct in-list account ids found in one
		/// journal entry. It is only read from and written to XML when FAllAccountIdsMustExist is
		/// set, and otherwise Read zeroes it.
		/// </summary>
		internal int FNewCOATAccountIdsCount; // If FAllAccountIdsMustExist=True, this counter determines how many
		// account ids the new chart of accounts must contain of.
		internal int FOldCOATAccountIdsCount; // If FAllAccountIdsMustExist=True, this counter determines how many
		// account ids the old chart of accounts must contain of.
		internal bool FAllAccountIdsMustExist; // If appliable, all account ids in the account id list must occur in each journal entry.
		/// <summary>
		/// When set, Evaluate keeps only groups whose member count is exactly 2, 11 or 13, and
		/// ExpressionAsText adds a sentence saying so.
		/// </summary>
		internal bool FCertainNumberOfOccurrencesShallExist; // A certain number of occurrences shall be found --> the found occurences must be shown,
		// but not the other.

		protected internal bool Disposed_;

		// Default constructor
		public TJournalEntryRelationshipExpression(): base(TaExpressionUnit.TExpressionType.etJournalEntryRelationship)
		{
			// These defaults match EmptyExpression, except that the two count fields are not
			// assigned here and stay at the integer default 0.
			FOperator = TaExpressionUnit.TOperatorInExpression.oieNoExpression;
			FLedgerEntryAccountIdMustBeInAccordance = true; // Default they must, but it isn't in use as default anyway.
			FLedgerEntryAmountMustBeInAccordance = true; // Default they must, but it isn't in use as default anyway.
			FLedgerEntryTextMustBeInAccordance = false; // Default they needn't, it isn't in use as default anyway.
			FLedgerEntryDateMustBeInAccordance = false; // Default they needn't, it isn't in use as default anyway.
			FLedgerEntryObjectMustBeInAccordance = false; // Default they needn't, it isn't in use as default anyway.
			FJournalEntryTextMustBeInAccordance = false; // Default they needn't, it isn't in use as default anyway.
			FJournalEntryDateMustBeInAccordance = false; // Default they needn't, it isn't in use as default anyway.
			FJournalEntryRegisteredDateMustBeInAccordance = false; // Default they needn't, it isn't in use as default anyway.
			// Both lists are created here and owned by this object; Dispose frees them, so
			// construction and Dispose must stay paired.
			FNewCOATAccountIds = new AccountIdExpressionUnit.TAccountIdList();
			FOldCOATAccountIds = new AccountIdExpressionUnit.TAccountIdList();
			FAllAccountIdsMustExist = false;
			FCertainNumberOfOccurrencesShallExist = false;
		}
		
		/// <summary>
		/// Frees the two lists held at call time, including any assigned through the
		/// NewCOATAccountIds or OldCOATAccountIds setters.
		/// </summary>
		public virtual void Dispose()
		{
			// Disposed_ turns a second call into a no-op so the lists are not freed twice.
			if (!Disposed_)
			{
				FNewCOATAccountIds.Free();
				FOldCOATAccountIds.Free();
				Disposed_ = true;
			}
		}

		/// <summary>
		/// Works in place on AJournalEntryStatementResult. ErrMsg is empty on success and is set
		/// only when a journal entry has more ledger entries than the scratch array holds. In that
		/// case the method returns at once, and deletions already made by the first pass stay in
		/// effect.
		/// </summary>
		public void Evaluate(TaStatementUnit.ITaNotifyApp AppData, JournalEntryStatementResultItemUnit.TJournalEntryResultList AJournalEntryStatementResult, out string ErrMsg)
		{
			int i, j;
			JournalEntryTestUnit.TTaLedgerEntry LedgerEntry0;
			JournalEntryTestUnit.TTaJournalEntry JournalEntry0;
			int ToLedgerEntryNo;
			JournalEntryTestUnit.TTaJournalEntry JournalEntry1;
			int FromLedgerEntryNo;
			JournalEntryTestUnit.TTaLedgerEntry LedgerEntry1;
			bool OnlySpecificCOA, SpecificJournalEntryConditions, NotListAccordSpecificCOA;
			bool CompareLedgerEntryAmount, CompareLedgerEntryAccountId;
			int GroupId, k, l, m;
			int AccountIdInListCount;
			bool ItemIsFound;
			bool LedgerEntryIsFound;
			// Scratch marks for the ledger entries of the second journal entry during one
			// comparison. True means that ledger entry is already claimed as a match, so it cannot
			// satisfy two ledger entries of the first journal entry. Its length caps the ledger
			// count of any journal entry.
			bool[] OccurrencesChecked = new bool[7000]; // True if found occurrence, a specific one, has been encountered before.

			ErrMsg = string.Empty;
			AccountIdExpressionUnit.TAccountIdList AccountIdList = null;
			// An empty expression or an empty result list leaves everything unchanged, with ErrMsg
			// empty.
			if (ContainsSomething() && AJournalEntryStatementResult.Count != 0)
			{
				// True when neither account id list holds anything, so every ledger entry takes
				// part; false selects the list-based paths below.
				OnlySpecificCOA = FNewCOATAccountIds.IsEmpty() && FOldCOATAccountIds.IsEmpty();
				// If none of the five ledger-entry flags is set, two journal entries match on
				// journal-level properties alone.
				SpecificJournalEntryConditions = FLedgerEntryAccountIdMustBeInAccordance || FLedgerEntryAmountMustBeInAccordance
					|| FLedgerEntryTextMustBeInAccordance || FLedgerEntryDateMustBeInAccordance || FLedgerEntryObjectMustBeInAccordance;
				// True when any journal-level property must match; when false, the journal-level
				// test at the pairing step passes every pair.
				NotListAccordSpecificCOA = FJournalEntryTextMustBeInAccordance || FJournalEntryDateMustBeInAccordance
					|| FJournalEntryRegisteredDateMustBeInAccordance;
				// First fast-path flag: exactly account id and amount are required, while text,
				// date and object are not. Example: account id and amount set with the rest clear
				// gives true here.
				CompareLedgerEntryAmount = FLedgerEntryAccountIdMustBeInAccordance && FLedgerEntryAmountMustBeInAccordance
					&& !FLedgerEntryTextMustBeInAccordance && !FLedgerEntryDateMustBeInAccordance && !FLedgerEntryObjectMustBeInAccordance;
				// Second fast-path flag: account id, amount and text are required, date and object
				// are not. The two fast paths exclude each other, because one needs the text flag
				// clear and the other needs it set.
				CompareLedgerEntryAccountId = FLedgerEntryAccountIdMustBeInAccordance && FLedgerEntryAmountMustBeInAccordance
					&& FLedgerEntryTextMustBeInAccordance && !FLedgerEntryDateMustBeInAccordance && !FLedgerEntryObjectMustBeInAccordance;

				AccountIdList = null;
				// The list that applies is fixed once for the whole run by the chart of accounts
				// type that AppData reports as active.
				if (!OnlySpecificCOA)
				{
					if (AppData.OldChartOfAccountsTypeActive())
					{
						AccountIdList = FOldCOATAccountIds;
					}
					else
					{
						AccountIdList = FNewCOATAccountIds;
					}
				}
				// Remove ledger entries that has nothing to do with an account id in the account id list
				// (if an account id list).
				i = AJournalEntryStatementResult.Count - 1;
				// Pass 1 walks backward so that Delete(i) does not shift items not yet visited.
				// Example with Count 3: i takes 2, 1, 0 and the loop stops at -1.
				if (i >= 0)
				{
					do
					{
						JournalEntryStatementResultItemUnit.TJournalEntryStatementResultItem item = AJournalEntryStatementResult[i] as JournalEntryStatementResultItemUnit.TJournalEntryStatementResultItem;
						JournalEntry0 = item.JournalEntry;
						// Highest ledger index, or -1 for a journal entry without ledger entries.
						// It is stored below as PredLedgerEntryCount and reused by every later
						// pass.
						ToLedgerEntryNo = JournalEntry0.LedgerEntryList.Count - 1; // Index.
						// Checked here so that no later comparison can index past
						// OccurrencesChecked.
						if (JournalEntry0.LedgerEntryList.Count > OccurrencesChecked.Length)
						{ // To many to handle.
							ErrMsg = TransactionAnalysisStrings.Units.TransactionAnalysisStrings.cMessageDoubleBookkeepingCondition_TooLargeJournalEntries;
							return;
						}
						item.PredLedgerEntryCount = ToLedgerEntryNo;
						if (!OnlySpecificCOA)
						{
							// To keep track of what ledger entries to show.
							bool[] AccountIdFlags = item.LedgerEntryAccountIdInAccountIdList;
							// Sizes the per-ledger-entry flag array to ToLedgerEntryNo + 1, so
							// flag index j lines up with LedgerEntryList index j in the later
							// passes.
							Array.Resize(ref AccountIdFlags, ToLedgerEntryNo + 1);
							item.LedgerEntryAccountIdInAccountIdList = AccountIdFlags;
							AccountIdInListCount = 0;
							// If an account id list, remove journal entry if it hasn't an ledger entry
							// which has an account id that exists in the account id list.
							if (!FAllAccountIdsMustExist)
							{ // One ledger entry suffices. // At least one account id in account id list must do.
								// Any-match mode: each in-list ledger entry is flagged and
								// counted, so a single one is enough to keep the journal entry.
								for (j = 0; j <= ToLedgerEntryNo; j++)
								{
									if (SuperAccountIdExpressionUnit.Units.SuperAccountIdExpressionUnit.IsAccountIdInList(AppData, JournalEntry0.LedgerEntryList[j].Account.AccountId, AccountIdList))
									{
										item.LedgerEntryAccountIdInAccountIdList[j] = true;
										AccountIdInListCount++;
									}
									else
									{
										item.LedgerEntryAccountIdInAccountIdList[j] = false;
									}
								}
							}
							else
							{ // All account ids in account id list must do: as many different ones as the count of the chart of accounts in use.
								// All-must-exist mode counts every in-list ledger entry and also
								// collects the distinct account ids, which List.Contains compares
								// by ordinal string equality.
								System.Collections.Generic.List<string> FoundAccountIds = new System.Collections.Generic.List<string>();
								for (j = 0; j <= ToLedgerEntryNo; j++)
								{
									item.LedgerEntryAccountIdInAccountIdList[j] = SuperAccountIdExpressionUnit.Units.SuperAccountIdExpressionUnit.IsAccountIdInList(AppData, JournalEntry0.LedgerEntryList[j].Account.AccountId, AccountIdList);
									if (item.LedgerEntryAccountIdInAccountIdList[j])
									{
										AccountIdInListCount++;
										if (!FoundAccountIds.Contains(JournalEntry0.LedgerEntryList[j].Account.AccountId))
											FoundAccountIds.Add(JournalEntry0.LedgerEntryList[j].Account.AccountId);
									}
								}
								// Too few distinct ids forces the count to zero, so the entry is
								// deleted below. Example: the required count is 3 and the entry
								// has in-list ids 1910, 1910 and 2440. That gives 2 distinct ids,
								// so the entry is removed although three ledger entries were
								// flagged.
								if (FoundAccountIds.Count < (AppData.OldChartOfAccountsTypeActive() ? FOldCOATAccountIdsCount : FNewCOATAccountIdsCount))
								{
									AccountIdInListCount = 0;
								}
							}
							// Saved per item, because pass 2 requires two journal entries to have
							// the same in-list count before comparing them.
							item.LedgerEntryAccountIdInAccountIdListCount = AccountIdInListCount;
							// No account id in the list is found (or too few when all must exist) --> remove journal entry.
							if (AccountIdInListCount == 0)
							{
								// Without an account list this pass deletes nothing and leaves the
								// item's flag array and in-list count as they were.
								AJournalEntryStatementResult.Delete(i);
							}
						}
						i--;
					} while (!(i == -1));
				}
				// Give the ledger entries that has the same specified properties the same group id.
				ItemIsFound = false;
				// Group ids are numbered from 1 in the order matches are found; 0 means not
				// grouped.
				GroupId = 0;
				// Pass 2 compares each item with every later one, so each unordered pair is
				// visited once. The last item only ever appears as the second partner.
				for (i = 0; i <= AJournalEntryStatementResult.Count - 1 - 1; i++)
				{
					JournalEntryStatementResultItemUnit.TJournalEntryStatementResultItem item = AJournalEntryStatementResult[i] as JournalEntryStatementResultItemUnit.TJournalEntryStatementResultItem;
					JournalEntry0 = item.JournalEntry;
					ToLedgerEntryNo = item.PredLedgerEntryCount;
					AccountIdInListCount = item.LedgerEntryAccountIdInAccountIdListCount;
					// Items without ledger entries are paired only when a journal-level condition
					// exists.
					if (ToLedgerEntryNo != -1 || NotListAccordSpecificCOA)
					{
						for (j = i + 1; j <= AJournalEntryStatementResult.Count - 1; j++)
						{
							JournalEntryStatementResultItemUnit.TJournalEntryStatementResultItem item2 = AJournalEntryStatementResult[j] as JournalEntryStatementResultItemUnit.TJournalEntryStatementResultItem;
							// A later item already in a group is not reconsidered, so each item
							// joins at most one group: the first one that matches it.
							if (item2.JournalEntryGroupIdJ != 0)
								continue;
							JournalEntry1 = item2.JournalEntry;
							// && binds tighter than ||, so this reads: no journal-level condition,
							// or every set journal-level flag matches. Text is compared
							// case-insensitively with the user locale, and dates by equality.
							if (!NotListAccordSpecificCOA
								|| (!FJournalEntryTextMustBeInAccordance || SysUtils.SameText(JournalEntry0.JournalEntryText, JournalEntry1.JournalEntryText, TLocaleOptions.loUserLocale))
								&& (!FJournalEntryDateMustBeInAccordance || JournalEntry0.JournalEntryDate == JournalEntry1.JournalEntryDate)
								&& (!FJournalEntryRegisteredDateMustBeInAccordance || JournalEntry0.JournalEntryRegisteredDate == JournalEntry1.JournalEntryRegisteredDate)
								)
							{
								// Journal-level agreement alone is enough when no ledger-entry
								// flag is set.
								if (!SpecificJournalEntryConditions)
								{
									ItemIsFound = true;
								}
								else
								{
									// Highest ledger index of the second journal entry; it bounds
									// the inner search and the reset of the claim marks.
									FromLedgerEntryNo = item2.PredLedgerEntryCount;
									if (OnlySpecificCOA)
									{
										// Without an account list both journal entries must have
										// the same number of ledger entries. Together with the
										// search below, this makes the match a one-to-one pairing
										// of all their ledger entries.
										if (ToLedgerEntryNo != FromLedgerEntryNo)
											continue;
										ItemIsFound = true;
										// Clears the claim marks for exactly the ledger entries of
										// the second journal entry before a new comparison.
										for (k = 0; k <= FromLedgerEntryNo; k++)
										{
											OccurrencesChecked[k] = false;
										}
										// Each ledger entry of the first journal entry claims the
										// first unclaimed one of the second with an equal amount
										// and an ordinally equal account id. Example: [A 100, B
										// -100] against [B -100, A 100] matches, because A 100
										// claims index 1 and B -100 claims index 0. Against [A
										// 100, A 100] the second search fails and ItemIsFound
										// becomes false.
										if (CompareLedgerEntryAmount)
										{
											for (l = 0; l <= ToLedgerEntryNo; l++)
											{
												LedgerEntry0 = JournalEntry0.LedgerEntryList[l];
												LedgerEntryIsFound = false;
												for (m = 0; m <= FromLedgerEntryNo; m++)
												{
													if (!OccurrencesChecked[m])
													{
														LedgerEntry1 = JournalEntry1.LedgerEntryList[m];
														if (LedgerEntry0.Amount == LedgerEntry1.Amount
															&& SysUtils.CompareStr(LedgerEntry0.Account.AccountId, LedgerEntry1.Account.AccountId) == 0)
														{
															OccurrencesChecked[m] = true;
															LedgerEntryIsFound = true;
															break;
														}
													}
												}
												// One ledger entry without a partner rejects the
												// whole pair and ends the search.
												if (!LedgerEntryIsFound)
												{
													ItemIsFound = false;
													break;
												}
											}
										}
										else if (CompareLedgerEntryAccountId)
										{
											// Same greedy claiming as above, with case-insensitive
											// ledger-entry text as a third criterion.
											for (l = 0; l <= ToLedgerEntryNo; l++)
											{
												LedgerEntry0 = JournalEntry0.LedgerEntryList[l];
												LedgerEntryIsFound = false;
												for (m = 0; m <= FromLedgerEntryNo; m++)
												{
													if (!OccurrencesChecked[m])
													{
														LedgerEntry1 = JournalEntry1.LedgerEntryList[m];
														if (LedgerEntry0.Amount == LedgerEntry1.Amount
															&& SysUtils.CompareStr(LedgerEntry0.Account.AccountId, LedgerEntry1.Account.AccountId) == 0
															&& SysUtils.SameText(LedgerEntry0.LedgerEntryText, LedgerEntry1.LedgerEntryText, TLocaleOptions.loUserLocale))
														{
															OccurrencesChecked[m] = true;
															LedgerEntryIsFound = true;
															break;
														}
													}
												}
												if (!LedgerEntryIsFound)
												{
													ItemIsFound = false;
													break;
												}
											}
										}
										else
										{
											// General case for any other flag combination; each
											// criterion below is tested only when its flag is set.
											for (l = 0; l <= ToLedgerEntryNo; l++)
											{
												LedgerEntry0 = JournalEntry0.LedgerEntryList[l];
												LedgerEntryIsFound = false;
												for (m = 0; m <= FromLedgerEntryNo; m++)
												{
													if (!OccurrencesChecked[m])
													{
														LedgerEntry1 = JournalEntry1.LedgerEntryList[m];
														// A clear flag makes its comparison pass
														// automatically. Example: with only the date flag
														// set, any two ledger entries with equal dates
														// match, whatever their amounts or accounts.
														if ((!FLedgerEntryAmountMustBeInAccordance || LedgerEntry0.Amount == LedgerEntry1.Amount)
															&& (!FLedgerEntryAccountIdMustBeInAccordance || SysUtils.CompareStr(LedgerEntry0.Account.AccountId, LedgerEntry1.Account.AccountId) == 0)
															&& (!FLedgerEntryTextMustBeInAccordance || SysUtils.SameText(LedgerEntry0.LedgerEntryText, LedgerEntry1.LedgerEntryText, TLocaleOptions.loUserLocale))
															&& (!FLedgerEntryDateMustBeInAccordance || LedgerEntry0.LedgerEntryDate == LedgerEntry1.LedgerEntryDate)
															)
														{
															OccurrencesChecked[m] = true;
															LedgerEntryIsFound = true;
															break;
														}
													}
												}
												if (!LedgerEntryIsFound)
												{
													ItemIsFound = false;
													break;
												}
											}
										}
									}
									else
									{
										// With an account list, a pair is compared only when both
										// journal entries flagged the same number of in-list
										// ledger entries; their total ledger counts may differ.
										if (AccountIdInListCount != item2.LedgerEntryAccountIdInAccountIdListCount)
											continue;
										ItemIsFound = true;
										// Resets the claim marks over the second entry's full
										// ledger range, because claims can land on any of its
										// ledger entries.
										for (k = 0; k <= FromLedgerEntryNo; k++)
										{
											OccurrencesChecked[k] = false;
										}
										if (CompareLedgerEntryAmount)
										{
											for (l = 0; l <= ToLedgerEntryNo; l++)
											{
												LedgerEntry0 = JournalEntry0.LedgerEntryList[l];
												// Only the in-list ledger entries of the first
												// journal entry must find a partner. They may claim
												// any unclaimed ledger entry of the second, flagged
												// or not, and ledger entries outside the list are
												// skipped.
												if (item.LedgerEntryAccountIdInAccountIdList[l])
												{
													LedgerEntryIsFound = false;
													for (m = 0; m <= FromLedgerEntryNo; m++)
													{
														if (!OccurrencesChecked[m])
														{
															LedgerEntry1 = JournalEntry1.LedgerEntryList[m];
															if (LedgerEntry0.Amount == LedgerEntry1.Amount
																&& SysUtils.CompareStr(LedgerEntry0.Account.AccountId, LedgerEntry1.Account.AccountId) == 0)
															{
																OccurrencesChecked[m] = true;
																LedgerEntryIsFound = true;
																break;
															}
														}
													}
													if (!LedgerEntryIsFound)
													{
														ItemIsFound = false;
														break;
													}
												}
											}
										}
										else if (CompareLedgerEntryAccountId)
										{
											for (l = 0; l <= ToLedgerEntryNo; l++)
											{
												LedgerEntry0 = JournalEntry0.LedgerEntryList[l];
												if (item.LedgerEntryAccountIdInAccountIdList[l])
												{
													LedgerEntryIsFound = false;
													for (m = 0; m <= FromLedgerEntryNo; m++)
													{
														if (!OccurrencesChecked[m])
														{
															LedgerEntry1 = JournalEntry1.LedgerEntryList[m];
															if (LedgerEntry0.Amount == LedgerEntry1.Amount
																&& SysUtils.CompareStr(LedgerEntry0.Account.AccountId, LedgerEntry1.Account.AccountId) == 0
																&& SysUtils.SameText(LedgerEntry0.LedgerEntryText, LedgerEntry1.LedgerEntryText, TLocaleOptions.loUserLocale))
															{
																OccurrencesChecked[m] = true;
																LedgerEntryIsFound = true;
																break;
															}
														}
													}
													if (!LedgerEntryIsFound)
													{
														ItemIsFound = false;
														break;
													}
												}
											}
										}
										else
										{
											for (l = 0; l <= ToLedgerEntryNo; l++)
											{
												LedgerEntry0 = JournalEntry0.LedgerEntryList[l];
												if (item.LedgerEntryAccountIdInAccountIdList[l])
												{
													LedgerEntryIsFound = false;
													for (m = 0; m <= FromLedgerEntryNo; m++)
													{
														if (!OccurrencesChecked[m])
														{
															LedgerEntry1 = JournalEntry1.LedgerEntryList[m];
															if ((!FLedgerEntryAmountMustBeInAccordance || LedgerEntry0.Amount == LedgerEntry1.Amount)
																&& (!FLedgerEntryAccountIdMustBeInAccordance || SysUtils.CompareStr(LedgerEntry0.Account.AccountId, LedgerEntry1.Account.AccountId) == 0)
																&& (!FLedgerEntryTextMustBeInAccordance || SysUtils.SameText(LedgerEntry0.LedgerEntryText, LedgerEntry1.LedgerEntryText, TLocaleOptions.loUserLocale))
																&& (!FLedgerEntryDateMustBeInAccordance || LedgerEntry0.LedgerEntryDate == LedgerEntry1.LedgerEntryDate)
																)
															{
																OccurrencesChecked[m] = true;
																LedgerEntryIsFound = true;
																break;
															}
														}
													}
													if (!LedgerEntryIsFound)
													{
														ItemIsFound = false;
														break;
													}
												}
											}
										}
									}
								}
								// A match links the two items: the first gets a fresh group id if
								// it has none, and the second inherits it. Example: if item 0
								// matches items 2 and 4, all three get id 1 while i is 0. If item
								// 1 later matches item 3, they get id 2.
								if (ItemIsFound)
								{
									if (item.JournalEntryGroupIdJ == 0)
									{
										GroupId++;
										item.JournalEntryGroupIdJ = GroupId;
									}
									item2.JournalEntryGroupIdJ = item.JournalEntryGroupIdJ;
								}
							}
						}
					}
				}
				// Remove the journal entries of groups without a wanted number of occurrences, if applicable.
				if (FCertainNumberOfOccurrencesShallExist && AJournalEntryStatementResult.Count != 0)
				{
					// The run scan below counts group sizes by adjacency, so it depends on the
					// sort placing equal group ids together. The comparator is chosen by the
					// query's sort order.
					if (AppData.GetJournalEntryQuerySortOrder() == TransactionAnalysisTypes.TJournalEntryQuerySortOrder.jeqsoJournalEntryId)
					{ // Sort order, entryno, date, etc.
						AJournalEntryStatementResult.CompareEvent = AJournalEntryStatementResult.SortCompareJournalEntryStatementResultOrderByJournalEntryGroupIdJJournalEntryIdJournalEntryDateEtc;
					}
					else
					{ // Sort order, date, entryno, etc.
						// This order compares JournalEntryGroupIdD, so it is given the current group ids first.
						for (i = 0; i <= AJournalEntryStatementResult.Count - 1; i++)
						{
							(AJournalEntryStatementResult[i] as JournalEntryStatementResultItemUnit.TJournalEntryStatementResultItem).JournalEntryGroupIdD = (AJournalEntryStatementResult[i] as JournalEntryStatementResultItemUnit.TJournalEntryStatementResultItem).JournalEntryGroupIdJ;
						}
						AJournalEntryStatementResult.CompareEvent = AJournalEntryStatementResult.SortCompareJournalEntryStatementResultOrderByJournalEntryGroupIdDJournalEntryDateJournalEntryId;
					}
					// Sorts with whichever CompareEvent was assigned just before.
					AJournalEntryStatementResult.Sort();
					// Run scan: m is the index where the current run of equal group ids starts and
					// GroupId is that run's id. At each change of id, the run length i - m is
					// checked.
					GroupId = (AJournalEntryStatementResult[0] as JournalEntryStatementResultItemUnit.TJournalEntryStatementResultItem).JournalEntryGroupIdJ;
					m = 0;
					for (i = 1; i <= AJournalEntryStatementResult.Count - 1; i++)
					{
						JournalEntryStatementResultItemUnit.TJournalEntryStatementResultItem item = AJournalEntryStatementResult[i] as JournalEntryStatementResultItemUnit.TJournalEntryStatementResultItem;
						k = item.JournalEntryGroupIdJ;
						if (k != GroupId)
						{
							// Runs of length 2, 11 or 13 are kept, and any other length has its
							// group ids set to 0 so the deletion pass removes them. Example: for
							// sorted ids [1,1,2,2,2], the run of 1 has length 2 and stays; the
							// final run of 2 has length 3 and is cleared.
							switch (i - m)
							{
								case 2:
								case 11:
								case 13:
									break;
								default:
									for (j = m; j <= i - 1; j++)
									{
										(AJournalEntryStatementResult[j] as JournalEntryStatementResultItemUnit.TJournalEntryStatementResultItem).JournalEntryGroupIdJ = 0;
									}
									break;
							}
							// A new run starts at the item that broke the previous one.
							m = i;
							GroupId = k;
						}
					}
					// The last run never meets a change inside the loop, so it is measured here as
					// Count - m. A single-item list gives length 1 and is cleared.
					switch (AJournalEntryStatementResult.Count - m)
					{
						case 2:
						case 11:
						case 13:
							break;
						default:
							for (j = m; j <= AJournalEntryStatementResult.Count - 1; j++)
							{
								(AJournalEntryStatementResult[j] as JournalEntryStatementResultItemUnit.TJournalEntryStatementResultItem).JournalEntryGroupIdJ = 0;
							}
							break;
					}
				}
				// Pass 4 deletes every item still at group id 0, both those never matched and
				// those in rejected runs. Walking backward keeps the remaining indexes valid.
				for (i = AJournalEntryStatementResult.Count - 1; i >= 0; i--)
				{
					if ((AJournalEntryStatementResult[i] as JournalEntryStatementResultItemUnit.TJournalEntryStatementResultItem).JournalEntryGroupIdJ == 0)
					{
						AJournalEntryStatementResult.Delete(i);
					}
				}
				// Number the journal entry group by the account id expression (to be removed by a summary expression, depending on the function).
				for (i = 0; i <= AJournalEntryStatementResult.Count - 1; i++)
				{
					// JournalEntryGroupIdD is overwritten for every remaining item, whatever the
					// sort branch stored there earlier.
					JournalEntryStatementResultItemUnit.TJournalEntryStatementResultItem item = AJournalEntryStatementResult[i] as JournalEntryStatementResultItemUnit.TJournalEntryStatementResultItem;
					item.JournalEntryGroupIdD = item.JournalEntryGroupIdJ;
				}
				// Remove ledger entries in the journal entry group id that has nothing to do with an account id in the
				// account id list (if an account id list).
				if (!OnlySpecificCOA)
				{
					// Pass 5 runs only with an account list, where pass 1 sized the flag array of
					// every surviving item.
					for (i = 0; i <= AJournalEntryStatementResult.Count - 1; i++)
					{
						JournalEntryStatementResultItemUnit.TJournalEntryStatementResultItem item = AJournalEntryStatementResult[i] as JournalEntryStatementResultItemUnit.TJournalEntryStatementResultItem;
						// An item without ledger entries has no flags to read.
						if (item.PredLedgerEntryCount < 0)
							continue;
						// In-list ledger entries are added to the relationship collection and the
						// partial-display collection. Ledger entries outside the list are removed
						// from the display collection and the three other ledger collections.
						for (j = item.PredLedgerEntryCount; j >= 0; j--)
						{
							LedgerEntry0 = item.JournalEntry.LedgerEntryList[j];
							if (item.LedgerEntryAccountIdInAccountIdList[j])
							{
								item.JournalEntryRelationshipExpressionLedgerEntryCollection.Add(LedgerEntry0);
								item.LedgerEntryToShowWhenNotWholeJournalEntriesShallBeShownCollection.Add(LedgerEntry0);
							}
							else
							{
								item.LedgerEntryToShowWhenNotWholeJournalEntriesShallBeShownCollection.Remove(LedgerEntry0);
								item.LedgerEntryCollection.Remove(LedgerEntry0);
								item.SecondLedgerEntryList.Remove(LedgerEntry0);
								item.LERelationshipExprContraAccountLEList.Remove(LedgerEntry0);
							}
						}
					}
				}
			}
		}

		/// <summary>
		/// Evaluate does no work and ExpressionAsText gives the empty-operator text when this is
		/// false.
		/// </summary>
		public bool ContainsSomething() {
			return FOperator != TaExpressionUnit.TOperatorInExpression.oieNoExpression;
		}

		/// <summary>
		/// Builds a multi-line description for oieDoubleJournalEntry: the properties that must
		/// agree, then the account id lists restricting the comparison, then the occurrence rule.
		/// Any other operator returns the text for oieNoExpression. AOnlyCurrentChartOfAccountsType
		/// limits the lists shown to the active chart type, and AExtensive indents the parts and
		/// adds a heading.
		/// </summary>
		public string ExpressionAsText(bool ShowInReport, TaStatementUnit.ITaNotifyApp TaNotifyApp, [System.Runtime.InteropServices.DefaultParameterValue(false)]bool AOnlyCurrentChartOfAccountsType, [System.Runtime.InteropServices.DefaultParameterValue(false)]bool AExtensive)
		{
			string Result;
			string S, STemp, SCommaSeparatedListTemp, SCommaSeparatedList2Temp, SInUseTemp, SAccountIdListsTemp;

			Result = string.Empty;
			switch (FOperator)
			{
				case TaExpressionUnit.TOperatorInExpression.oieDoubleJournalEntry:
					Result = string.Empty;
					SCommaSeparatedListTemp = string.Empty;
					SCommaSeparatedList2Temp = string.Empty;
					if (FLedgerEntryAccountIdMustBeInAccordance)
					{
						SCommaSeparatedListTemp = SCommaSeparatedListTemp + "kontonummer" + "\u0001";
					}
					if (FLedgerEntryAmountMustBeInAccordance)
					{
						SCommaSeparatedListTemp = SCommaSeparatedListTemp + "belopp" + "\u0001";
					}
					if (FLedgerEntryTextMustBeInAccordance)
					{
						SCommaSeparatedListTemp = SCommaSeparatedListTemp + "transaktionstext" + "\u0001";
					}
					if (FLedgerEntryDateMustBeInAccordance)
					{
						SCommaSeparatedListTemp = SCommaSeparatedListTemp + "transaktionsdatum" + "\u0001";
					}
					if (FLedgerEntryObjectMustBeInAccordance)
					{
						SCommaSeparatedListTemp = SCommaSeparatedListTemp + "objekt" + "\u0001";
					}
					if (string.CompareOrdinal(SCommaSeparatedListTemp, string.Empty) != 0)
					{ // Something in the list.
						// Trim drops the trailing separator, since Delphi's Trim strips characters
						// up to space; then the last separator becomes och. Example: with three
						// flags, x#y#z# (# being the separator) becomes x#y#z, then x#y och z.
						// After capitalising and the replace below it reads "X, y och z".
						SCommaSeparatedListTemp = TaQueryMiscellaneousRoutinesUnit.Units.TaQueryMiscellaneousRoutinesUnit.StringReplaceLast(
							SysUtils.Trim(SCommaSeparatedListTemp), "\u0001", " och ");
						SCommaSeparatedListTemp = "Transaktionerna: " + SysUtils.StringReplace(TaQueryMiscellaneousRoutinesUnit.Units.TaQueryMiscellaneousRoutinesUnit.MakeFirstLetterUpperCase(SCommaSeparatedListTemp), "\u0001", ", ", TReplaceFlags.rfReplaceAll) + ".";
					}
					
					if (FJournalEntryTextMustBeInAccordance)
					{
						SCommaSeparatedList2Temp = SCommaSeparatedList2Temp + "verifikationstext" + "\u0001";
					}
					if (FJournalEntryDateMustBeInAccordance)
					{
						SCommaSeparatedList2Temp = SCommaSeparatedList2Temp + "verifikationsdatum" + "\u0001";
					}
					if (FJournalEntryRegisteredDateMustBeInAccordance)
					{
						SCommaSeparatedList2Temp = SCommaSeparatedList2Temp + "registreringsdatum" + "\u0001";
					}
					// Same separator scheme for the three journal-level flags.
					if (SysUtils.CompareStr(SCommaSeparatedList2Temp, SysUtils.EmptyStr) != 0)
					{ // Something in the list.
						SCommaSeparatedList2Temp = TaQueryMiscellaneousRoutinesUnit.Units.TaQueryMiscellaneousRoutinesUnit.StringReplaceLast(
							SysUtils.Trim(SCommaSeparatedList2Temp), "\u0001", " och ");
						SCommaSeparatedList2Temp = "Verifikationerna: " + SysUtils.StringReplace(TaQueryMiscellaneousRoutinesUnit.Units.TaQueryMiscellaneousRoutinesUnit.MakeFirstLetterUpperCase(SCommaSeparatedList2Temp), "\u0001", ", ", TReplaceFlags.rfReplaceAll) + ".";
					}
					// Each part is appended on its own line only when it is non-empty, so with no
					// flags set the result is just the heading sentence.
					Result = "Följande ska överensstämma:"
						+ StrUtils.IfThen(SysUtils.CompareStr(SCommaSeparatedListTemp, SysUtils.EmptyStr) != 0, "\r\n" + SCommaSeparatedListTemp, SysUtils.EmptyStr)
						+ StrUtils.IfThen(SysUtils.CompareStr(SCommaSeparatedList2Temp, SysUtils.EmptyStr) != 0, "\r\n" + SCommaSeparatedList2Temp, SysUtils.EmptyStr);
					if (AExtensive)
					{ // To be indented.
						Result = TaQueryMiscellaneousRoutinesUnit.Units.TaQueryMiscellaneousRoutinesUnit.IndentString(Result,false,2);
					}
					
					// The specific account id lists.
					if (FLedgerEntryAccountIdMustBeInAccordance || FLedgerEntryAmountMustBeInAccordance
						|| FLedgerEntryTextMustBeInAccordance || FLedgerEntryDateMustBeInAccordance || FLedgerEntryObjectMustBeInAccordance)
					{
						// Account list text is produced only when some ledger-level flag is set.
						// With both lists empty, a single sentence says all ledger entries must
						// agree instead.
						if (FNewCOATAccountIds.IsEmpty() && FOldCOATAccountIds.IsEmpty())
						{ // Any account id is of interest.
							Result = Result + "\r\n"
								+ "Alla transaktioner i verifikationerna ska överensstämma.";
						}
						else
						{ // Some account id list(s).
							// Chooses the singular or plural noun. It is singular only when the
							// relevant list holds exactly one account, as judged by
							// AccountIdListContainsOnlyOneAccount, and in restricted mode only the
							// active chart's list counts.
							if (AOnlyCurrentChartOfAccountsType)
							{
								if (!FNewCOATAccountIds.IsEmpty() && TaNotifyApp.NewChartOfAccountsTypeActive()
									&& SuperAccountIdExpressionUnit.Units.SuperAccountIdExpressionUnit.AccountIdListContainsOnlyOneAccount(FNewCOATAccountIds)
									|| !FOldCOATAccountIds.IsEmpty() && TaNotifyApp.OldChartOfAccountsTypeActive()
										&& SuperAccountIdExpressionUnit.Units.SuperAccountIdExpressionUnit.AccountIdListContainsOnlyOneAccount(FOldCOATAccountIds))
								{
									STemp = "Konto";
								}
								else
								{
									STemp = "Konton";
								}
							}
							else
							{
								// Unrestricted, singular needs one list empty and the other
								// holding a single account; two filled lists always give plural.
								if (FOldCOATAccountIds.IsEmpty() && SuperAccountIdExpressionUnit.Units.SuperAccountIdExpressionUnit.AccountIdListContainsOnlyOneAccount(FNewCOATAccountIds) || FNewCOATAccountIds.IsEmpty() && SuperAccountIdExpressionUnit.Units.SuperAccountIdExpressionUnit.AccountIdListContainsOnlyOneAccount(FOldCOATAccountIds))
								{
									STemp = "Konto";
								}
								else
								{
									STemp = "Konton";
								}
							}
							// S is the lead sentence. It is written out only in the restricted
							// form and in the extensive form, not in the short unrestricted form.
							S = "Endast transaktioner gällande följande " + SysUtils.LowerCase(STemp, TLocaleOptions.loUserLocale) + " " + "behöver överensstämma";
							SAccountIdListsTemp = SysUtils.EmptyStr;
							// A list is shown when unrestricted or when its chart type is active.
							// Unrestricted, each list is labelled with its chart type name and, if
							// that type is active, an in-use note.
							if (!FNewCOATAccountIds.IsEmpty())
							{
								if (!AOnlyCurrentChartOfAccountsType || TaNotifyApp.NewChartOfAccountsTypeActive())
								{
									if (SuperAccountIdExpressionUnit.Units.SuperAccountIdExpressionUnit.AccountIdListContainsOnlyOneAccount(FNewCOATAccountIds))
									{
										STemp = "Konto";
									}
									else
									{
										STemp = "Konton";
									}
									if (!AOnlyCurrentChartOfAccountsType)
									{
										if (TaNotifyApp.NewChartOfAccountsTypeActive()) {
											SInUseTemp = ", används nu";
										} else {
											SInUseTemp = SysUtils.EmptyStr;
										}
										if (AExtensive)
										{
											SAccountIdListsTemp = SAccountIdListsTemp + TaQueryMiscellaneousRoutinesUnit.Units.TaQueryMiscellaneousRoutinesUnit.IndentString(S + ":\r\n" + TaQueryMiscellaneousRoutinesUnit.Units.TaQueryMiscellaneousRoutinesUnit.IndentString(STemp + " (" + TransactionAnalysisStrings.Units.TransactionAnalysisStrings.cMessageStrNameOfNewChartOfAccountsType + SInUseTemp + ")" + ":" + "\r\n" + SuperAccountIdExpressionUnit.Units.SuperAccountIdExpressionUnit.AccountIdListToText(ShowInReport, TaNotifyApp, FNewCOATAccountIds), false, 2), false, 2);
										}
										else
										{
											SAccountIdListsTemp = SAccountIdListsTemp + STemp + " (" + TransactionAnalysisStrings.Units.TransactionAnalysisStrings.cMessageStrNameOfNewChartOfAccountsType + SInUseTemp + ")" + ":" + "\r\n" + SuperAccountIdExpressionUnit.Units.SuperAccountIdExpressionUnit.AccountIdListToText(ShowInReport, TaNotifyApp, FNewCOATAccountIds);
										}
									}
									else
									{
										if (AExtensive)
										{
											SAccountIdListsTemp = SAccountIdListsTemp + TaQueryMiscellaneousRoutinesUnit.Units.TaQueryMiscellaneousRoutinesUnit.IndentString(S + ":\r\n" + SuperAccountIdExpressionUnit.Units.SuperAccountIdExpressionUnit.AccountIdListToText(ShowInReport, TaNotifyApp, FNewCOATAccountIds), false, 2);
										}
										else
										{
											SAccountIdListsTemp = SAccountIdListsTemp + S + ":\r\n" + SuperAccountIdExpressionUnit.Units.SuperAccountIdExpressionUnit.AccountIdListToText(ShowInReport, TaNotifyApp, FNewCOATAccountIds);
										}
									}
								}
							}
							if (!FOldCOATAccountIds.IsEmpty())
							{
								if (!AOnlyCurrentChartOfAccountsType || TaNotifyApp.OldChartOfAccountsTypeActive())
								{
									// Separates the old list from a new list already written.
									if (string.CompareOrdinal(SAccountIdListsTemp, SysUtils.EmptyStr) != 0)
									{
										SAccountIdListsTemp = SAccountIdListsTemp + "\r\n";
									}
									if (SuperAccountIdExpressionUnit.Units.SuperAccountIdExpressionUnit.AccountIdListContainsOnlyOneAccount(FOldCOATAccountIds))
									{
										STemp = "Konto";
									}
									else
									{
										STemp = "Konton";
									}
									if (!AOnlyCurrentChartOfAccountsType)
									{
										if (TaNotifyApp.OldChartOfAccountsTypeActive()) {
											SInUseTemp = ", används nu";
										} else {
											SInUseTemp = SysUtils.EmptyStr;
										}
										if (AExtensive)
										{
											// In extensive unrestricted form the lead sentence S
											// is written only once: here, when no new list
											// preceded it.
											if (FNewCOATAccountIds.IsEmpty())
											{
												SAccountIdListsTemp = SAccountIdListsTemp + TaQueryMiscellaneousRoutinesUnit.Units.TaQueryMiscellaneousRoutinesUnit.IndentString(S + ":\r\n" + TaQueryMiscellaneousRoutinesUnit.Units.TaQueryMiscellaneousRoutinesUnit.IndentString(STemp + " (" + TransactionAnalysisStrings.Units.TransactionAnalysisStrings.cMessageStrNameOfOldChartOfAccountsType + SInUseTemp + ")" + ":" + "\r\n" + SuperAccountIdExpressionUnit.Units.SuperAccountIdExpressionUnit.AccountIdListToText(ShowInReport, TaNotifyApp, FOldCOATAccountIds), false, 2), false, 2);
											}
											else
											{
												SAccountIdListsTemp = SAccountIdListsTemp + TaQueryMiscellaneousRoutinesUnit.Units.TaQueryMiscellaneousRoutinesUnit.IndentString(TaQueryMiscellaneousRoutinesUnit.Units.TaQueryMiscellaneousRoutinesUnit.IndentString(STemp + " (" + TransactionAnalysisStrings.Units.TransactionAnalysisStrings.cMessageStrNameOfOldChartOfAccountsType + SInUseTemp + ")" + ":" + "\r\n" + SuperAccountIdExpressionUnit.Units.SuperAccountIdExpressionUnit.AccountIdListToText(ShowInReport, TaNotifyApp, FOldCOATAccountIds), false, 2),true,2);
											}
										}
										else
										{
											SAccountIdListsTemp = SAccountIdListsTemp + STemp + " (" + TransactionAnalysisStrings.Units.TransactionAnalysisStrings.cMessageStrNameOfOldChartOfAccountsType + SInUseTemp + ")" + ":" + "\r\n" + SuperAccountIdExpressionUnit.Units.SuperAccountIdExpressionUnit.AccountIdListToText(ShowInReport, TaNotifyApp, FOldCOATAccountIds);
										}
									}
									else
									{
										if (AExtensive)
										{
											SAccountIdListsTemp = SAccountIdListsTemp + TaQueryMiscellaneousRoutinesUnit.Units.TaQueryMiscellaneousRoutinesUnit.IndentString(S + ":\r\n" + SuperAccountIdExpressionUnit.Units.SuperAccountIdExpressionUnit.AccountIdListToText(ShowInReport, TaNotifyApp, FOldCOATAccountIds), false, 2);
										}
										else
										{
											SAccountIdListsTemp = SAccountIdListsTemp + S + ":\r\n" + SuperAccountIdExpressionUnit.Units.SuperAccountIdExpressionUnit.AccountIdListToText(ShowInReport, TaNotifyApp, FOldCOATAccountIds);
										}
									}
								}
							}
							// Appended only when at least one list survived the
							// AOnlyCurrentChartOfAccountsType filter.
							if (SysUtils.CompareStr(SAccountIdListsTemp, SysUtils.EmptyStr) != 0)
							{ // Something to show.
								Result = Result + "\r\n" + SAccountIdListsTemp;
							}
						}
					}

					// Compare ledger entries of a journal entry a certain number of times.
					if (FCertainNumberOfOccurrencesShallExist)
					{
						// The occurrence sentence is indented directly in the short form. In the
						// extensive form the whole result is indented at the end instead.
						if (AExtensive)
						{
							Result = Result + "\r\n"
								+ "Endast verifikationer som förekommer två, elva eller tretton gånger ska visas.";
						}
						else
						{
							Result = Result + "\r\n"
								+ TaQueryMiscellaneousRoutinesUnit.Units.TaQueryMiscellaneousRoutinesUnit.IndentString(
									"Endast verifikationer som förekommer två, elva eller tretton gånger ska visas.", false, 2
								);
						}
					}
					
					// Puts the heading on top and indents the whole block once more, so parts
					// indented earlier end up nested one level deeper.
					if (AExtensive)
					{ // To be indented.
						Result = TaQueryMiscellaneousRoutinesUnit.Units.TaQueryMiscellaneousRoutinesUnit.IndentString("Dubbelbokföring:\r\n" + Result, false, 2);
					}
					break;
				default: // oieNoExpression
					// Reached by any operator other than oieDoubleJournalEntry; it returns the
					// normal-variant text for oieNoExpression.
					Result = TaExpressionUnit.Units.TaExpressionUnit.OperatorAsText[(int)TaExpressionUnit.TOperatorInExpression.oieNoExpression, (int)TaExpressionUnit.TOperatorTextVariant.otvNormal];
					break;
			}
			return Result;
		}

		/// <summary>
		/// Reports which chart types the expression works with: the one whose list is non-empty, or
		/// both when both lists or neither hold ids. Example: only the old list filled gives
		/// coatecbuwOld.
		/// </summary>
		public TaExpressionUnit.TChartOfAccountsTypesExpressionCanBeUsedWith ChartOfAccountsTypesExpressionCanBeUsedWith()
		{
			TaExpressionUnit.TChartOfAccountsTypesExpressionCanBeUsedWith Result;

			if (!FNewCOATAccountIds.IsEmpty())
			{
				if (!FOldCOATAccountIds.IsEmpty())
				{
					Result = TaExpressionUnit.TChartOfAccountsTypesExpressionCanBeUsedWith.coatecbuwBoth;
				}
				else
				{
					Result = TaExpressionUnit.TChartOfAccountsTypesExpressionCanBeUsedWith.coatecbuwNew;
				}
			}
			else if (!FOldCOATAccountIds.IsEmpty())
			{
				Result = TaExpressionUnit.TChartOfAccountsTypesExpressionCanBeUsedWith.coatecbuwOld;
			}
			else
			{
				Result = TaExpressionUnit.TChartOfAccountsTypesExpressionCanBeUsedWith.coatecbuwBoth;
			}
			return Result;
		}

		/// <summary>
		/// Restores the state written by Write: the base part first, then the attributes under the
		/// same names Write uses.
		/// </summary>
		public override void Read(Borland.Vcl.IXMLNode AExpressionNode, int VersionNumber)
		{
			base.Read(AExpressionNode, VersionNumber);

			FOperator = (TaExpressionUnit.TOperatorInExpression)XmlUnit.TXml.IntegerAttr(XmlUnit.TXml.k.fy, AExpressionNode, "Operator");
			FLedgerEntryAccountIdMustBeInAccordance = XmlUnit.TXml.BoolAttr(XmlUnit.TXml.k.fy, AExpressionNode, "LedgerEntryAccountIdMustAccord", true);
			FLedgerEntryAmountMustBeInAccordance = XmlUnit.TXml.BoolAttr(XmlUnit.TXml.k.fy, AExpressionNode, "LedgerEntryAmountMustAccord", true);
			FLedgerEntryTextMustBeInAccordance = XmlUnit.TXml.BoolAttr(XmlUnit.TXml.k.fy, AExpressionNode, "LedgerEntryTextMustAccord", true);
			FLedgerEntryDateMustBeInAccordance = XmlUnit.TXml.BoolAttr(XmlUnit.TXml.k.fy, AExpressionNode, "LedgerEntryDateMustAccord", true);
			FLedgerEntryObjectMustBeInAccordance = XmlUnit.TXml.BoolAttr(XmlUnit.TXml.k.fy, AExpressionNode, "LedgerEntryObjectMustAccord", true);
			FJournalEntryTextMustBeInAccordance = XmlUnit.TXml.BoolAttr(XmlUnit.TXml.k.fy, AExpressionNode, "JournalEntryTextMustAccord", true);
			FJournalEntryDateMustBeInAccordance = XmlUnit.TXml.BoolAttr(XmlUnit.TXml.k.fy, AExpressionNode, "JournalEntryDateMustAccord", true);
			FJournalEntryRegisteredDateMustBeInAccordance = XmlUnit.TXml.BoolAttr(XmlUnit.TXml.k.fy, AExpressionNode, "JournalEntryRegisteredDateMustAccord", true);
			// Version 0 stored each list as child text with line breaks encoded for XML; later
			// versions let the list read itself from the node.
			if (VersionNumber < 1)
			{
				string SNewCOATAccountIds = TaQueryMiscellaneousRoutinesUnit.Units.TaQueryMiscellaneousRoutinesUnit.CRLFInXMLFileToCRLF(XmlUnit.TXml.ChildTextValue(AExpressionNode, "NewCOATAccountId", string.Empty));
				string SOldCOATAccountIds = TaQueryMiscellaneousRoutinesUnit.Units.TaQueryMiscellaneousRoutinesUnit.CRLFInXMLFileToCRLF(XmlUnit.TXml.ChildTextValue(AExpressionNode, "OldCOATAccountId", string.Empty));

				FNewCOATAccountIds.Clear();
				FNewCOATAccountIds.AccountIds = SNewCOATAccountIds;
				FOldCOATAccountIds.Clear();
				FOldCOATAccountIds.AccountIds = SOldCOATAccountIds;
			}
			else
			{
				FNewCOATAccountIds.Read(AExpressionNode, VersionNumber, "NewCOATAccountId");
				FOldCOATAccountIds.Read(AExpressionNode, VersionNumber, "OldCOATAccountId");
			}
			FAllAccountIdsMustExist = XmlUnit.TXml.BoolAttr(XmlUnit.TXml.k.fy, AExpressionNode, "AllAccountIdsMustExist", true);
			// Counts exist in the XML only when the all-must-exist flag is on, so otherwise they
			// are reset to 0 rather than kept from earlier state.
			if (FAllAccountIdsMustExist)
			{
				FNewCOATAccountIdsCount = XmlUnit.TXml.IntegerAttr(XmlUnit.TXml.k.fy, AExpressionNode, "NewCOATAccountIdsCount");
				FOldCOATAccountIdsCount = XmlUnit.TXml.IntegerAttr(XmlUnit.TXml.k.fy, AExpressionNode, "OldCOATAccountIdsCount");
			}
			else
			{
				FNewCOATAccountIdsCount = 0;
				FOldCOATAccountIdsCount = 0;
			}
			FCertainNumberOfOccurrencesShallExist = XmlUnit.TXml.BoolAttr(XmlUnit.TXml.k.fy, AExpressionNode, "CertainNumberOfOccurrences", true);
		}

		/// <summary>
		/// Mirrors Read, so each attribute written here must be read there under the same name.
		/// </summary>
		public override void Write(Borland.Vcl.IXMLNode AExpressionNode)
		{
			base.Write(AExpressionNode);

			// The operator is stored as its integer value through an sbyte cast.
			XmlUnit.TXml.AddIntegerAttr(XmlUnit.TXml.k.fy, AExpressionNode, "Operator", (sbyte)FOperator);
			XmlUnit.TXml.AddBoolAttr(XmlUnit.TXml.k.fy, AExpressionNode, "LedgerEntryAccountIdMustAccord", FLedgerEntryAccountIdMustBeInAccordance);
			XmlUnit.TXml.AddBoolAttr(XmlUnit.TXml.k.fy, AExpressionNode, "LedgerEntryAmountMustAccord", FLedgerEntryAmountMustBeInAccordance);
			XmlUnit.TXml.AddBoolAttr(XmlUnit.TXml.k.fy, AExpressionNode, "LedgerEntryTextMustAccord", FLedgerEntryTextMustBeInAccordance);
			XmlUnit.TXml.AddBoolAttr(XmlUnit.TXml.k.fy, AExpressionNode, "LedgerEntryDateMustAccord", FLedgerEntryDateMustBeInAccordance);
			XmlUnit.TXml.AddBoolAttr(XmlUnit.TXml.k.fy, AExpressionNode, "LedgerEntryObjectMustAccord", FLedgerEntryObjectMustBeInAccordance);
			XmlUnit.TXml.AddBoolAttr(XmlUnit.TXml.k.fy, AExpressionNode, "JournalEntryTextMustAccord", FJournalEntryTextMustBeInAccordance);
			XmlUnit.TXml.AddBoolAttr(XmlUnit.TXml.k.fy, AExpressionNode, "JournalEntryDateMustAccord", FJournalEntryDateMustBeInAccordance);
			XmlUnit.TXml.AddBoolAttr(XmlUnit.TXml.k.fy, AExpressionNode, "JournalEntryRegisteredDateMustAccord", FJournalEntryRegisteredDateMustBeInAccordance);
			FNewCOATAccountIds.Write(AExpressionNode, "NewCOATAccountId");
			FOldCOATAccountIds.Write(AExpressionNode, "OldCOATAccountId");
			XmlUnit.TXml.AddBoolAttr(XmlUnit.TXml.k.fy, AExpressionNode, "AllAccountIdsMustExist", FAllAccountIdsMustExist);
			// The counts are written only while the flag is set, matching Read.
			if (FAllAccountIdsMustExist)
			{
				XmlUnit.TXml.AddIntegerAttr(XmlUnit.TXml.k.fy, AExpressionNode, "NewCOATAccountIdsCount", FNewCOATAccountIdsCount);
				XmlUnit.TXml.AddIntegerAttr(XmlUnit.TXml.k.fy, AExpressionNode, "OldCOATAccountIdsCount", FOldCOATAccountIdsCount);
			}
			XmlUnit.TXml.AddBoolAttr(XmlUnit.TXml.k.fy, AExpressionNode, "CertainNumberOfOccurrences", FCertainNumberOfOccurrencesShallExist);
		}

		/// <summary>
		/// Returns the flags and lists to the constructor's defaults, clearing the existing lists
		/// in place instead of replacing them, and also zeroes both counts.
		/// </summary>
		public void EmptyExpression()
		{
			FOperator = TaExpressionUnit.TOperatorInExpression.oieNoExpression;

			FLedgerEntryAccountIdMustBeInAccordance = true;
			FLedgerEntryAmountMustBeInAccordance = true;
			FLedgerEntryTextMustBeInAccordance = false;
			FLedgerEntryDateMustBeInAccordance = false;
			FLedgerEntryObjectMustBeInAccordance = false;
			FJournalEntryTextMustBeInAccordance = false;
			FJournalEntryDateMustBeInAccordance = false;
			FJournalEntryRegisteredDateMustBeInAccordance = false;
			FNewCOATAccountIds.Clear();
			FOldCOATAccountIds.Clear();
			FNewCOATAccountIdsCount = 0;
			FOldCOATAccountIdsCount = 0;
			FAllAccountIdsMustExist = false;
			FCertainNumberOfOccurrencesShallExist = false;
		}
		
		/// <summary>
		/// These properties only read or replace their backing fields, with no checks or side
		/// effects; Browsable(false) hides them from design-time property grids.
		/// </summary>
		[System.ComponentModel.Browsable(false)]
		public TaExpressionUnit.TOperatorInExpression Operator {
			get {
				return FOperator;
			}
			set {
				FOperator = value;
			}
		}
		
		[System.ComponentModel.Browsable(false)]
		public bool LedgerEntryAccountIdMustBeInAccordance {
			get {
				return FLedgerEntryAccountIdMustBeInAccordance;
			}
			set {
				FLedgerEntryAccountIdMustBeInAccordance = value;
			}
		}
		
		[System.ComponentModel.Browsable(false)]
		public bool LedgerEntryAmountMustBeInAccordance {
			get {
				return FLedgerEntryAmountMustBeInAccordance;
			}
			set {
				FLedgerEntryAmountMustBeInAccordance = value;
			}
		}
		
		[System.ComponentModel.Browsable(false)]
		public bool LedgerEntryTextMustBeInAccordance {
			get {
				return FLedgerEntryTextMustBeInAccordance;
			}
			set {
				FLedgerEntryTextMustBeInAccordance = value;
			}
		}
		
		[System.ComponentModel.Browsable(false)]
		public bool LedgerEntryDateMustBeInAccordance {
			get {
				return FLedgerEntryDateMustBeInAccordance;
			}
			set {
				FLedgerEntryDateMustBeInAccordance = value;
			}
		}
		
		[System.ComponentModel.Browsable(false)]
		public bool LedgerEntryObjectMustBeInAccordance {
			get {
				return FLedgerEntryObjectMustBeInAccordance;
			}
			set {
				FLedgerEntryObjectMustBeInAccordance = value;
			}
		}
		
		[System.ComponentModel.Browsable(false)]
		public bool JournalEntryTextMustBeInAccordance {
			get {
				return FJournalEntryTextMustBeInAccordance;
			}
			set {
				FJournalEntryTextMustBeInAccordance = value;
			}
		}
		
		[System.ComponentModel.Browsable(false)]
		public bool JournalEntryDateMustBeInAccordance {
			get {
				return FJournalEntryDateMustBeInAccordance;
			}
			set {
				FJournalEntryDateMustBeInAccordance = value;
			}
		}
		
		[System.ComponentModel.Browsable(false)]
		public bool JournalEntryRegisteredDateMustBeInAccordance {
			get {
				return FJournalEntryRegisteredDateMustBeInAccordance;
			}
			set {
				FJournalEntryRegisteredDateMustBeInAccordance = value;
			}
		}
		
		/// <summary>
		/// After assignment this object holds, and Dispose later frees, the assigned list; the
		/// setter does not free the list it replaces.
		/// </summary>
		[System.ComponentModel.Browsable(false)]
		public AccountIdExpressionUnit.TAccountIdList NewCOATAccountIds {
			get {
				return FNewCOATAccountIds;
			}
			set {
				FNewCOATAccountIds = value;
			}
		}
		
		[System.ComponentModel.Browsable(false)]
		public AccountIdExpressionUnit.TAccountIdList OldCOATAccountIds {
			get {
				return FOldCOATAccountIds;
			}
			set {
				FOldCOATAccountIds = value;
			}
		}
		
		/// <summary>
		/// Consulted by Evaluate only when AllAccountIdsMustExist is set.
		/// </summary>
		[System.ComponentModel.Browsable(false)]
		public int NewCOATAccountIdsCount {
			get {
				return FNewCOATAccountIdsCount;
			}
			set {
				FNewCOATAccountIdsCount = value;
			}
		}
		
		[System.ComponentModel.Browsable(false)]
		public int OldCOATAccountIdsCount {
			get {
				return FOldCOATAccountIdsCount;
			}
			set {
				FOldCOATAccountIdsCount = value;
			}
		}
		
		[System.ComponentModel.Browsable(false)]
		public bool AllAccountIdsMustExist {
			get {
				return FAllAccountIdsMustExist;
			}
			set {
				FAllAccountIdsMustExist = value;
			}
		}
		
		[System.ComponentModel.Browsable(false)]
		public bool CertainNumberOfOccurrencesShallExist {
			get {
				return FCertainNumberOfOccurrencesShallExist;
			}
			set {
				FCertainNumberOfOccurrencesShallExist = value;
			}
		}
	
	/// <summary>
	/// Forces the static constructor of
	/// JournalEntryRelationshipExpressionUnit.Units.JournalEntryRelationshipExpressionUnit to run
	/// before this type is first used.
	/// </summary>
	static TJournalEntryRelationshipExpression()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(JournalEntryRelationshipExpressionUnit.Units.JournalEntryRelationshipExpressionUnit).TypeHandle);
		}

}
}
