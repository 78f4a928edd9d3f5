/*
 * Tests whether, within one journal entry, the ledger entries on a set of contra accounts stand in
 * a given percentage relation to the ledger entries on a set of accounts, and describes, saves and
 * loads that rule. Evaluate picks the account lists for the active chart of accounts type. It then
 * either compares each contra entry with the tested entry, or passes a scope struct by reference
 * to EvaluateSummedUpAmounts, which compares the sums. Both paths widen the target percentage into
 * tolerance bands built from rounded expected amounts, and both fill the caller's list with
 * matching contra entries. ExpressionAsText, Read, Write and EmptyExpression all work on the same
 * configuration fields.
 */
using System;
using Borland.Vcl;
using Borland.Delphi;
using AccountIdExpressionUnit;
using AmountExpressionUnit;
using TaStatementUnit;
using JournalEntryTestUnit;
using TaExpressionUnit;
using TaQueryMiscellaneousRoutinesUnit.Units;
namespace LedgerEntryRelationshipExpressionUnit
{
/// <summary>
/// Holds one relationship rule: two pairs of account and contra account lists (one pair per chart
/// of accounts type), an operator with one or two percentages, and flags for summing, rounding
/// tolerance, sign handling and fallback inclusion. Dispose frees the four lists and the two amount
/// objects.
/// </summary>
[Borland.Delphi.TUnitNameAttribute("LedgerEntryRelationshipExpressionUnit")]
public class TLedgerEntryRelationshipExpression : TaExpressionUnit.TTaExpression, System.IDisposable {
/// <summary>
/// Working state for one call of the per-entry Evaluate. It is created fresh on each call, so every
/// expected-percentage field starts at zero. It is handed by ref to EvaluateSummedUpAmounts so that
/// the helper works on the caller's scope rather than on a copy of the struct.
/// </summary>
private struct TEvaluationScope {
/// <summary>
/// Application context: it tells which chart of accounts type is active, resolves account ids
/// against the lists, and supplies the data provider for the minimum-sum amounts.
/// </summary>
internal TaStatementUnit.ITaNotifyApp AppData;
internal JournalEntryTestUnit.TTaLedgerEntry ALedgerEntry;
/// <summary>
/// Caller-supplied output list. Evaluate clears it first, then adds every contra ledger entry
/// judged to match, so it must not be null.
/// </summary>
internal JournalEntryTestUnit.TTaLedgerEntryList AContraAccountLedgerEntryCollection;
/// <summary>
/// Either the old-type or the new-type list, chosen once per call; every later membership test in
/// the call uses this pair.
/// </summary>
internal AccountIdExpressionUnit.TAccountIdList AccountIdsToUse;
internal AccountIdExpressionUnit.TAccountIdList ContraAccountIdsToUse;
/// <summary>
/// Parent journal entry of the tested ledger entry. Every loop walks its LedgerEntryList, so all
/// comparisons stay inside one journal entry.
/// </summary>
internal JournalEntryTestUnit.TTaJournalEntry JournalEntry;
/// <summary>
/// Ledger entry currently examined as a contra candidate in the per-entry loop, or while filling
/// the output list in the summed path.
/// </summary>
internal JournalEntryTestUnit.TTaLedgerEntry LedgerEntryWithContraAccount;
/// <summary>
/// Becomes true once any ledger entry other than the tested one has an account in the contra list.
/// The missing-contra fallbacks depend on this flag.
/// </summary>
internal bool AtLeastOneContraAccountIdOccurrenceExists;
/// <summary>
/// When true, the calculated and expected percentages are compared by absolute value, so a contra
/// entry whose sign is opposite to the account entry can still match a positive target.
/// </summary>
internal bool AdjustPercentageSign;
internal bool PercentageCanBeCalculated;
/// <summary>
/// Contra amount divided by account amount, times 100. For example, a contra amount of 25 against
/// an account amount of 200 gives 12.5.
/// </summary>
internal Borland.Delphi.Currency CalculatedPercentage;
/// <summary>
/// Expected contra amounts: Percentage1 or Percentage2 divided by 100, times the account amount,
/// rounded by each of the two variants at hundredth or whole-amount level. They only feed the
/// expected percentages below.
/// </summary>
internal Borland.Delphi.Currency ExpectedContraAccountAmount1RoundedToNearestHundredthVariant1;
internal Borland.Delphi.Currency ExpectedContraAccountAmount1RoundedToNearestHundredthVariant2;
internal Borland.Delphi.Currency ExpectedContraAccountAmount2RoundedToNearestHundredthVariant1;
internal Borland.Delphi.Currency ExpectedContraAccountAmount2RoundedToNearestHundredthVariant2;
internal Borland.Delphi.Currency ExpectedContraAccountAmount1RoundedToNearestWholeAmountVariant1;
internal Borland.Delphi.Currency ExpectedContraAccountAmount1RoundedToNearestWholeAmountVariant2;
internal Borland.Delphi.Currency ExpectedContraAccountAmount2RoundedToNearestWholeAmountVariant1;
internal Borland.Delphi.Currency ExpectedContraAccountAmount2RoundedToNearestWholeAmountVariant2;
/// <summary>
/// Expected amounts turned back into percentages of the account amount; each Variant1/Variant2 pair
/// is swapped so that Variant1 is the lower bound. If an expected amount of 41.625 is rounded to
/// 41.63 on an account amount of 333, the bound becomes 41.63 / 333 * 100, about 12.5015, instead
/// of the exact 12.5.
/// </summary>
internal Borland.Delphi.Currency ExpectedPercentage1CaseAmountRoundedToNearestHundredthVariant1;
internal Borland.Delphi.Currency ExpectedPercentage1CaseAmountRoundedToNearestHundredthVariant2;
internal Borland.Delphi.Currency ExpectedPercentage2CaseAmountRoundedToNearestHundredthVariant1;
internal Borland.Delphi.Currency ExpectedPercentage2CaseAmountRoundedToNearestHundredthVariant2;
internal Borland.Delphi.Currency ExpectedPercentage1CaseAmountRoundedToNearestWholeAmountVariant1;
internal Borland.Delphi.Currency ExpectedPercentage1CaseAmountRoundedToNearestWholeAmountVariant2;
internal Borland.Delphi.Currency ExpectedPercentage2CaseAmountRoundedToNearestWholeAmountVariant1;
internal Borland.Delphi.Currency ExpectedPercentage2CaseAmountRoundedToNearestWholeAmountVariant2;
}
/// <summary>
/// Account ids used when the new chart of accounts type is active. The "Old" lists below are used
/// when OldChartOfAccountsTypeActive reports true.
/// </summary>
internal AccountIdExpressionUnit.TAccountIdList FNewCOATAccountIds;
internal AccountIdExpressionUnit.TAccountIdList FOldCOATAccountIds;
/// <summary>
/// Contra account ids per chart type. ExpressionAsText prints a chart type's section only when its
/// contra list is not empty.
/// </summary>
internal AccountIdExpressionUnit.TAccountIdList FNewCOATContraAccountIds;
internal AccountIdExpressionUnit.TAccountIdList FOldCOATContraAccountIds;
/// <summary>
/// Comparison operator. A zero value makes ContainsSomething false, so both Evaluate overloads
/// return true without testing anything.
/// </summary>
internal TaExpressionUnit.TOperatorInExpression FOperator;
/// <summary>
/// Target percentage of the account amount that the contra amount should form. It is the only bound
/// for single-parameter operators and the lower bound for interval operators.
/// </summary>
internal Borland.Delphi.Currency FPercentage1;
/// <summary>
/// Upper interval bound. It is read only where OperatorParameterCount for the operator is above 1.
/// </summary>
internal Borland.Delphi.Currency FPercentage2;
/// <summary>
/// Minimum absolute account sum. It is applied only in summed mode with FMismatchDecidesEvaluation
/// set, and only when its amount for the current data provider is non-zero.
/// </summary>
internal AmountExpressionUnit.TAmountValue FLeastAccountSum;
/// <summary>
/// Minimum deviation between expected and actual contra sums. It is applied under the same
/// conditions as FLeastAccountSum, and never with equal-to, in-interval or no-percentage operators.
/// </summary>
internal AmountExpressionUnit.TAmountValue FLeastDeviationSum;
/// <summary>
/// Selects which account-entry amounts are summed for the minimum checks: all, only positive
/// (debit) or only negative (any other choice).
/// </summary>
internal TaExpressionUnit.TBothDebitCreditChoice FBothDebitCreditChoice;
/// <summary>
/// True routes evaluation to EvaluateSummedUpAmounts, which compares sums. False compares each
/// contra entry with the tested entry on its own.
/// </summary>
internal Boolean FSumUpAllAmountsBeforeComparison;
/// <summary>
/// When the comparison fails, still accept a journal entry whose account entries outnumber its
/// contra entries, or that has no contra entry at all.
/// </summary>
internal Boolean FIncludeAlsoWhenMissingContraAccounts;
/// <summary>
/// When the comparison fails, still accept a journal entry whose contra entries outnumber its
/// account entries, or that has no account entry at all besides the tested one.
/// </summary>
internal Boolean FIncludeAlsoWhenMissingAccounts;
/// <summary>
/// Chooses which edge of each tolerance band counts, so that values inside a band fall on the
/// opposite side of the test. In per-entry mode it also makes the first mismatching contra entry,
/// instead of the first match, fix the result.
/// </summary>
internal Boolean FMismatchDecidesEvaluation;
/// <summary>
/// Adds whole-amount rounding bands to the hundredth bands. In summed mode the whole-amount band is
/// instead a widening of 0.99 per contra entry.
/// </summary>
internal Boolean FAcceptContraAccountAmountsRoundedOffToNearestWholeAmount;
/// <summary>
/// Passed to the whole-amount rounding routines in per-entry mode; the summed path does not read
/// it.
/// </summary>
internal Boolean FAcceptAlsoContraAccountAmountsRoundedOffInWrongDirection;
/// <summary>
/// When true, the sign is never stripped, so a contra amount of opposite sign yields a negative
/// percentage that must match as such.
/// </summary>
internal Boolean FPercentageSignShallBeCorrect;
/// <summary>
/// Set by Dispose so that a second call frees nothing twice.
/// </summary>
protected internal bool Disposed_;
/// <summary>
/// Sets the defaults that EmptyExpression also restores: empty lists, no operator, summed
/// comparison, whole-amount rounding tolerance in both directions, and sign stripping allowed.
/// </summary>
public TLedgerEntryRelationshipExpression()
 : base(TaExpressionUnit.TExpressionType.etLedgerEntryRelationship)
{
FNewCOATAccountIds = new AccountIdExpressionUnit.TAccountIdList() ;
FOldCOATAccountIds = new AccountIdExpressionUnit.TAccountIdList() ;
FNewCOATContraAccountIds = new AccountIdExpressionUnit.TAccountIdList() ;
FOldCOATContraAccountIds = new AccountIdExpressionUnit.TAccountIdList() ;
FOperator = TaExpressionUnit.TOperatorInExpression.oieNoExpression;
FLeastAccountSum = new AmountExpressionUnit.TAmountValue() ;
FLeastDeviationSum = new AmountExpressionUnit.TAmountValue() ;
FBothDebitCreditChoice = TaExpressionUnit.TBothDebitCreditChoice.bdccBoth;
FSumUpAllAmountsBeforeComparison = true;
FIncludeAlsoWhenMissingContraAccounts = false;
FIncludeAlsoWhenMissingAccounts = false;
FMismatchDecidesEvaluation = false;
FAcceptContraAccountAmountsRoundedOffToNearestWholeAmount = true;
// The flag is set just above, so this branch always leaves the wrong-direction flag true at
// construction.
if (FAcceptContraAccountAmountsRoundedOffToNearestWholeAmount)
 FAcceptAlsoContraAccountAmountsRoundedOffInWrongDirection = true;
else
 FAcceptAlsoContraAccountAmountsRoundedOffInWrongDirection = false;
FPercentageSignShallBeCorrect = false;
}
 /// <summary>
 /// Frees whatever the six owned fields hold at the time of the call, including amount objects
 /// assigned through the LeastAccountSum and LeastDeviationSum setters.
 /// </summary>
 public virtual void Dispose() {
if (!this.Disposed_)
{
  FLeastAccountSum.Free();
  FLeastDeviationSum.Free();
  FNewCOATAccountIds.Free();
  FOldCOATAccountIds.Free();
  FNewCOATContraAccountIds.Free();
  FOldCOATContraAccountIds.Free();
  this.Disposed_ = true;
}
}
/// <summary>
/// Smallest of the target and its two lower-bound variants, compared as doubles. For 20, 19.95 and
/// 19.5 it returns 19.5.
/// </summary>
private static Borland.Delphi.Currency LowestPercentage(Borland.Delphi.Currency Percentage, Borland.Delphi.Currency PercentageVariant1, Borland.Delphi.Currency PercentageVariant2) {
return (Borland.Delphi.Currency)Borland.Vcl.Units.Math.Min((double)Percentage, Borland.Vcl.Units.Math.Min((double)PercentageVariant1, (double)PercentageVariant2));
}
/// <summary>
/// Largest of the target and its two upper-bound variants. For 20, 20.05 and 20.5 it returns 20.5.
/// </summary>
private static Borland.Delphi.Currency HighestPercentage(Borland.Delphi.Currency Percentage, Borland.Delphi.Currency PercentageVariant1, Borland.Delphi.Currency PercentageVariant2) {
return (Borland.Delphi.Currency)Borland.Vcl.Units.Math.Max((double)Percentage, Borland.Vcl.Units.Math.Max((double)PercentageVariant1, (double)PercentageVariant2));
}
/// <summary>
/// Decides one ledger entry. If its account is in the account list, its contra entries are compared
/// either as sums or one by one, with fallbacks for missing accounts or contras. If it is not, the
/// out flag turns false and only the fallbacks can give true. Matching contra entries are left in
/// the caller's list.
/// </summary>
public Boolean Evaluate(TaStatementUnit.ITaNotifyApp AppData, JournalEntryTestUnit.TTaLedgerEntry ALedgerEntry, JournalEntryTestUnit.TTaLedgerEntryList AContraAccountLedgerEntryCollection, out Boolean LedgerEntryContainsSpecifiedAccount) {
TEvaluationScope Scope = new TEvaluationScope();
Scope.AContraAccountLedgerEntryCollection = AContraAccountLedgerEntryCollection;
Scope.ALedgerEntry = ALedgerEntry;
Scope.AppData = AppData;
// The list is cleared before the emptiness check, so an empty expression also returns an empty
// list.
Scope.AContraAccountLedgerEntryCollection.Clear();
LedgerEntryContainsSpecifiedAccount = true;
if (!(this.ContainsSomething()))
 return true;
bool Result = false;
// The chart type is decided once here; every membership test below uses the chosen pair of lists.
if (Scope.AppData.OldChartOfAccountsTypeActive())
 {
  Scope.AccountIdsToUse = this.FOldCOATAccountIds;
  Scope.ContraAccountIdsToUse = this.FOldCOATContraAccountIds;
 }
else
 {
  Scope.AccountIdsToUse = this.FNewCOATAccountIds;
  Scope.ContraAccountIdsToUse = this.FNewCOATContraAccountIds;
 }
// The tested entry must itself be on one of the accounts. Otherwise control goes to the branch
// that treats it as a possible contra entry.
if (SuperAccountIdExpressionUnit.Units.SuperAccountIdExpressionUnit.IsAccountIdInList(Scope.AppData, Scope.ALedgerEntry.Account.AccountId, Scope.AccountIdsToUse))
 {
  Scope.AtLeastOneContraAccountIdOccurrenceExists = false;
  // Sign stripping applies only when every target percentage is positive and the user did not
  // demand correct signs. With Percentage1 = 25 and a one-parameter operator, a contra amount of
  // -25 against 100 gives -25, which becomes 25 and matches.
  if ((this.FPercentage1 > (Borland.Delphi.Currency)0) && ((TaExpressionUnit.Units.TaExpressionUnit.OperatorParameterCount[(sbyte)(this.FOperator)] < 2) || (this.FPercentage2 > (Borland.Delphi.Currency)0)) && !(this.FPercentageSignShallBeCorrect))
   Scope.AdjustPercentageSign = true;
  else
   Scope.AdjustPercentageSign = false;
  if (this.FSumUpAllAmountsBeforeComparison)
   Result = EvaluateSummedUpAmounts(this, ref Scope);
  else
   {
    // MatchingLedgerEntryFound holds the verdict for the current contra entry. ContinueEvaluation
    // freezes Result at the first match, or at the first mismatch when FMismatchDecidesEvaluation
    // is set.
    bool MatchingLedgerEntryFound = false;
    bool ContinueEvaluation = true;
    Scope.JournalEntry = Scope.ALedgerEntry.ParentJournalEntry;
    // Walks every ledger entry in the journal entry. The tested entry itself is skipped by the
    // object.Equals check, even when its account is also in the contra list.
    for (int LedgerEntryIdx = 0; LedgerEntryIdx < Scope.JournalEntry.LedgerEntryList.Count; LedgerEntryIdx++)
     {
      Scope.LedgerEntryWithContraAccount = Scope.JournalEntry.LedgerEntryList[LedgerEntryIdx];
      if ((!object.Equals(Scope.LedgerEntryWithContraAccount, Scope.ALedgerEntry)) && (SuperAccountIdExpressionUnit.Units.SuperAccountIdExpressionUnit.IsAccountIdInList(Scope.AppData, Scope.LedgerEntryWithContraAccount.Account.AccountId, Scope.ContraAccountIdsToUse)))
       {
        Scope.AtLeastOneContraAccountIdOccurrenceExists = true;
        // Without a percentage condition, the presence of any contra entry counts as a match.
        if ((this.FOperator) == TaExpressionUnit.TOperatorInExpression.oieNoPercentage)
         MatchingLedgerEntryFound = true;
        else
         {
          Scope.PercentageCanBeCalculated = false;
          // A zero account amount leaves PercentageCanBeCalculated false. A failure inside the
          // division is caught and has the same effect.
          if ((Scope.ALedgerEntry.Amount) != (Borland.Delphi.Currency)0)
           {
            try
             {
              Scope.CalculatedPercentage = ((Scope.LedgerEntryWithContraAccount.Amount / Scope.ALedgerEntry.Amount) * 100);
              if (Scope.AdjustPercentageSign)
               Scope.CalculatedPercentage = ((Borland.Delphi.Currency)(System.Math.Abs((double)Scope.CalculatedPercentage)));
              Scope.PercentageCanBeCalculated = true;
             }
            catch (System.Exception)
             {
             }
           }
          // When no percentage exists, only the negated operators count it as a match. An account
          // amount of 0 with not-equal-to therefore matches, while equal-to does not.
          if (!(Scope.PercentageCanBeCalculated))
           MatchingLedgerEntryFound = (((this.FOperator) == TaExpressionUnit.TOperatorInExpression.oieNotEqualTo) || ((this.FOperator) == TaExpressionUnit.TOperatorInExpression.oieNotInInterval)) ? true : false;
          else
           {
            // Band for Percentage1 at hundredth precision: the expected contra amount is rounded
            // by each variant and then turned back into a percentage. Percentage1 = 12.5 on 333
            // gives 41.625, so the two bounds sit just below and just above 12.5 if the variants
            // round apart.
            Scope.ExpectedContraAccountAmount1RoundedToNearestHundredthVariant1 = TaQueryMiscellaneousRoutinesUnit.Units.TaQueryMiscellaneousRoutinesUnit.RoundAmountToNearestHundredthVariant1((this.FPercentage1 / (Borland.Delphi.Currency)100) * Scope.ALedgerEntry.Amount, true);
            Scope.ExpectedPercentage1CaseAmountRoundedToNearestHundredthVariant1 = ((Scope.ExpectedContraAccountAmount1RoundedToNearestHundredthVariant1 / Scope.ALedgerEntry.Amount) * 100);
            if (Scope.AdjustPercentageSign)
             Scope.ExpectedPercentage1CaseAmountRoundedToNearestHundredthVariant1 = ((Borland.Delphi.Currency)(System.Math.Abs((double)Scope.ExpectedPercentage1CaseAmountRoundedToNearestHundredthVariant1)));
            Scope.ExpectedContraAccountAmount1RoundedToNearestHundredthVariant2 = TaQueryMiscellaneousRoutinesUnit.Units.TaQueryMiscellaneousRoutinesUnit.RoundAmountToNearestHundredthVariant2((this.FPercentage1 / (Borland.Delphi.Currency)100) * Scope.ALedgerEntry.Amount, true);
            Scope.ExpectedPercentage1CaseAmountRoundedToNearestHundredthVariant2 = ((Scope.ExpectedContraAccountAmount1RoundedToNearestHundredthVariant2 / Scope.ALedgerEntry.Amount) * 100);
            if (Scope.AdjustPercentageSign)
             Scope.ExpectedPercentage1CaseAmountRoundedToNearestHundredthVariant2 = ((Borland.Delphi.Currency)(System.Math.Abs((double)Scope.ExpectedPercentage1CaseAmountRoundedToNearestHundredthVariant2)));
            // Ordering the pair makes Variant1 the lower bound and Variant2 the upper bound. The
            // comparisons below rely on this.
            if (Scope.ExpectedPercentage1CaseAmountRoundedToNearestHundredthVariant1 > Scope.ExpectedPercentage1CaseAmountRoundedToNearestHundredthVariant2)
             TaQueryMiscellaneousRoutinesUnit.Units.TaQueryMiscellaneousRoutinesUnit.SwapValues(ref Scope.ExpectedPercentage1CaseAmountRoundedToNearestHundredthVariant1,  ref Scope.ExpectedPercentage1CaseAmountRoundedToNearestHundredthVariant2);
            // The Percentage2 band is built only for two-parameter operators. Otherwise its fields
            // keep the zero from the new scope.
            if ((TaExpressionUnit.Units.TaExpressionUnit.OperatorParameterCount[(sbyte)(this.FOperator)]) > 1)
             {
              Scope.ExpectedContraAccountAmount2RoundedToNearestHundredthVariant1 = TaQueryMiscellaneousRoutinesUnit.Units.TaQueryMiscellaneousRoutinesUnit.RoundAmountToNearestHundredthVariant1((this.FPercentage2 / (Borland.Delphi.Currency)100) * Scope.ALedgerEntry.Amount, true);
              Scope.ExpectedPercentage2CaseAmountRoundedToNearestHundredthVariant1 = ((Scope.ExpectedContraAccountAmount2RoundedToNearestHundredthVariant1 / Scope.ALedgerEntry.Amount) * 100);
              if (Scope.AdjustPercentageSign)
               Scope.ExpectedPercentage2CaseAmountRoundedToNearestHundredthVariant1 = ((Borland.Delphi.Currency)(System.Math.Abs((double)Scope.ExpectedPercentage2CaseAmountRoundedToNearestHundredthVariant1)));
              Scope.ExpectedContraAccountAmount2RoundedToNearestHundredthVariant2 = TaQueryMiscellaneousRoutinesUnit.Units.TaQueryMiscellaneousRoutinesUnit.RoundAmountToNearestHundredthVariant2((this.FPercentage2 / (Borland.Delphi.Currency)100) * Scope.ALedgerEntry.Amount, true);
              Scope.ExpectedPercentage2CaseAmountRoundedToNearestHundredthVariant2 = ((Scope.ExpectedContraAccountAmount2RoundedToNearestHundredthVariant2 / Scope.ALedgerEntry.Amount) * 100);
              if (Scope.AdjustPercentageSign)
               Scope.ExpectedPercentage2CaseAmountRoundedToNearestHundredthVariant2 = ((Borland.Delphi.Currency)(System.Math.Abs((double)Scope.ExpectedPercentage2CaseAmountRoundedToNearestHundredthVariant2)));
              if (Scope.ExpectedPercentage2CaseAmountRoundedToNearestHundredthVariant1 > Scope.ExpectedPercentage2CaseAmountRoundedToNearestHundredthVariant2)
               TaQueryMiscellaneousRoutinesUnit.Units.TaQueryMiscellaneousRoutinesUnit.SwapValues(ref Scope.ExpectedPercentage2CaseAmountRoundedToNearestHundredthVariant1,  ref Scope.ExpectedPercentage2CaseAmountRoundedToNearestHundredthVariant2);
             }
            // With whole-amount tolerance, a second, wider band per percentage is built from
            // amounts rounded to whole units. The comparisons then use Lowest/HighestPercentage
            // across the exact target and both bands.
            if (this.FAcceptContraAccountAmountsRoundedOffToNearestWholeAmount && (System.Math.Abs((double)(Scope.LedgerEntryWithContraAccount.Amount)) >= 0.0))
             {
              // Unlike the hundredth calls, which always pass true, the whole-amount rounding
              // receives the wrong-direction flag as its second argument.
              Scope.ExpectedContraAccountAmount1RoundedToNearestWholeAmountVariant1 = TaQueryMiscellaneousRoutinesUnit.Units.TaQueryMiscellaneousRoutinesUnit.RoundAmountToNearestWholeAmountVariant1((this.FPercentage1 / (Borland.Delphi.Currency)100) * Scope.ALedgerEntry.Amount, this.FAcceptAlsoContraAccountAmountsRoundedOffInWrongDirection);
              Scope.ExpectedPercentage1CaseAmountRoundedToNearestWholeAmountVariant1 = ((Scope.ExpectedContraAccountAmount1RoundedToNearestWholeAmountVariant1 / Scope.ALedgerEntry.Amount) * 100);
              if (Scope.AdjustPercentageSign)
               Scope.ExpectedPercentage1CaseAmountRoundedToNearestWholeAmountVariant1 = ((Borland.Delphi.Currency)(System.Math.Abs((double)Scope.ExpectedPercentage1CaseAmountRoundedToNearestWholeAmountVariant1)));
              Scope.ExpectedContraAccountAmount1RoundedToNearestWholeAmountVariant2 = TaQueryMiscellaneousRoutinesUnit.Units.TaQueryMiscellaneousRoutinesUnit.RoundAmountToNearestWholeAmountVariant2((this.FPercentage1 / (Borland.Delphi.Currency)100) * Scope.ALedgerEntry.Amount, this.FAcceptAlsoContraAccountAmountsRoundedOffInWrongDirection);
              Scope.ExpectedPercentage1CaseAmountRoundedToNearestWholeAmountVariant2 = ((Scope.ExpectedContraAccountAmount1RoundedToNearestWholeAmountVariant2 / Scope.ALedgerEntry.Amount) * 100);
              if (Scope.AdjustPercentageSign)
               Scope.ExpectedPercentage1CaseAmountRoundedToNearestWholeAmountVariant2 = ((Borland.Delphi.Currency)(System.Math.Abs((double)Scope.ExpectedPercentage1CaseAmountRoundedToNearestWholeAmountVariant2)));
              if (Scope.ExpectedPercentage1CaseAmountRoundedToNearestWholeAmountVariant1 > Scope.ExpectedPercentage1CaseAmountRoundedToNearestWholeAmountVariant2)
               TaQueryMiscellaneousRoutinesUnit.Units.TaQueryMiscellaneousRoutinesUnit.SwapValues(ref Scope.ExpectedPercentage1CaseAmountRoundedToNearestWholeAmountVariant1,  ref Scope.ExpectedPercentage1CaseAmountRoundedToNearestWholeAmountVariant2);
              if ((TaExpressionUnit.Units.TaExpressionUnit.OperatorParameterCount[(sbyte)(this.FOperator)]) > 1)
               {
                Scope.ExpectedContraAccountAmount2RoundedToNearestWholeAmountVariant1 = TaQueryMiscellaneousRoutinesUnit.Units.TaQueryMiscellaneousRoutinesUnit.RoundAmountToNearestWholeAmountVariant1((this.FPercentage2 / (Borland.Delphi.Currency)100) * Scope.ALedgerEntry.Amount, this.FAcceptAlsoContraAccountAmountsRoundedOffInWrongDirection);
                Scope.ExpectedPercentage2CaseAmountRoundedToNearestWholeAmountVariant1 = ((Scope.ExpectedContraAccountAmount2RoundedToNearestWholeAmountVariant1 / Scope.ALedgerEntry.Amount) * 100);
                if (Scope.AdjustPercentageSign)
                 Scope.ExpectedPercentage2CaseAmountRoundedToNearestWholeAmountVariant1 = ((Borland.Delphi.Currency)(System.Math.Abs((double)Scope.ExpectedPercentage2CaseAmountRoundedToNearestWholeAmountVariant1)));
                Scope.ExpectedContraAccountAmount2RoundedToNearestWholeAmountVariant2 = TaQueryMiscellaneousRoutinesUnit.Units.TaQueryMiscellaneousRoutinesUnit.RoundAmountToNearestWholeAmountVariant2((this.FPercentage2 / (Borland.Delphi.Currency)100) * Scope.ALedgerEntry.Amount, this.FAcceptAlsoContraAccountAmountsRoundedOffInWrongDirection);
                Scope.ExpectedPercentage2CaseAmountRoundedToNearestWholeAmountVariant2 = ((Scope.ExpectedContraAccountAmount2RoundedToNearestWholeAmountVariant2 / Scope.ALedgerEntry.Amount) * 100);
                if (Scope.AdjustPercentageSign)
                 Scope.ExpectedPercentage2CaseAmountRoundedToNearestWholeAmountVariant2 = ((Borland.Delphi.Currency)(System.Math.Abs((double)Scope.ExpectedPercentage2CaseAmountRoundedToNearestWholeAmountVariant2)));
                if (Scope.ExpectedPercentage2CaseAmountRoundedToNearestWholeAmountVariant1 > Scope.ExpectedPercentage2CaseAmountRoundedToNearestWholeAmountVariant2)
                 TaQueryMiscellaneousRoutinesUnit.Units.TaQueryMiscellaneousRoutinesUnit.SwapValues(ref Scope.ExpectedPercentage2CaseAmountRoundedToNearestWholeAmountVariant1,  ref Scope.ExpectedPercentage2CaseAmountRoundedToNearestWholeAmountVariant2);
               }
              // Each operator compares the calculated percentage against band edges. Equal-to
              // accepts the exact target or any of the four rounded percentages.
              switch (this.FOperator)
               {
                case TaExpressionUnit.TOperatorInExpression.oieNoExpression:
                  break;
                case TaExpressionUnit.TOperatorInExpression.oieEqualTo:
                  MatchingLedgerEntryFound = ((Scope.CalculatedPercentage == this.FPercentage1) || (Scope.CalculatedPercentage == Scope.ExpectedPercentage1CaseAmountRoundedToNearestHundredthVariant1) || (Scope.CalculatedPercentage == Scope.ExpectedPercentage1CaseAmountRoundedToNearestHundredthVariant2) || (Scope.CalculatedPercentage == Scope.ExpectedPercentage1CaseAmountRoundedToNearestWholeAmountVariant1) || (Scope.CalculatedPercentage == Scope.ExpectedPercentage1CaseAmountRoundedToNearestWholeAmountVariant2)) ? true : false;
                  break;
                case TaExpressionUnit.TOperatorInExpression.oieNotEqualTo:
                  MatchingLedgerEntryFound = ((Scope.CalculatedPercentage == this.FPercentage1) || (Scope.CalculatedPercentage == Scope.ExpectedPercentage1CaseAmountRoundedToNearestHundredthVariant1) || (Scope.CalculatedPercentage == Scope.ExpectedPercentage1CaseAmountRoundedToNearestHundredthVariant2) || (Scope.CalculatedPercentage == Scope.ExpectedPercentage1CaseAmountRoundedToNearestWholeAmountVariant1) || (Scope.CalculatedPercentage == Scope.ExpectedPercentage1CaseAmountRoundedToNearestWholeAmountVariant2)) ? false : true;
                  break;
                // In normal mode the test is against the lowest lower bound, so a value inside a
                // band counts as greater. In mismatch mode it is against the highest upper bound,
                // so it does not. With target 20, bounds 19.9 and 20.1, and a calculated value of
                // 20.05, normal mode matches but mismatch mode does not.
                case TaExpressionUnit.TOperatorInExpression.oieGreatherThan:
                  if (this.FMismatchDecidesEvaluation)
                   MatchingLedgerEntryFound = Scope.CalculatedPercentage > HighestPercentage(this.FPercentage1, Scope.ExpectedPercentage1CaseAmountRoundedToNearestHundredthVariant2, Scope.ExpectedPercentage1CaseAmountRoundedToNearestWholeAmountVariant2);
                  else
                   MatchingLedgerEntryFound = Scope.CalculatedPercentage > LowestPercentage(this.FPercentage1, Scope.ExpectedPercentage1CaseAmountRoundedToNearestHundredthVariant1, Scope.ExpectedPercentage1CaseAmountRoundedToNearestWholeAmountVariant1);
                  break;
                case TaExpressionUnit.TOperatorInExpression.oieGreatherThanOrEqualTo:
                  if (this.FMismatchDecidesEvaluation)
                   MatchingLedgerEntryFound = Scope.CalculatedPercentage >= HighestPercentage(this.FPercentage1, Scope.ExpectedPercentage1CaseAmountRoundedToNearestHundredthVariant2, Scope.ExpectedPercentage1CaseAmountRoundedToNearestWholeAmountVariant2);
                  else
                   MatchingLedgerEntryFound = Scope.CalculatedPercentage >= LowestPercentage(this.FPercentage1, Scope.ExpectedPercentage1CaseAmountRoundedToNearestHundredthVariant1, Scope.ExpectedPercentage1CaseAmountRoundedToNearestWholeAmountVariant1);
                  break;
                // Mirrors greater-than: normal mode tests against the highest upper bound,
                // mismatch mode against the lowest lower bound.
                case TaExpressionUnit.TOperatorInExpression.oieLessThan:
                  if (this.FMismatchDecidesEvaluation)
                   MatchingLedgerEntryFound = Scope.CalculatedPercentage < LowestPercentage(this.FPercentage1, Scope.ExpectedPercentage1CaseAmountRoundedToNearestHundredthVariant1, Scope.ExpectedPercentage1CaseAmountRoundedToNearestWholeAmountVariant1);
                  else
                   MatchingLedgerEntryFound = Scope.CalculatedPercentage < HighestPercentage(this.FPercentage1, Scope.ExpectedPercentage1CaseAmountRoundedToNearestHundredthVariant2, Scope.ExpectedPercentage1CaseAmountRoundedToNearestWholeAmountVariant2);
                  break;
                case TaExpressionUnit.TOperatorInExpression.oieLessThanOrEqualTo:
                  if (this.FMismatchDecidesEvaluation)
                   MatchingLedgerEntryFound = Scope.CalculatedPercentage <= LowestPercentage(this.FPercentage1, Scope.ExpectedPercentage1CaseAmountRoundedToNearestHundredthVariant1, Scope.ExpectedPercentage1CaseAmountRoundedToNearestWholeAmountVariant1);
                  else
                   MatchingLedgerEntryFound = Scope.CalculatedPercentage <= HighestPercentage(this.FPercentage1, Scope.ExpectedPercentage1CaseAmountRoundedToNearestHundredthVariant2, Scope.ExpectedPercentage1CaseAmountRoundedToNearestWholeAmountVariant2);
                  break;
                // Normal mode widens the interval to the lowest lower bound of Percentage1 and the
                // highest upper bound of Percentage2. Mismatch mode narrows it to the inner edges
                // of both bands.
                case TaExpressionUnit.TOperatorInExpression.oieInInterval:
                  if (!(this.FMismatchDecidesEvaluation))
                   MatchingLedgerEntryFound = ((Scope.CalculatedPercentage >= LowestPercentage(this.FPercentage1, Scope.ExpectedPercentage1CaseAmountRoundedToNearestHundredthVariant1, Scope.ExpectedPercentage1CaseAmountRoundedToNearestWholeAmountVariant1)) && (Scope.CalculatedPercentage <= HighestPercentage(this.FPercentage2, Scope.ExpectedPercentage2CaseAmountRoundedToNearestHundredthVariant2, Scope.ExpectedPercentage2CaseAmountRoundedToNearestWholeAmountVariant2))) ? true : false;
                  else
                   MatchingLedgerEntryFound = ((Scope.CalculatedPercentage >= HighestPercentage(this.FPercentage1, Scope.ExpectedPercentage1CaseAmountRoundedToNearestHundredthVariant2, Scope.ExpectedPercentage1CaseAmountRoundedToNearestWholeAmountVariant2)) && (Scope.CalculatedPercentage <= LowestPercentage(this.FPercentage2, Scope.ExpectedPercentage2CaseAmountRoundedToNearestHundredthVariant1, Scope.ExpectedPercentage2CaseAmountRoundedToNearestWholeAmountVariant1))) ? true : false;
                  break;
                // The negation of the in-interval test with the modes swapped. Mismatch mode
                // negates the wide interval, and normal mode negates the narrow one, so band
                // values count as outside only in normal mode.
                case TaExpressionUnit.TOperatorInExpression.oieNotInInterval:
                  if (this.FMismatchDecidesEvaluation)
                   MatchingLedgerEntryFound = ((Scope.CalculatedPercentage >= LowestPercentage(this.FPercentage1, Scope.ExpectedPercentage1CaseAmountRoundedToNearestHundredthVariant1, Scope.ExpectedPercentage1CaseAmountRoundedToNearestWholeAmountVariant1)) && (Scope.CalculatedPercentage <= HighestPercentage(this.FPercentage2, Scope.ExpectedPercentage2CaseAmountRoundedToNearestHundredthVariant2, Scope.ExpectedPercentage2CaseAmountRoundedToNearestWholeAmountVariant2))) ? false : true;
                  else
                   MatchingLedgerEntryFound = ((Scope.CalculatedPercentage >= HighestPercentage(this.FPercentage1, Scope.ExpectedPercentage1CaseAmountRoundedToNearestHundredthVariant2, Scope.ExpectedPercentage1CaseAmountRoundedToNearestWholeAmountVariant2)) && (Scope.CalculatedPercentage <= LowestPercentage(this.FPercentage2, Scope.ExpectedPercentage2CaseAmountRoundedToNearestHundredthVariant1, Scope.ExpectedPercentage2CaseAmountRoundedToNearestWholeAmountVariant1))) ? false : true;
                  break;
               }
             }
            else
             {
              // Without whole-amount tolerance, only the hundredth band is used. Each inequality
              // passes if either the exact target or one hundredth bound satisfies it, and
              // FMismatchDecidesEvaluation does not change the comparison.
              switch (this.FOperator)
               {
                case TaExpressionUnit.TOperatorInExpression.oieNoExpression:
                  break;
                case TaExpressionUnit.TOperatorInExpression.oieEqualTo:
                 MatchingLedgerEntryFound = (((Scope.CalculatedPercentage == this.FPercentage1) || (Scope.CalculatedPercentage == Scope.ExpectedPercentage1CaseAmountRoundedToNearestHundredthVariant1) || (Scope.CalculatedPercentage == Scope.ExpectedPercentage1CaseAmountRoundedToNearestHundredthVariant2))) ? true : false;
                  break;
                case TaExpressionUnit.TOperatorInExpression.oieNotEqualTo:
                 MatchingLedgerEntryFound = (((Scope.CalculatedPercentage == this.FPercentage1) || (Scope.CalculatedPercentage == Scope.ExpectedPercentage1CaseAmountRoundedToNearestHundredthVariant1) || (Scope.CalculatedPercentage == Scope.ExpectedPercentage1CaseAmountRoundedToNearestHundredthVariant2))) ? false : true;
                  break;
                case TaExpressionUnit.TOperatorInExpression.oieGreatherThan:
                 MatchingLedgerEntryFound = ((Scope.CalculatedPercentage > this.FPercentage1) || (Scope.CalculatedPercentage > Scope.ExpectedPercentage1CaseAmountRoundedToNearestHundredthVariant1)) ? true : false;
                  break;
                case TaExpressionUnit.TOperatorInExpression.oieGreatherThanOrEqualTo:
                 MatchingLedgerEntryFound = ((Scope.CalculatedPercentage >= this.FPercentage1) || (Scope.CalculatedPercentage >= Scope.ExpectedPercentage1CaseAmountRoundedToNearestHundredthVariant1)) ? true : false;
                  break;
                case TaExpressionUnit.TOperatorInExpression.oieLessThan:
                 MatchingLedgerEntryFound = ((Scope.CalculatedPercentage < this.FPercentage1) || (Scope.CalculatedPercentage < Scope.ExpectedPercentage1CaseAmountRoundedToNearestHundredthVariant2)) ? true : false;
                  break;
                case TaExpressionUnit.TOperatorInExpression.oieLessThanOrEqualTo:
                 MatchingLedgerEntryFound = ((Scope.CalculatedPercentage <= this.FPercentage1) || (Scope.CalculatedPercentage <= Scope.ExpectedPercentage1CaseAmountRoundedToNearestHundredthVariant2)) ? true : false;
                  break;
                case TaExpressionUnit.TOperatorInExpression.oieInInterval:
                 MatchingLedgerEntryFound = ((((Scope.CalculatedPercentage >= this.FPercentage1) || (Scope.CalculatedPercentage >= Scope.ExpectedPercentage1CaseAmountRoundedToNearestHundredthVariant1)) && ((Scope.CalculatedPercentage <= this.FPercentage2) || (Scope.CalculatedPercentage <= Scope.ExpectedPercentage2CaseAmountRoundedToNearestHundredthVariant2)))) ? true : false;
                  break;
                case TaExpressionUnit.TOperatorInExpression.oieNotInInterval:
                 MatchingLedgerEntryFound = (((Scope.CalculatedPercentage >= this.FPercentage1) || (Scope.CalculatedPercentage >= Scope.ExpectedPercentage1CaseAmountRoundedToNearestHundredthVariant1)) && ((Scope.CalculatedPercentage <= this.FPercentage2) || (Scope.CalculatedPercentage <= Scope.ExpectedPercentage2CaseAmountRoundedToNearestHundredthVariant2))) ? false : true;
                  break;
               }
             }
           }
         }
        // Result follows each contra verdict until ContinueEvaluation turns false. In mismatch
        // mode, contra verdicts of match, mismatch, match give false, yet both matching entries
        // still go into the list.
        if (ContinueEvaluation)
         Result = MatchingLedgerEntryFound;
        if (MatchingLedgerEntryFound)
         {
          Scope.AContraAccountLedgerEntryCollection.Add(Scope.LedgerEntryWithContraAccount);
          // In normal mode the first match freezes Result at true. The loop goes on, so later
          // matching contra entries are still collected.
          if (!(this.FMismatchDecidesEvaluation))
           ContinueEvaluation = false;
         }
        else
         {
          if ((this.FMismatchDecidesEvaluation))
           ContinueEvaluation = false;
         }
       }
     }
    // Declared outside both fallback blocks so that the missing-accounts block can reuse counts
    // already taken by the missing-contras block.
    int LedgerEntryCount = 0;
    int NumberOfContraAccountOccurrences = 0;
    // Missing-contras fallback. With no contra entry at all, the entry is accepted. Otherwise
    // entries are counted; the account list is checked first, so an entry in both lists counts
    // only as an account entry. Two account entries against one contra entry give true.
    if (!(Result) && this.FIncludeAlsoWhenMissingContraAccounts)
     {
      if (!(Scope.AtLeastOneContraAccountIdOccurrenceExists))
       Result = true;
      else
       {
        Scope.JournalEntry = Scope.ALedgerEntry.ParentJournalEntry;
        for (int LedgerEntryIdx = 0; LedgerEntryIdx < Scope.JournalEntry.LedgerEntryList.Count; LedgerEntryIdx++)
         {
          var LedgerEntryIterator = Scope.JournalEntry.LedgerEntryList[LedgerEntryIdx];
          if (SuperAccountIdExpressionUnit.Units.SuperAccountIdExpressionUnit.IsAccountIdInList(Scope.AppData, LedgerEntryIterator.Account.AccountId, Scope.AccountIdsToUse))
           LedgerEntryCount = (LedgerEntryCount + 1);
          else
           {
            if (SuperAccountIdExpressionUnit.Units.SuperAccountIdExpressionUnit.IsAccountIdInList(Scope.AppData, LedgerEntryIterator.Account.AccountId, Scope.ContraAccountIdsToUse))
             NumberOfContraAccountOccurrences = (NumberOfContraAccountOccurrences + 1);
           }
         }
        if ((LedgerEntryCount) > (NumberOfContraAccountOccurrences))
         Result = true;
       }
     }
    // Missing-accounts fallback, used only when contra entries exist. The tested entry is in the
    // account list, so a counted LedgerEntryCount is at least 1, and zero means the counting above
    // did not run.
    if (!(Result) && this.FIncludeAlsoWhenMissingAccounts && Scope.AtLeastOneContraAccountIdOccurrenceExists)
     {
      if ((LedgerEntryCount == 0))
       {
        for (int LedgerEntryIdx = 0; LedgerEntryIdx < Scope.JournalEntry.LedgerEntryList.Count; LedgerEntryIdx++)
         {
          var LedgerEntryIterator = Scope.JournalEntry.LedgerEntryList[LedgerEntryIdx];
          if (SuperAccountIdExpressionUnit.Units.SuperAccountIdExpressionUnit.IsAccountIdInList(Scope.AppData, LedgerEntryIterator.Account.AccountId, Scope.AccountIdsToUse))
           LedgerEntryCount = (LedgerEntryCount + 1);
          else
           {
            if (SuperAccountIdExpressionUnit.Units.SuperAccountIdExpressionUnit.IsAccountIdInList(Scope.AppData, LedgerEntryIterator.Account.AccountId, Scope.ContraAccountIdsToUse))
             NumberOfContraAccountOccurrences = (NumberOfContraAccountOccurrences + 1);
           }
         }
       }
      // Accepts the journal entry when contra entries outnumber account entries, for example one
      // account entry against three contra entries.
      if ((NumberOfContraAccountOccurrences) > (LedgerEntryCount))
       Result = true;
     }
   }
 }
else
 {
  // The tested entry is not on a listed account. Callers can use the out flag to tell this case
  // from a failed comparison.
  LedgerEntryContainsSpecifiedAccount = false;
  // These fallbacks run only if missing accounts are accepted, or if missing contras are accepted
  // in per-entry mode.
  if ((this.FIncludeAlsoWhenMissingAccounts) || (this.FIncludeAlsoWhenMissingContraAccounts && !(this.FSumUpAllAmountsBeforeComparison)))
   {
    // Only an entry on a contra account can stand in for its journal entry here; any other entry
    // gives false.
    if (SuperAccountIdExpressionUnit.Units.SuperAccountIdExpressionUnit.IsAccountIdInList(Scope.AppData, Scope.ALedgerEntry.Account.AccountId, Scope.ContraAccountIdsToUse))
     {
      // Looks for any other entry on a listed account; the first one found ends the search.
      bool AtLeastOneAccountIdOccurrenceExists = false;
      Scope.JournalEntry = Scope.ALedgerEntry.ParentJournalEntry;
      for (int LedgerEntryIdx = 0; LedgerEntryIdx < Scope.JournalEntry.LedgerEntryList.Count; LedgerEntryIdx++)
       {
        var LedgerEntryIterator = Scope.JournalEntry.LedgerEntryList[LedgerEntryIdx];
        if ((!object.Equals(LedgerEntryIterator, Scope.ALedgerEntry)) && SuperAccountIdExpressionUnit.Units.SuperAccountIdExpressionUnit.IsAccountIdInList(Scope.AppData, LedgerEntryIterator.Account.AccountId, Scope.AccountIdsToUse))
         {
          AtLeastOneAccountIdOccurrenceExists = true;
          break;
         }
       }
      int LedgerEntryCount = 0;
      int NumberOfContraAccountOccurrences = 0;
      // With no account entry at all, the contra entry is accepted. If account entries exist,
      // per-entry mode compares counts, and contra entries must outnumber account entries. In
      // summed mode this block accepts nothing.
      if (this.FIncludeAlsoWhenMissingAccounts)
       {
        if (!(AtLeastOneAccountIdOccurrenceExists))
         Result = true;
        else
         {
          if (!(this.FSumUpAllAmountsBeforeComparison))
           {
            for (int LedgerEntryIdx = 0; LedgerEntryIdx < Scope.JournalEntry.LedgerEntryList.Count; LedgerEntryIdx++)
             {
              var LedgerEntryIterator = Scope.JournalEntry.LedgerEntryList[LedgerEntryIdx];
              if (SuperAccountIdExpressionUnit.Units.SuperAccountIdExpressionUnit.IsAccountIdInList(Scope.AppData, LedgerEntryIterator.Account.AccountId, Scope.AccountIdsToUse))
               LedgerEntryCount = (LedgerEntryCount + 1);
              else
               {
                if (SuperAccountIdExpressionUnit.Units.SuperAccountIdExpressionUnit.IsAccountIdInList(Scope.AppData, LedgerEntryIterator.Account.AccountId, Scope.ContraAccountIdsToUse))
                 NumberOfContraAccountOccurrences = (NumberOfContraAccountOccurrences + 1);
               }
             }
            if ((NumberOfContraAccountOccurrences) > (LedgerEntryCount))
             Result = true;
           }
         }
       }
      // Missing-contras fallback seen from the contra side, for per-entry mode when account
      // entries exist. Account entries must outnumber contra entries. A counted LedgerEntryCount
      // here is at least 1, so zero means not yet counted.
      if (!(Result) && (this.FIncludeAlsoWhenMissingContraAccounts) && !(this.FSumUpAllAmountsBeforeComparison) && AtLeastOneAccountIdOccurrenceExists)
       {
        if (LedgerEntryCount == 0)
         {
          Scope.JournalEntry = Scope.ALedgerEntry.ParentJournalEntry;
          for (int LedgerEntryIdx = 0; LedgerEntryIdx < Scope.JournalEntry.LedgerEntryList.Count; LedgerEntryIdx++)
           {
            var LedgerEntryIterator = Scope.JournalEntry.LedgerEntryList[LedgerEntryIdx];
            if (SuperAccountIdExpressionUnit.Units.SuperAccountIdExpressionUnit.IsAccountIdInList(Scope.AppData, LedgerEntryIterator.Account.AccountId, Scope.AccountIdsToUse))
             LedgerEntryCount = (LedgerEntryCount + 1);
            else
             {
              if (SuperAccountIdExpressionUnit.Units.SuperAccountIdExpressionUnit.IsAccountIdInList(Scope.AppData, LedgerEntryIterator.Account.AccountId, Scope.ContraAccountIdsToUse))
               NumberOfContraAccountOccurrences = (NumberOfContraAccountOccurrences + 1);
             }
           }
         }
        if ((LedgerEntryCount) > (NumberOfContraAccountOccurrences))
         Result = true;
       }
     }
   }
 }
return Result;
}
/// <summary>
/// Evaluates a whole journal entry and returns true as soon as any one of its ledger entries
/// evaluates true. An empty expression gives true, and a null ledger entry list gives false. The
/// per-entry out flag is discarded.
/// </summary>
public Boolean Evaluate(TaStatementUnit.ITaNotifyApp AppData, JournalEntryTestUnit.TTaJournalEntry AJournalEntry) {
bool Result = default(bool);
if (!(this.ContainsSomething()))
 return true;
Result = false;
if (AJournalEntry.LedgerEntryList != null)
{
JournalEntryTestUnit.TTaLedgerEntryList AContraAccountLedgerEntryCollection = default(JournalEntryTestUnit.TTaLedgerEntryList);
 {
   // A temporary list receives each entry's contra matches; its contents are thrown away and the
   // list is freed in the finally block, even when Evaluate throws.
   AContraAccountLedgerEntryCollection = new JournalEntryTestUnit.TTaLedgerEntryList();
   try
   {
    // OwnsObjects is turned off because the list only borrows ledger entries from the journal
    // entry and must not free them when it is cleared or freed.
    AContraAccountLedgerEntryCollection.OwnsObjects = false;
    for (int LedgerEntryIdx = 0; LedgerEntryIdx < AJournalEntry.LedgerEntryList.Count; LedgerEntryIdx++)
     {
      var LedgerEntryIterator = AJournalEntry.LedgerEntryList[LedgerEntryIdx];
      AContraAccountLedgerEntryCollection.Clear();
      bool LedgerEntryContainsSpecifiedAccount = default(bool);
      if (this.Evaluate(AppData, LedgerEntryIterator, AContraAccountLedgerEntryCollection,  out LedgerEntryContainsSpecifiedAccount))
       {
        Result = true;
        break ;
       }
     }
   }
   finally
   {
     AContraAccountLedgerEntryCollection.Free();
   }
 }
}
return Result;
}
/// <summary>
/// A zero operator value marks the expression as empty. Both Evaluate overloads then return true,
/// and ChartOfAccountsTypesExpressionCanBeUsedWith returns Both.
/// </summary>
public Boolean ContainsSomething() {
return this.FOperator != 0;
}
/// <summary>
/// Builds the user-facing description line by line: the percentage sentence, the account sections
/// for each chart type, minimum sums, summing, fallback, rounding and sign notes.
/// AOnlyCurrentChartOfAccountsType limits the output to the active chart type, and AExtensive
/// indents everything under a heading.
/// </summary>
public string ExpressionAsText(Boolean ShowInReport, TaStatementUnit.ITaNotifyApp TaNotifyApp, [System.Runtime.InteropServices.DefaultParameterValue(false)] Boolean AOnlyCurrentChartOfAccountsType, [System.Runtime.InteropServices.DefaultParameterValue(false)] Boolean AExtensive) {
string Result = default(string);
Result = "";
string CalculatedPercentageMessage = default(string);
switch (FOperator)
 {
  case TaExpressionUnit.TOperatorInExpression.oieEqualTo:
    CalculatedPercentageMessage = "utgör " + TaQueryMiscellaneousRoutinesUnit.Units.TaQueryMiscellaneousRoutinesUnit.AmountShowFormat(this.FPercentage1,TaQueryMiscellaneousRoutinesUnit.Units.TaQueryMiscellaneousRoutinesUnit.ContainsDecimals(this.FPercentage1),true);
    break;
  case TaExpressionUnit.TOperatorInExpression.oieNotEqualTo:
  case TaExpressionUnit.TOperatorInExpression.oieGreatherThan:
  case TaExpressionUnit.TOperatorInExpression.oieLessThan:
    // These operators take their phrase from column 3 of OperatorAsText, while the or-equal and
    // interval operators use column 0.
    CalculatedPercentageMessage = "utgör " + Borland.Vcl.Units.SysUtils.LowerCase(TaExpressionUnit.Units.TaExpressionUnit.OperatorAsText[(sbyte)(this.FOperator), 3], Borland.Vcl.TLocaleOptions.loUserLocale) + " " + TaQueryMiscellaneousRoutinesUnit.Units.TaQueryMiscellaneousRoutinesUnit.AmountShowFormat(this.FPercentage1,TaQueryMiscellaneousRoutinesUnit.Units.TaQueryMiscellaneousRoutinesUnit.ContainsDecimals(this.FPercentage1),true);
    break;
  case TaExpressionUnit.TOperatorInExpression.oieGreatherThanOrEqualTo:
  case TaExpressionUnit.TOperatorInExpression.oieLessThanOrEqualTo:
    CalculatedPercentageMessage = "utgör " + Borland.Vcl.Units.SysUtils.LowerCase(TaExpressionUnit.Units.TaExpressionUnit.OperatorAsText[(sbyte)(this.FOperator), 0], Borland.Vcl.TLocaleOptions.loUserLocale) + " " + TaQueryMiscellaneousRoutinesUnit.Units.TaQueryMiscellaneousRoutinesUnit.AmountShowFormat(this.FPercentage1,TaQueryMiscellaneousRoutinesUnit.Units.TaQueryMiscellaneousRoutinesUnit.ContainsDecimals(this.FPercentage1),true);
    break;
  case TaExpressionUnit.TOperatorInExpression.oieInInterval:
  case TaExpressionUnit.TOperatorInExpression.oieNotInInterval:
     bool ContainsDecimal = default(bool);
    // Both interval ends share one decimals setting, so that 5 and 7.5 are shown in the same
    // format.
    if ((TaQueryMiscellaneousRoutinesUnit.Units.TaQueryMiscellaneousRoutinesUnit.ContainsDecimals(this.FPercentage1)) || (TaQueryMiscellaneousRoutinesUnit.Units.TaQueryMiscellaneousRoutinesUnit.ContainsDecimals(this.FPercentage2)))
     ContainsDecimal = true;
    else
     ContainsDecimal = false;
    CalculatedPercentageMessage = "är " + Borland.Vcl.Units.SysUtils.LowerCase(TaExpressionUnit.Units.TaExpressionUnit.OperatorAsText[(sbyte)(this.FOperator), 0], Borland.Vcl.TLocaleOptions.loUserLocale) + " " + TaQueryMiscellaneousRoutinesUnit.Units.TaQueryMiscellaneousRoutinesUnit.AmountShowFormat(this.FPercentage1,ContainsDecimal,true) + " - " + TaQueryMiscellaneousRoutinesUnit.Units.TaQueryMiscellaneousRoutinesUnit.AmountShowFormat(this.FPercentage2,ContainsDecimal,true);
    break;
  case TaExpressionUnit.TOperatorInExpression.oieNoPercentage:
    // No percentage sentence is built for this operator; this fixed sentence stands instead.
    Result = "Det finns inget procentuellt villkor mellan motkontot och kontot.";
    break;
  case TaExpressionUnit.TOperatorInExpression.oieNoExpression:
   default:
    // An empty or unknown operator returns only the table text, with no account lists or notes.
    return TaExpressionUnit.Units.TaExpressionUnit.OperatorAsText[0, 0];
 }
if (this.FOperator != TaExpressionUnit.TOperatorInExpression.oieNoPercentage)
 Result = "Motkontots belopp " + CalculatedPercentageMessage + " " + "procent" + " " + "av kontots belopp" + ".";
// A chart type's section appears only if its contra list is not empty; the account list is printed
// within that same section.
if (!(this.FNewCOATContraAccountIds.IsEmpty()))
 {
  if (!(AOnlyCurrentChartOfAccountsType) || (TaNotifyApp.NewChartOfAccountsTypeActive()))
   {
    string ContraAccountTypeName = default(string);
    string AccountTypeName = default(string);
    // Singular or plural labels depend on whether each list resolves to exactly one account.
    if (SuperAccountIdExpressionUnit.Units.SuperAccountIdExpressionUnit.AccountIdListContainsOnlyOneAccount(TaNotifyApp, this.FNewCOATContraAccountIds))
     ContraAccountTypeName = "Motkonto";
    else
     ContraAccountTypeName = "Motkonton";
    if (SuperAccountIdExpressionUnit.Units.SuperAccountIdExpressionUnit.AccountIdListContainsOnlyOneAccount(TaNotifyApp, this.FNewCOATAccountIds))
     AccountTypeName = "Konto";
    else
     AccountTypeName = "Konton";
    string ChartOfAccountsInUsePartInBrackets = default(string);
    // When both chart types are shown, each label names its chart type, and the active one is
    // marked.
    if (!(AOnlyCurrentChartOfAccountsType))
     {
      if (TaNotifyApp.NewChartOfAccountsTypeActive())
       ChartOfAccountsInUsePartInBrackets = ", används nu";
      else
       ChartOfAccountsInUsePartInBrackets = Borland.Vcl.Units.SysUtils.EmptyStr;
      if (AExtensive)
       Result = Result + "\r\n" + TaQueryMiscellaneousRoutinesUnit.Units.TaQueryMiscellaneousRoutinesUnit.IndentString(ContraAccountTypeName + " (" + TransactionAnalysisStrings.Units.TransactionAnalysisStrings.cMessageStrNameOfNewChartOfAccountsType + ChartOfAccountsInUsePartInBrackets + ")" + ":" + "\r\n" + FNewCOATContraAccountIds.GetAsText(),false,2) + "\r\n" + TaQueryMiscellaneousRoutinesUnit.Units.TaQueryMiscellaneousRoutinesUnit.IndentString(AccountTypeName + " (" + TransactionAnalysisStrings.Units.TransactionAnalysisStrings.cMessageStrNameOfNewChartOfAccountsType + ChartOfAccountsInUsePartInBrackets + ")" + ":" + "\r\n" + FNewCOATAccountIds.GetAsText(),false,2);
      else
       Result = Result + "\r\n" + ContraAccountTypeName + " (" + TransactionAnalysisStrings.Units.TransactionAnalysisStrings.cMessageStrNameOfNewChartOfAccountsType + ChartOfAccountsInUsePartInBrackets + ")" + ":" + "\r\n" + FNewCOATContraAccountIds.GetAsText() + "\r\n" + AccountTypeName + " (" + TransactionAnalysisStrings.Units.TransactionAnalysisStrings.cMessageStrNameOfNewChartOfAccountsType + ChartOfAccountsInUsePartInBrackets + ")" + ":" + "\r\n" + FNewCOATAccountIds.GetAsText();
     }
    else
     {
      if (AExtensive)
       Result = Result + "\r\n" + TaQueryMiscellaneousRoutinesUnit.Units.TaQueryMiscellaneousRoutinesUnit.IndentString(ContraAccountTypeName + ":" + "\r\n" + FNewCOATContraAccountIds.GetAsText(),false,2) + "\r\n" + TaQueryMiscellaneousRoutinesUnit.Units.TaQueryMiscellaneousRoutinesUnit.IndentString(AccountTypeName + ":" + "\r\n" + FNewCOATAccountIds.GetAsText(),false,2);
      else
       Result = Result + "\r\n" + ContraAccountTypeName + ":" + "\r\n" + FNewCOATContraAccountIds.GetAsText() + "\r\n" + AccountTypeName + ":" + "\r\n" + FNewCOATAccountIds.GetAsText();
     }
   }
 }
// Same layout as the new-chart section, for the old-type lists.
if (!(this.FOldCOATContraAccountIds.IsEmpty()))
 {
  if (!(AOnlyCurrentChartOfAccountsType) || (TaNotifyApp.OldChartOfAccountsTypeActive()))
   {
    string ContraAccountTypeName = default(string);
    string AccountTypeName = default(string);
    if (SuperAccountIdExpressionUnit.Units.SuperAccountIdExpressionUnit.AccountIdListContainsOnlyOneAccount(TaNotifyApp, this.FOldCOATContraAccountIds))
     ContraAccountTypeName = "Motkonto";
    else
     ContraAccountTypeName = "Motkonton";
    if (SuperAccountIdExpressionUnit.Units.SuperAccountIdExpressionUnit.AccountIdListContainsOnlyOneAccount(TaNotifyApp, this.FOldCOATAccountIds))
     AccountTypeName = "Konto";
    else
     AccountTypeName = "Konton";
    string ChartOfAccountsInUsePartInBrackets = default(string);
    if (!(AOnlyCurrentChartOfAccountsType))
     {
      if (TaNotifyApp.OldChartOfAccountsTypeActive())
       ChartOfAccountsInUsePartInBrackets = ", används nu";
      else
       ChartOfAccountsInUsePartInBrackets = Borland.Vcl.Units.SysUtils.EmptyStr;
      if (AExtensive)
       Result = Result + "\r\n" + TaQueryMiscellaneousRoutinesUnit.Units.TaQueryMiscellaneousRoutinesUnit.IndentString(ContraAccountTypeName + " (" + TransactionAnalysisStrings.Units.TransactionAnalysisStrings.cMessageStrNameOfOldChartOfAccountsType + ChartOfAccountsInUsePartInBrackets + ")" + ":" + "\r\n" + FOldCOATContraAccountIds.GetAsText(),false,2) + "\r\n" + TaQueryMiscellaneousRoutinesUnit.Units.TaQueryMiscellaneousRoutinesUnit.IndentString(AccountTypeName + " (" + TransactionAnalysisStrings.Units.TransactionAnalysisStrings.cMessageStrNameOfOldChartOfAccountsType + ChartOfAccountsInUsePartInBrackets + ")" + ":" + "\r\n" + FOldCOATAccountIds.GetAsText(),false,2);
      else
       Result = Result + "\r\n" + ContraAccountTypeName + " (" + TransactionAnalysisStrings.Units.TransactionAnalysisStrings.cMessageStrNameOfOldChartOfAccountsType + ChartOfAccountsInUsePartInBrackets + ")" + ":" + "\r\n" + FOldCOATContraAccountIds.GetAsText() + "\r\n" + AccountTypeName + " (" + TransactionAnalysisStrings.Units.TransactionAnalysisStrings.cMessageStrNameOfOldChartOfAccountsType + ChartOfAccountsInUsePartInBrackets + ")" + ":" + "\r\n" + FOldCOATAccountIds.GetAsText();
     }
    else
     {
      if (AExtensive)
       Result = Result + "\r\n" + TaQueryMiscellaneousRoutinesUnit.Units.TaQueryMiscellaneousRoutinesUnit.IndentString(ContraAccountTypeName + ":" + "\r\n" + FOldCOATContraAccountIds.GetAsText(),false,2) + "\r\n" + TaQueryMiscellaneousRoutinesUnit.Units.TaQueryMiscellaneousRoutinesUnit.IndentString(AccountTypeName + ":" + "\r\n" + FOldCOATAccountIds.GetAsText(),false,2);
      else
       Result = Result + "\r\n" + ContraAccountTypeName + ":" + "\r\n" + FOldCOATContraAccountIds.GetAsText() + "\r\n" + AccountTypeName + ":" + "\r\n" + FOldCOATAccountIds.GetAsText();
     }
   }
 }
string IncludeInCaseMissingContraAccountsText, IncludeInCaseMissingAccountsText, BothDebitCRedit_MismatchDecidesText;
// Minimum sums are described only in summed mode with mismatch deciding, which are the conditions
// under which EvaluateSummedUpAmounts applies them.
if (this.FSumUpAllAmountsBeforeComparison)
 {
  if (this.FMismatchDecidesEvaluation)
   {
     bool MinimumAccountIdSumExists = default(bool);
    // A minimum counts as set if it refers to a field or has a non-zero amount. The evaluation
    // instead checks the resolved amount for non-zero.
    if ((FLeastAccountSum.IsField()) || (this.FLeastAccountSum.Amount != (Borland.Delphi.Currency)0))
     MinimumAccountIdSumExists = true;
    else
     MinimumAccountIdSumExists = false;
     bool MinimumDeviationSumExists = default(bool);
    // Excludes the same three operators that the deviation check in the evaluation skips.
    if (((FLeastDeviationSum.IsField()) || (FLeastDeviationSum.Amount != (Borland.Delphi.Currency)0)) && ((this.FOperator != TaExpressionUnit.TOperatorInExpression.oieEqualTo) && (this.FOperator != TaExpressionUnit.TOperatorInExpression.oieInInterval) && (this.FOperator != TaExpressionUnit.TOperatorInExpression.oieNoPercentage)))
     MinimumDeviationSumExists = true;
    else
     MinimumDeviationSumExists = false;
    if ((MinimumAccountIdSumExists) || (MinimumDeviationSumExists))
     {
       Borland.Delphi.Currency AmountToUse = default(Borland.Delphi.Currency);
       string AmountDescription = default(string);
      if (MinimumAccountIdSumExists)
       {
        AmountToUse = this.FLeastAccountSum.AmmountToUseInQuestion(TaNotifyApp.GetDataProvider());
        // The singular unit word is used only for an amount of exactly 1, 0.01, 0.001 or 0.0001;
        // every other amount gets the plural.
        if ((AmountToUse != (Borland.Delphi.Currency)1) && (AmountToUse != (Borland.Delphi.Currency)0.01) && (AmountToUse != (Borland.Delphi.Currency)0.001) && (AmountToUse != (Borland.Delphi.Currency)0.0001))
         AmountDescription = "kronor";
        else
         AmountDescription = "krona";
        Result = Result + "\r\n" + "Minsta summa konto är" + " " + TaQueryMiscellaneousRoutinesUnit.Units.TaQueryMiscellaneousRoutinesUnit.AmountShowFormat(AmountToUse,TaQueryMiscellaneousRoutinesUnit.Units.TaQueryMiscellaneousRoutinesUnit.ContainsDecimals(AmountToUse),true) + " " + AmountDescription + ".";
       }
      if (MinimumDeviationSumExists)
       {
        AmountToUse = this.FLeastDeviationSum.AmmountToUseInQuestion(TaNotifyApp.GetDataProvider());
        if ((AmountToUse != (Borland.Delphi.Currency)1) && (AmountToUse != (Borland.Delphi.Currency)0.01) && (AmountToUse != (Borland.Delphi.Currency)0.001) && (AmountToUse != (Borland.Delphi.Currency)0.0001))
         AmountDescription = "kronor";
        else
         AmountDescription = "krona";
        Result = Result + "\r\n" + "Minsta summa avvikelse är" + " " + TaQueryMiscellaneousRoutinesUnit.Units.TaQueryMiscellaneousRoutinesUnit.AmountShowFormat(AmountToUse,TaQueryMiscellaneousRoutinesUnit.Units.TaQueryMiscellaneousRoutinesUnit.ContainsDecimals(AmountToUse),true) + " " + AmountDescription + ".";
       }
      // The debit/credit choice is printed only when a minimum deviation is set; any choice other
      // than Both or Debit is described as credit only.
      switch (FBothDebitCreditChoice)
       {
        case TaExpressionUnit.TBothDebitCreditChoice.bdccBoth:
          BothDebitCRedit_MismatchDecidesText = "Både debet- och kredittransaktioner ska summeras";
          break;
        case TaExpressionUnit.TBothDebitCreditChoice.bdccDebit:
          BothDebitCRedit_MismatchDecidesText = "Endast debettransaktioner ska summeras";
          break;
        default:
          BothDebitCRedit_MismatchDecidesText = "Endast kredittransaktioner ska summeras";
          break;
       }
       string DecidesInWhichInstance = default(string);
      if (MinimumAccountIdSumExists)
       {
        if (MinimumDeviationSumExists)
         DecidesInWhichInstance = "gäller summa konto/avvikelse";
        else
         DecidesInWhichInstance = "gäller summa konto";
       }
      else
       DecidesInWhichInstance = "gäller summa avvikelse";
      // The note on which sum it applies to goes with the debit/credit line, so it too appears
      // only when a deviation minimum exists.
      if (MinimumDeviationSumExists)
       Result = Result + "\r\n" + BothDebitCRedit_MismatchDecidesText + " " + "(" + DecidesInWhichInstance + ")" + ".";
     }
   }
 }
if (this.FOperator != TaExpressionUnit.TOperatorInExpression.oieNoPercentage)
 {
  if (this.FSumUpAllAmountsBeforeComparison)
   Result = Result + "\r\n" + "Beloppen för alla konton respektive motkonton ska summeras före jämförelse görs.";
 }
// In summed mode with a percentage condition, the fallback sentences use a stronger wording for
// absence than in the per-entry case.
if ((FOperator != TaExpressionUnit.TOperatorInExpression.oieNoPercentage) && FSumUpAllAmountsBeforeComparison)
 {
  IncludeInCaseMissingContraAccountsText = "Även verifikationer där motkonto helt saknas (men konto finns) ska tas med.";
  IncludeInCaseMissingAccountsText = "Även verifikationer där konto helt saknas (men motkonto finns) ska tas med.";
 }
else
 {
  IncludeInCaseMissingContraAccountsText = "Även verifikationer där motkonto saknas (men konto finns) ska tas med.";
  IncludeInCaseMissingAccountsText = "Även verifikationer där konto saknas (men motkonto finns) ska tas med.";
 }
if (this.FIncludeAlsoWhenMissingContraAccounts)
 Result = Result + "\r\n" + IncludeInCaseMissingContraAccountsText;
if (this.FIncludeAlsoWhenMissingAccounts)
 Result = Result + "\r\n" + IncludeInCaseMissingAccountsText;
// The purpose line is shown only in the short form, for operators that take parameters, and only
// in per-entry mode or with whole-amount rounding and an operator other than (not) equal to.
if (this.FOperator != TaExpressionUnit.TOperatorInExpression.oieNoPercentage)
 {
  if (!(AExtensive))
   {
    if (TaExpressionUnit.Units.TaExpressionUnit.OperatorParameterCount[(sbyte)(this.FOperator)] != 0)
     {
      if (!(this.FSumUpAllAmountsBeforeComparison) || ((this.FAcceptContraAccountAmountsRoundedOffToNearestWholeAmount) && (this.FOperator != TaExpressionUnit.TOperatorInExpression.oieEqualTo) && (this.FOperator != TaExpressionUnit.TOperatorInExpression.oieNotEqualTo)))
       {
        if (this.FMismatchDecidesEvaluation)
         Result = Result + "\r\n" + "(Syftet med frågan är att finna felaktiga transaktioner.)";
        else
         Result = Result + "\r\n" + "(Syftet med frågan är att finna korrekta transaktioner.)";
       }
     }
   }
  // The rounding note differs by mode: summed mode allows less than one unit per contra account,
  // which matches the 0.99-per-entry widening; per-entry mode mentions the wrong-direction option.
  if ((this.FAcceptContraAccountAmountsRoundedOffToNearestWholeAmount) && (this.FSumUpAllAmountsBeforeComparison))
   Result = Result + "\r\n" + "Motkontots belopp får ha öresutjämnats (med mindre än en krona per motkonto).";
  if ((this.FAcceptContraAccountAmountsRoundedOffToNearestWholeAmount) && !(this.FSumUpAllAmountsBeforeComparison))
   {
    if (this.FAcceptAlsoContraAccountAmountsRoundedOffInWrongDirection)
     Result = Result + "\r\n" + "Motkontots belopp får ha öresutjämnats (även åt fel håll).";
    else
     Result = Result + "\r\n" + "Motkontots belopp får ha öresutjämnats.";
   }
  string NormalSignWarning, WrongSignWarning;
  if (this.FSumUpAllAmountsBeforeComparison)
   {
    NormalSignWarning = "De summerade beloppen för konton respektive motkonton ska ha samma tecken.";
    WrongSignWarning = "De summerade beloppen för konton respektive motkonton ska ha olika tecken.";
   }
  else
   {
    NormalSignWarning = "Kontots och motkontots belopp ska ha samma tecken.";
    WrongSignWarning = "Kontots och motkontots belopp ska ha olika tecken.";
   }
  if (this.FPercentageSignShallBeCorrect)
   Result = Result + "\r\n" + NormalSignWarning;
  else
   {
    // When signs are not required, the opposite-sign note appears for negative targets. Examples:
    // Percentage1 = -25 with one parameter, or an interval from 0 to -10. This is the case in
    // which sign stripping is off.
    if ((this.FPercentage1 < (Borland.Delphi.Currency)0) && ((TaExpressionUnit.Units.TaExpressionUnit.OperatorParameterCount[(sbyte)(this.FOperator)] < 2) || (this.FPercentage2 <= (Borland.Delphi.Currency)0)) || (this.FPercentage1 == (Borland.Delphi.Currency)0) && ((TaExpressionUnit.Units.TaExpressionUnit.OperatorParameterCount[(sbyte)(this.FOperator)]) > 1) && (this.FPercentage2 < (Borland.Delphi.Currency)0))
     Result = Result + "\r\n" + WrongSignWarning;
   }
 }
if (AExtensive)
 Result = TaQueryMiscellaneousRoutinesUnit.Units.TaQueryMiscellaneousRoutinesUnit.IndentString("Relationsvillkor:" + "\r\n" + Result, false, 2);
return Result;
}
/// <summary>
/// Reports which chart types the rule has lists for. Each pair gives New, Old or Both (Both when
/// both or neither list is filled), and the two results are combined.
/// </summary>
public TaExpressionUnit.TChartOfAccountsTypesExpressionCanBeUsedWith ChartOfAccountsTypesExpressionCanBeUsedWith() {
TaExpressionUnit.TChartOfAccountsTypesExpressionCanBeUsedWith Result = default(TaExpressionUnit.TChartOfAccountsTypesExpressionCanBeUsedWith);
if (!(this.ContainsSomething()))
 Result = TaExpressionUnit.TChartOfAccountsTypesExpressionCanBeUsedWith.coatecbuwBoth;
else
 {
  TaExpressionUnit.TChartOfAccountsTypesExpressionCanBeUsedWith ContraAccountWith = default(TaExpressionUnit.TChartOfAccountsTypesExpressionCanBeUsedWith);
  if (!(this.FNewCOATContraAccountIds.IsEmpty()))
   {
    if (!(this.FOldCOATContraAccountIds.IsEmpty()))
     ContraAccountWith = TaExpressionUnit.TChartOfAccountsTypesExpressionCanBeUsedWith.coatecbuwBoth;
    else
     ContraAccountWith = TaExpressionUnit.TChartOfAccountsTypesExpressionCanBeUsedWith.coatecbuwNew;
   }
  else
   {
    if (!(this.FOldCOATContraAccountIds.IsEmpty()))
     ContraAccountWith = TaExpressionUnit.TChartOfAccountsTypesExpressionCanBeUsedWith.coatecbuwOld;
    else
     ContraAccountWith = TaExpressionUnit.TChartOfAccountsTypesExpressionCanBeUsedWith.coatecbuwBoth;
   }
  TaExpressionUnit.TChartOfAccountsTypesExpressionCanBeUsedWith AccountWith = default(TaExpressionUnit.TChartOfAccountsTypesExpressionCanBeUsedWith);
  if (!(this.FNewCOATAccountIds.IsEmpty()))
   {
    if (!(this.FOldCOATAccountIds.IsEmpty()))
     AccountWith = TaExpressionUnit.TChartOfAccountsTypesExpressionCanBeUsedWith.coatecbuwBoth;
    else
     AccountWith = TaExpressionUnit.TChartOfAccountsTypesExpressionCanBeUsedWith.coatecbuwNew;
   }
  else
   {
    if (!(this.FOldCOATAccountIds.IsEmpty()))
     AccountWith = TaExpressionUnit.TChartOfAccountsTypesExpressionCanBeUsedWith.coatecbuwOld;
    else
     AccountWith = TaExpressionUnit.TChartOfAccountsTypesExpressionCanBeUsedWith.coatecbuwBoth;
   }
  // Equal results pass through; Both combined with New or Old narrows to that type; New against
  // Old gives None. A new-only contra list with accounts in both types gives New.
  if (ContraAccountWith == AccountWith)
   Result = ContraAccountWith;
  else
   {
    if (ContraAccountWith == TaExpressionUnit.TChartOfAccountsTypesExpressionCanBeUsedWith.coatecbuwNew && AccountWith == TaExpressionUnit.TChartOfAccountsTypesExpressionCanBeUsedWith.coatecbuwBoth)
     Result = TaExpressionUnit.TChartOfAccountsTypesExpressionCanBeUsedWith.coatecbuwNew;
    else
     {
      if (ContraAccountWith == TaExpressionUnit.TChartOfAccountsTypesExpressionCanBeUsedWith.coatecbuwBoth && AccountWith == TaExpressionUnit.TChartOfAccountsTypesExpressionCanBeUsedWith.coatecbuwNew)
       Result = TaExpressionUnit.TChartOfAccountsTypesExpressionCanBeUsedWith.coatecbuwNew;
      else
       {
        if (ContraAccountWith == TaExpressionUnit.TChartOfAccountsTypesExpressionCanBeUsedWith.coatecbuwOld && AccountWith == TaExpressionUnit.TChartOfAccountsTypesExpressionCanBeUsedWith.coatecbuwBoth)
         Result = TaExpressionUnit.TChartOfAccountsTypesExpressionCanBeUsedWith.coatecbuwOld;
        else
         {
          if (ContraAccountWith == TaExpressionUnit.TChartOfAccountsTypesExpressionCanBeUsedWith.coatecbuwBoth && AccountWith == TaExpressionUnit.TChartOfAccountsTypesExpressionCanBeUsedWith.coatecbuwOld)
           Result = TaExpressionUnit.TChartOfAccountsTypesExpressionCanBeUsedWith.coatecbuwOld;
          else
           Result = TaExpressionUnit.TChartOfAccountsTypesExpressionCanBeUsedWith.coatecbuwNone;
         }
       }
     }
   }
 }
return Result;
}
/// <summary>
/// Loads the rule from an XML node. Files older than version 1 keep the account ids as child text
/// with converted line breaks; newer files let each list read itself.
/// </summary>
public override void Read(Borland.Vcl.IXMLNode AExpressionNode, int VersionNumber) {
string NewCOATaccountIds = default(string);
string OldCOATAccountIds = default(string);
string NewCOATContraAccountIds = default(string);
string OldCOATContraAccountIds = default(string);
if (VersionNumber < 1)
 {
  NewCOATaccountIds = TaQueryMiscellaneousRoutinesUnit.Units.TaQueryMiscellaneousRoutinesUnit.CRLFInXMLFileToCRLF(XmlUnit.TXml.ChildTextValue(AExpressionNode, "NewCOATAccountId", ""));
  OldCOATAccountIds = TaQueryMiscellaneousRoutinesUnit.Units.TaQueryMiscellaneousRoutinesUnit.CRLFInXMLFileToCRLF(XmlUnit.TXml.ChildTextValue(AExpressionNode, "OldCOATAccountId", ""));
  NewCOATContraAccountIds = TaQueryMiscellaneousRoutinesUnit.Units.TaQueryMiscellaneousRoutinesUnit.CRLFInXMLFileToCRLF(XmlUnit.TXml.ChildTextValue(AExpressionNode, "NewCOATContraAccountId", ""));
  OldCOATContraAccountIds = TaQueryMiscellaneousRoutinesUnit.Units.TaQueryMiscellaneousRoutinesUnit.CRLFInXMLFileToCRLF(XmlUnit.TXml.ChildTextValue(AExpressionNode, "OldCOATContraAccountId", ""));
  this.FNewCOATAccountIds.Clear();
  this.FNewCOATAccountIds.AccountIds = NewCOATaccountIds;
  this.FOldCOATAccountIds.Clear();
  this.FOldCOATAccountIds.AccountIds = OldCOATAccountIds;
  this.FNewCOATContraAccountIds.Clear();
  this.FNewCOATContraAccountIds.AccountIds = NewCOATContraAccountIds;
  this.FOldCOATContraAccountIds.Clear();
  this.FOldCOATContraAccountIds.AccountIds = OldCOATContraAccountIds;
 }
else
 {
  this.FNewCOATAccountIds.Read(AExpressionNode, VersionNumber, "NewCOATAccountId");
  this.FOldCOATAccountIds.Read(AExpressionNode, VersionNumber, "OldCOATAccountId");
  this.FNewCOATContraAccountIds.Read(AExpressionNode, VersionNumber, "NewCOATContraAccountId");
  this.FOldCOATContraAccountIds.Read(AExpressionNode, VersionNumber, "OldCOATContraAccountId");
 }
// The operator and the debit/credit choice are stored as integers and cast back through byte.
this.FOperator = (TaExpressionUnit.TOperatorInExpression)((byte)(XmlUnit.TXml.IntegerAttr(XmlUnit.TXml.Meta.Instance, AExpressionNode, "Operator")));
this.FPercentage1 = XmlUnit.TXml.CurrencyAttr(XmlUnit.TXml.Meta.Instance, AExpressionNode, "Percentage1");
this.FPercentage2 = XmlUnit.TXml.CurrencyAttr(XmlUnit.TXml.Meta.Instance, AExpressionNode, "Percentage2");
this.FLeastAccountSum.Read(AExpressionNode, VersionNumber, "LeastAccountSum");
this.FLeastDeviationSum.Read(AExpressionNode, VersionNumber, "LeastDeviationSum");
this.FBothDebitCreditChoice = (TaExpressionUnit.TBothDebitCreditChoice)((byte)(XmlUnit.TXml.IntegerAttr(XmlUnit.TXml.Meta.Instance, AExpressionNode, "BothDebitCreditChoice")));
string SumUpAllAmountsBeforeComparison_ = XmlUnit.TXml.StringAttr(XmlUnit.TXml.Meta.Instance, AExpressionNode, "SumUpAllAmountsBeforeComparison");
// SumUpAllAmountsBeforeComparison is true only for exactly "1", while the flags below are true for
// anything except exactly "0". A value of "true" would therefore switch summing off but turn the
// other flags on.
this.FSumUpAllAmountsBeforeComparison = SumUpAllAmountsBeforeComparison_ == "1";
string IncludeAlsoWhenMissingContraAccounts_ = XmlUnit.TXml.StringAttr(XmlUnit.TXml.Meta.Instance, AExpressionNode, "IncludeWhenMissingContraAccounts");
this.FIncludeAlsoWhenMissingContraAccounts = IncludeAlsoWhenMissingContraAccounts_ != "0";
string IncludeAlsoWhenMissingAccounts_ = XmlUnit.TXml.StringAttr(XmlUnit.TXml.Meta.Instance, AExpressionNode, "IncludeWhenMissingAccounts");
this.FIncludeAlsoWhenMissingAccounts = IncludeAlsoWhenMissingAccounts_ != "0";
string MismatchDecidesEvaluation_ = XmlUnit.TXml.StringAttr(XmlUnit.TXml.Meta.Instance, AExpressionNode, "MismatchDecides");
this.FMismatchDecidesEvaluation = MismatchDecidesEvaluation_ != "0";
string AcceptContraAccountAmountsRoundedOffToNearestWholeAmount_ = XmlUnit.TXml.StringAttr(XmlUnit.TXml.Meta.Instance, AExpressionNode, "RoundedOff");
this.FAcceptContraAccountAmountsRoundedOffToNearestWholeAmount = AcceptContraAccountAmountsRoundedOffToNearestWholeAmount_ != "0";
string AcceptAlsoContraAccountAmountsRoundedOffInWrongDirection_ = XmlUnit.TXml.StringAttr(XmlUnit.TXml.Meta.Instance, AExpressionNode, "AlsoWrongDirection");
this.FAcceptAlsoContraAccountAmountsRoundedOffInWrongDirection = AcceptAlsoContraAccountAmountsRoundedOffInWrongDirection_ != "0";
string PercentageSignShallBeCorrect_ = XmlUnit.TXml.StringAttr(XmlUnit.TXml.Meta.Instance, AExpressionNode, "CorrectSign");
this.FPercentageSignShallBeCorrect = PercentageSignShallBeCorrect_ != "0";
}
/// <summary>
/// Writes the same attribute and child names that Read expects for version 1 and later.
/// </summary>
public override void Write(Borland.Vcl.IXMLNode AExpressionNode) {
this.FNewCOATAccountIds.Write(AExpressionNode, "NewCOATAccountId");
this.FOldCOATAccountIds.Write(AExpressionNode, "OldCOATAccountId");
this.FNewCOATContraAccountIds.Write(AExpressionNode, "NewCOATContraAccountId");
this.FOldCOATContraAccountIds.Write(AExpressionNode, "OldCOATContraAccountId");
XmlUnit.TXml.AddIntegerAttr(XmlUnit.TXml.Meta.Instance, AExpressionNode, "Operator", ((sbyte)(this.FOperator)));
XmlUnit.TXml.AddCurrencyAttr(XmlUnit.TXml.Meta.Instance, AExpressionNode, "Percentage1", this.FPercentage1);
XmlUnit.TXml.AddCurrencyAttr(XmlUnit.TXml.Meta.Instance, AExpressionNode, "Percentage2", this.FPercentage2);
this.FLeastAccountSum.Write(AExpressionNode, "LeastAccountSum");
this.FLeastDeviationSum.Write(AExpressionNode, "LeastDeviationSum");
XmlUnit.TXml.AddIntegerAttr(XmlUnit.TXml.Meta.Instance, AExpressionNode, "BothDebitCreditChoice", ((sbyte)(this.FBothDebitCreditChoice)));
XmlUnit.TXml.AddBoolAttr(XmlUnit.TXml.Meta.Instance, AExpressionNode, "SumUpAllAmountsBeforeComparison", this.FSumUpAllAmountsBeforeComparison);
XmlUnit.TXml.AddBoolAttr(XmlUnit.TXml.Meta.Instance, AExpressionNode, "IncludeWhenMissingContraAccounts", this.FIncludeAlsoWhenMissingContraAccounts);
XmlUnit.TXml.AddBoolAttr(XmlUnit.TXml.Meta.Instance, AExpressionNode, "IncludeWhenMissingAccounts", this.FIncludeAlsoWhenMissingAccounts);
XmlUnit.TXml.AddBoolAttr(XmlUnit.TXml.Meta.Instance, AExpressionNode, "MismatchDecides", this.FMismatchDecidesEvaluation);
XmlUnit.TXml.AddBoolAttr(XmlUnit.TXml.Meta.Instance, AExpressionNode, "RoundedOff", this.FAcceptContraAccountAmountsRoundedOffToNearestWholeAmount);
XmlUnit.TXml.AddBoolAttr(XmlUnit.TXml.Meta.Instance, AExpressionNode, "AlsoWrongDirection", this.FAcceptAlsoContraAccountAmountsRoundedOffInWrongDirection);
XmlUnit.TXml.AddBoolAttr(XmlUnit.TXml.Meta.Instance, AExpressionNode, "CorrectSign", this.FPercentageSignShallBeCorrect);
}
/// <summary>
/// Restores the constructor defaults in place. The lists and amount objects are cleared rather than
/// replaced, so references taken through the properties stay valid.
/// </summary>
public void EmptyExpression() {
this.FNewCOATAccountIds.Clear();
this.FOldCOATAccountIds.Clear();
this.FNewCOATContraAccountIds.Clear();
this.FOldCOATContraAccountIds.Clear();
this.FOperator = TaExpressionUnit.TOperatorInExpression.oieNoExpression;
this.FPercentage1 = (Borland.Delphi.Currency)0;
this.FPercentage2 = (Borland.Delphi.Currency)0;
this.FLeastAccountSum.Clear();
this.FLeastDeviationSum.Clear();
this.FBothDebitCreditChoice = TaExpressionUnit.TBothDebitCreditChoice.bdccBoth;
this.FSumUpAllAmountsBeforeComparison = true;
this.FIncludeAlsoWhenMissingContraAccounts = false;
this.FIncludeAlsoWhenMissingAccounts = false;
this.FMismatchDecidesEvaluation = false;
this.FAcceptContraAccountAmountsRoundedOffToNearestWholeAmount = true;
if (this.FAcceptContraAccountAmountsRoundedOffToNearestWholeAmount)
 this.FAcceptAlsoContraAccountAmountsRoundedOffInWrongDirection = true;
else
 this.FAcceptAlsoContraAccountAmountsRoundedOffInWrongDirection = false;
this.FPercentageSignShallBeCorrect = false;
}
[System.ComponentModel.Browsable(false)]
public AccountIdExpressionUnit.TAccountIdList NewCOATAccountIds { get { return this.FNewCOATAccountIds; } }
[System.ComponentModel.Browsable(false)]
public AccountIdExpressionUnit.TAccountIdList OldCOATAccountIds { get { return this.FOldCOATAccountIds; } }
[System.ComponentModel.Browsable(false)]
public AccountIdExpressionUnit.TAccountIdList NewCOATContraAccountIds { get { return this.FNewCOATContraAccountIds; } }
[System.ComponentModel.Browsable(false)]
public AccountIdExpressionUnit.TAccountIdList OldCOATContraAccountIds { get { return this.FOldCOATContraAccountIds; } }
[System.ComponentModel.Browsable(false)]
public TaExpressionUnit.TOperatorInExpression Operator { get { return this.FOperator; } set { this.FOperator = value ; } }
[System.ComponentModel.Browsable(false)]
public Borland.Delphi.Currency Percentage1 { get { return this.FPercentage1; } set { this.FPercentage1 = value ; } }
[System.ComponentModel.Browsable(false)]
public Borland.Delphi.Currency Percentage2 { get { return this.FPercentage2; } set { this.FPercentage2 = value ; } }
/// <summary>
/// Assigning replaces the held amount object, and the new object is the one Dispose frees.
/// </summary>
[System.ComponentModel.Browsable(false)]
public AmountExpressionUnit.TAmountValue LeastAccountSum { get { return this.FLeastAccountSum; } set { this.FLeastAccountSum = value ; } }
[System.ComponentModel.Browsable(false)]
public AmountExpressionUnit.TAmountValue LeastDeviationSum { get { return this.FLeastDeviationSum; } set { this.FLeastDeviationSum = value ; } }
[System.ComponentModel.Browsable(false)]
public TaExpressionUnit.TBothDebitCreditChoice BothDebitCreditChoice { get { return this.FBothDebitCreditChoice; } set { this.FBothDebitCreditChoice = value ; } }
[System.ComponentModel.Browsable(false)]
public Boolean SumUpAllAmountsBeforeComparison { get { return this.FSumUpAllAmountsBeforeComparison; } set { this.FSumUpAllAmountsBeforeComparison = value ; } }
[System.ComponentModel.Browsable(false)]
public Boolean IncludeAlsoWhenMissingContraAccounts { get { return this.FIncludeAlsoWhenMissingContraAccounts; } set { this.FIncludeAlsoWhenMissingContraAccounts = value ; } }
[System.ComponentModel.Browsable(false)]
public Boolean IncludeAlsoWhenMissingAccounts { get { return this.FIncludeAlsoWhenMissingAccounts; } set { this.FIncludeAlsoWhenMissingAccounts = value ; } }
[System.ComponentModel.Browsable(false)]
public Boolean MismatchDecidesEvaluation { get { return this.FMismatchDecidesEvaluation; } set { this.FMismatchDecidesEvaluation = value ; } }
[System.ComponentModel.Browsable(false)]
public Boolean AcceptContraAccountAmountsRoundedOffToNearestWholeAmount { get { return this.FAcceptContraAccountAmountsRoundedOffToNearestWholeAmount; } set { this.FAcceptContraAccountAmountsRoundedOffToNearestWholeAmount = value ; } }
[System.ComponentModel.Browsable(false)]
public Boolean AcceptAlsoContraAccountAmountsRoundedOffInWrongDirection { get { return this.FAcceptAlsoContraAccountAmountsRoundedOffInWrongDirection; } set { this.FAcceptAlsoContraAccountAmountsRoundedOffInWrongDirection = value ; } }
[System.ComponentModel.Browsable(false)]
public Boolean PercentageSignShallBeCorrect { get { return this.FPercentageSignShallBeCorrect; } set { this.FPercentageSignShallBeCorrect = value ; } }
/// <summary>
/// Summed mode. Adds up every account-list entry (the tested one included) and every contra-list
/// entry that is not an account entry, then compares the ratio of the sums with the bands. If it
/// matches, every contra entry goes into the list; the minimum-sum checks in mismatch mode can then
/// reject the result.
/// </summary>
private static Boolean EvaluateSummedUpAmounts(TLedgerEntryRelationshipExpression Self, ref TEvaluationScope Scope) {
Borland.Delphi.Currency SummedUpAccountIdAmount = (Borland.Delphi.Currency)0;
Borland.Delphi.Currency SummedUpContraAccountIdAmount = (Borland.Delphi.Currency)0;
Borland.Delphi.Currency AdjustingProduct = default(Borland.Delphi.Currency);
Borland.Delphi.Currency PercentageDeviationSum = default(Borland.Delphi.Currency);
int ContraLedgerEntryCount = 0;
bool MatchingContraAccountAmountsFound = default(bool);
JournalEntryTestUnit.TTaLedgerEntry LedgerEntryIterator = default(JournalEntryTestUnit.TTaLedgerEntry);
Scope.JournalEntry = Scope.ALedgerEntry.ParentJournalEntry;
for (int LedgerEntryIdx = 0; LedgerEntryIdx < Scope.JournalEntry.LedgerEntryList.Count; LedgerEntryIdx++)
 {
  LedgerEntryIterator = Scope.JournalEntry.LedgerEntryList[LedgerEntryIdx];
  // An entry in both lists is summed only as an account entry.
  if (SuperAccountIdExpressionUnit.Units.SuperAccountIdExpressionUnit.IsAccountIdInList(Scope.AppData, LedgerEntryIterator.Account.AccountId, Scope.AccountIdsToUse))
   {
    SummedUpAccountIdAmount = SummedUpAccountIdAmount + LedgerEntryIterator.Amount;
   }
  else
   {
    if (SuperAccountIdExpressionUnit.Units.SuperAccountIdExpressionUnit.IsAccountIdInList(Scope.AppData, LedgerEntryIterator.Account.AccountId, Scope.ContraAccountIdsToUse))
     {
      Scope.AtLeastOneContraAccountIdOccurrenceExists = true;
      SummedUpContraAccountIdAmount = SummedUpContraAccountIdAmount + LedgerEntryIterator.Amount;
      ContraLedgerEntryCount = ContraLedgerEntryCount + 1;
     }
   }
 }
// With no contra entry at all, the result is just the missing-contras flag, and the list stays
// empty.
if ((Scope.AtLeastOneContraAccountIdOccurrenceExists))
 {
  if ((Self.FOperator) == TaExpressionUnit.TOperatorInExpression.oieNoPercentage)
   MatchingContraAccountAmountsFound = true;
  else
   {
    MatchingContraAccountAmountsFound = false;
    Scope.PercentageCanBeCalculated = false;
    // A zero account sum leaves no percentage, and only the negated operators then match.
    if ((SummedUpAccountIdAmount) != (Borland.Delphi.Currency)0)
     {
      try
       {
        Scope.CalculatedPercentage = ((SummedUpContraAccountIdAmount / SummedUpAccountIdAmount) * 100);
        if (Scope.AdjustPercentageSign)
         Scope.CalculatedPercentage = ((Borland.Delphi.Currency)(System.Math.Abs((double)Scope.CalculatedPercentage)));
        Scope.PercentageCanBeCalculated = true;
       }
      catch (System.Exception)
       {
       }
     }
    if (!(Scope.PercentageCanBeCalculated))
     MatchingContraAccountAmountsFound = (((Self.FOperator) == TaExpressionUnit.TOperatorInExpression.oieNotEqualTo) || ((Self.FOperator) == TaExpressionUnit.TOperatorInExpression.oieNotInInterval)) ? true : false;
    else
     {
      Scope.ExpectedContraAccountAmount1RoundedToNearestHundredthVariant1 = TaQueryMiscellaneousRoutinesUnit.Units.TaQueryMiscellaneousRoutinesUnit.RoundAmountToNearestHundredthVariant1((Self.FPercentage1 / (Borland.Delphi.Currency)100) * SummedUpAccountIdAmount, true);
      Scope.ExpectedPercentage1CaseAmountRoundedToNearestHundredthVariant1 = ((Scope.ExpectedContraAccountAmount1RoundedToNearestHundredthVariant1 / SummedUpAccountIdAmount) * 100);
      if (Scope.AdjustPercentageSign)
       Scope.ExpectedPercentage1CaseAmountRoundedToNearestHundredthVariant1 = ((Borland.Delphi.Currency)(System.Math.Abs((double)Scope.ExpectedPercentage1CaseAmountRoundedToNearestHundredthVariant1)));
      Scope.ExpectedContraAccountAmount1RoundedToNearestHundredthVariant2 = TaQueryMiscellaneousRoutinesUnit.Units.TaQueryMiscellaneousRoutinesUnit.RoundAmountToNearestHundredthVariant2((Self.FPercentage1 / (Borland.Delphi.Currency)100) * SummedUpAccountIdAmount, true);
      Scope.ExpectedPercentage1CaseAmountRoundedToNearestHundredthVariant2 = ((Scope.ExpectedContraAccountAmount1RoundedToNearestHundredthVariant2 / SummedUpAccountIdAmount) * 100);
      if (Scope.AdjustPercentageSign)
       Scope.ExpectedPercentage1CaseAmountRoundedToNearestHundredthVariant2 = ((Borland.Delphi.Currency)(System.Math.Abs((double)Scope.ExpectedPercentage1CaseAmountRoundedToNearestHundredthVariant2)));
      if (Scope.ExpectedPercentage1CaseAmountRoundedToNearestHundredthVariant1 > Scope.ExpectedPercentage1CaseAmountRoundedToNearestHundredthVariant2)
       TaQueryMiscellaneousRoutinesUnit.Units.TaQueryMiscellaneousRoutinesUnit.SwapValues(ref Scope.ExpectedPercentage1CaseAmountRoundedToNearestHundredthVariant1,  ref Scope.ExpectedPercentage1CaseAmountRoundedToNearestHundredthVariant2);
      if ((TaExpressionUnit.Units.TaExpressionUnit.OperatorParameterCount[(sbyte)(Self.FOperator)]) > 1)
       {
        Scope.ExpectedContraAccountAmount2RoundedToNearestHundredthVariant1 = TaQueryMiscellaneousRoutinesUnit.Units.TaQueryMiscellaneousRoutinesUnit.RoundAmountToNearestHundredthVariant1((Self.FPercentage2 / (Borland.Delphi.Currency)100) * SummedUpAccountIdAmount, true);
        Scope.ExpectedPercentage2CaseAmountRoundedToNearestHundredthVariant1 = ((Scope.ExpectedContraAccountAmount2RoundedToNearestHundredthVariant1 / SummedUpAccountIdAmount) * 100);
        if (Scope.AdjustPercentageSign)
         Scope.ExpectedPercentage2CaseAmountRoundedToNearestHundredthVariant1 = ((Borland.Delphi.Currency)(System.Math.Abs((double)Scope.ExpectedPercentage2CaseAmountRoundedToNearestHundredthVariant1)));
        Scope.ExpectedContraAccountAmount2RoundedToNearestHundredthVariant2 = TaQueryMiscellaneousRoutinesUnit.Units.TaQueryMiscellaneousRoutinesUnit.RoundAmountToNearestHundredthVariant2((Self.FPercentage2 / (Borland.Delphi.Currency)100) * SummedUpAccountIdAmount, true);
        Scope.ExpectedPercentage2CaseAmountRoundedToNearestHundredthVariant2 = ((Scope.ExpectedContraAccountAmount2RoundedToNearestHundredthVariant2 / SummedUpAccountIdAmount) * 100);
        if (Scope.AdjustPercentageSign)
         Scope.ExpectedPercentage2CaseAmountRoundedToNearestHundredthVariant2 = ((Borland.Delphi.Currency)(System.Math.Abs((double)Scope.ExpectedPercentage2CaseAmountRoundedToNearestHundredthVariant2)));
        if (Scope.ExpectedPercentage2CaseAmountRoundedToNearestHundredthVariant1 > Scope.ExpectedPercentage2CaseAmountRoundedToNearestHundredthVariant2)
         TaQueryMiscellaneousRoutinesUnit.Units.TaQueryMiscellaneousRoutinesUnit.SwapValues(ref Scope.ExpectedPercentage2CaseAmountRoundedToNearestHundredthVariant1,  ref Scope.ExpectedPercentage2CaseAmountRoundedToNearestHundredthVariant2);
       }
      // Instead of whole-amount rounding, the hundredth bounds are widened by 0.99 per contra
      // entry. With three contra entries, 2.97 is added; a target of 25 % of 1000, if both
      // hundredth variants give 250, gives bounds of 247.03 and 252.97, that is 24.703 % to 25.297
      // %.
      if ((Self.FAcceptContraAccountAmountsRoundedOffToNearestWholeAmount) && (System.Math.Abs((double)(SummedUpContraAccountIdAmount)) >= 0.0))
       {
        AdjustingProduct = (Borland.Delphi.Currency)(ContraLedgerEntryCount * 0.99);
        Scope.ExpectedContraAccountAmount1RoundedToNearestWholeAmountVariant1 = Scope.ExpectedContraAccountAmount1RoundedToNearestHundredthVariant1 - AdjustingProduct;
        Scope.ExpectedPercentage1CaseAmountRoundedToNearestWholeAmountVariant1 = ((Scope.ExpectedContraAccountAmount1RoundedToNearestWholeAmountVariant1 / SummedUpAccountIdAmount) * 100);
        if (Scope.AdjustPercentageSign)
         Scope.ExpectedPercentage1CaseAmountRoundedToNearestWholeAmountVariant1 = ((Borland.Delphi.Currency)(System.Math.Abs((double)Scope.ExpectedPercentage1CaseAmountRoundedToNearestWholeAmountVariant1)));
        Scope.ExpectedContraAccountAmount1RoundedToNearestWholeAmountVariant2 = Scope.ExpectedContraAccountAmount1RoundedToNearestHundredthVariant2 + AdjustingProduct;
        Scope.ExpectedPercentage1CaseAmountRoundedToNearestWholeAmountVariant2 = ((Scope.ExpectedContraAccountAmount1RoundedToNearestWholeAmountVariant2 / SummedUpAccountIdAmount) * 100);
        if (Scope.AdjustPercentageSign)
         Scope.ExpectedPercentage1CaseAmountRoundedToNearestWholeAmountVariant2 = ((Borland.Delphi.Currency)(System.Math.Abs((double)Scope.ExpectedPercentage1CaseAmountRoundedToNearestWholeAmountVariant2)));
        if (Scope.ExpectedPercentage1CaseAmountRoundedToNearestWholeAmountVariant1 > Scope.ExpectedPercentage1CaseAmountRoundedToNearestWholeAmountVariant2)
         TaQueryMiscellaneousRoutinesUnit.Units.TaQueryMiscellaneousRoutinesUnit.SwapValues(ref Scope.ExpectedPercentage1CaseAmountRoundedToNearestWholeAmountVariant1,  ref Scope.ExpectedPercentage1CaseAmountRoundedToNearestWholeAmountVariant2);
        if ((TaExpressionUnit.Units.TaExpressionUnit.OperatorParameterCount[(sbyte)(Self.FOperator)]) > 1)
         {
          Scope.ExpectedContraAccountAmount2RoundedToNearestWholeAmountVariant1 = Scope.ExpectedContraAccountAmount2RoundedToNearestHundredthVariant1 - AdjustingProduct;
          Scope.ExpectedPercentage2CaseAmountRoundedToNearestWholeAmountVariant1 = ((Scope.ExpectedContraAccountAmount2RoundedToNearestWholeAmountVariant1 / SummedUpAccountIdAmount) * 100);
          if (Scope.AdjustPercentageSign)
           Scope.ExpectedPercentage2CaseAmountRoundedToNearestWholeAmountVariant1 = ((Borland.Delphi.Currency)(System.Math.Abs((double)Scope.ExpectedPercentage2CaseAmountRoundedToNearestWholeAmountVariant1)));
          Scope.ExpectedContraAccountAmount2RoundedToNearestWholeAmountVariant2 = Scope.ExpectedContraAccountAmount2RoundedToNearestHundredthVariant2 + AdjustingProduct;
          Scope.ExpectedPercentage2CaseAmountRoundedToNearestWholeAmountVariant2 = ((Scope.ExpectedContraAccountAmount2RoundedToNearestWholeAmountVariant2 / SummedUpAccountIdAmount) * 100);
          if (Scope.AdjustPercentageSign)
           Scope.ExpectedPercentage2CaseAmountRoundedToNearestWholeAmountVariant2 = ((Borland.Delphi.Currency)(System.Math.Abs((double)Scope.ExpectedPercentage2CaseAmountRoundedToNearestWholeAmountVariant2)));
          if (Scope.ExpectedPercentage2CaseAmountRoundedToNearestWholeAmountVariant1 > Scope.ExpectedPercentage2CaseAmountRoundedToNearestWholeAmountVariant2)
           TaQueryMiscellaneousRoutinesUnit.Units.TaQueryMiscellaneousRoutinesUnit.SwapValues(ref Scope.ExpectedPercentage2CaseAmountRoundedToNearestWholeAmountVariant1,  ref Scope.ExpectedPercentage2CaseAmountRoundedToNearestWholeAmountVariant2);
         }
        switch (Self.FOperator)
         {
          case TaExpressionUnit.TOperatorInExpression.oieNoExpression:
            break;
          case TaExpressionUnit.TOperatorInExpression.oieEqualTo:
            // Here equality means lying inside the widened band, not hitting one value exactly.
            MatchingContraAccountAmountsFound = (((Scope.CalculatedPercentage >= Scope.ExpectedPercentage1CaseAmountRoundedToNearestWholeAmountVariant1) && (Scope.CalculatedPercentage <= Scope.ExpectedPercentage1CaseAmountRoundedToNearestWholeAmountVariant2))) ? true : false;
            break;
          case TaExpressionUnit.TOperatorInExpression.oieNotEqualTo:
            MatchingContraAccountAmountsFound = (((Scope.CalculatedPercentage >= Scope.ExpectedPercentage1CaseAmountRoundedToNearestWholeAmountVariant1) && (Scope.CalculatedPercentage <= Scope.ExpectedPercentage1CaseAmountRoundedToNearestWholeAmountVariant2))) ? false : true;
            break;
          case TaExpressionUnit.TOperatorInExpression.oieGreatherThan:
            // Mismatch mode tests against the upper band edge and normal mode against the lower
            // one, so band values count as greater only in normal mode.
            if (Self.FMismatchDecidesEvaluation)
             MatchingContraAccountAmountsFound = Scope.CalculatedPercentage > Scope.ExpectedPercentage1CaseAmountRoundedToNearestWholeAmountVariant2;
            else
             MatchingContraAccountAmountsFound = Scope.CalculatedPercentage > Scope.ExpectedPercentage1CaseAmountRoundedToNearestWholeAmountVariant1;
            break;
          case TaExpressionUnit.TOperatorInExpression.oieGreatherThanOrEqualTo:
            if (Self.FMismatchDecidesEvaluation)
             MatchingContraAccountAmountsFound = Scope.CalculatedPercentage >= Scope.ExpectedPercentage1CaseAmountRoundedToNearestWholeAmountVariant2;
            else
             MatchingContraAccountAmountsFound = Scope.CalculatedPercentage >= Scope.ExpectedPercentage1CaseAmountRoundedToNearestWholeAmountVariant1;
            break;
          case TaExpressionUnit.TOperatorInExpression.oieLessThan:
            if (Self.FMismatchDecidesEvaluation)
             MatchingContraAccountAmountsFound = Scope.CalculatedPercentage < Scope.ExpectedPercentage1CaseAmountRoundedToNearestWholeAmountVariant1;
            else
             MatchingContraAccountAmountsFound = Scope.CalculatedPercentage < Scope.ExpectedPercentage1CaseAmountRoundedToNearestWholeAmountVariant2;
            break;
          case TaExpressionUnit.TOperatorInExpression.oieLessThanOrEqualTo:
            if (Self.FMismatchDecidesEvaluation)
             MatchingContraAccountAmountsFound = Scope.CalculatedPercentage <= Scope.ExpectedPercentage1CaseAmountRoundedToNearestWholeAmountVariant1;
            else
             MatchingContraAccountAmountsFound = Scope.CalculatedPercentage <= Scope.ExpectedPercentage1CaseAmountRoundedToNearestWholeAmountVariant2;
            break;
          case TaExpressionUnit.TOperatorInExpression.oieInInterval:
            // Normal mode uses the outer edges of both bands, mismatch mode the inner edges;
            // not-in-interval below negates the opposite choice.
            if (!(Self.FMismatchDecidesEvaluation))
             MatchingContraAccountAmountsFound = (((Scope.CalculatedPercentage >= Scope.ExpectedPercentage1CaseAmountRoundedToNearestWholeAmountVariant1) && (Scope.CalculatedPercentage <= Scope.ExpectedPercentage2CaseAmountRoundedToNearestWholeAmountVariant2))) ? true : false;
            else
             MatchingContraAccountAmountsFound = (((Scope.CalculatedPercentage >= Scope.ExpectedPercentage1CaseAmountRoundedToNearestWholeAmountVariant2) && (Scope.CalculatedPercentage <= Scope.ExpectedPercentage2CaseAmountRoundedToNearestWholeAmountVariant1))) ? true : false;
            break;
          case TaExpressionUnit.TOperatorInExpression.oieNotInInterval:
            if (Self.FMismatchDecidesEvaluation)
             MatchingContraAccountAmountsFound = (((Scope.CalculatedPercentage >= Scope.ExpectedPercentage1CaseAmountRoundedToNearestWholeAmountVariant1) && (Scope.CalculatedPercentage <= Scope.ExpectedPercentage2CaseAmountRoundedToNearestWholeAmountVariant2))) ? false : true;
            else
             MatchingContraAccountAmountsFound = (((Scope.CalculatedPercentage >= Scope.ExpectedPercentage1CaseAmountRoundedToNearestWholeAmountVariant2) && (Scope.CalculatedPercentage <= Scope.ExpectedPercentage2CaseAmountRoundedToNearestWholeAmountVariant1))) ? false : true;
            break;
         }
       }
      else
       {
        // Without whole-amount tolerance, each test passes if either the exact target or the
        // relevant hundredth bound satisfies it, as in per-entry mode.
        switch (Self.FOperator)
         {
          case TaExpressionUnit.TOperatorInExpression.oieNoExpression:
            break;
          case TaExpressionUnit.TOperatorInExpression.oieEqualTo:
            MatchingContraAccountAmountsFound = (((Scope.CalculatedPercentage == Self.FPercentage1) || (Scope.CalculatedPercentage == Scope.ExpectedPercentage1CaseAmountRoundedToNearestHundredthVariant1) || (Scope.CalculatedPercentage == Scope.ExpectedPercentage1CaseAmountRoundedToNearestHundredthVariant2))) ? true : false;
            break;
          case TaExpressionUnit.TOperatorInExpression.oieNotEqualTo:
            MatchingContraAccountAmountsFound = (((Scope.CalculatedPercentage == Self.FPercentage1) || (Scope.CalculatedPercentage == Scope.ExpectedPercentage1CaseAmountRoundedToNearestHundredthVariant1) || (Scope.CalculatedPercentage == Scope.ExpectedPercentage1CaseAmountRoundedToNearestHundredthVariant2))) ? false : true;
            break;
          case TaExpressionUnit.TOperatorInExpression.oieGreatherThan:
            MatchingContraAccountAmountsFound = ((Scope.CalculatedPercentage > Self.FPercentage1) || (Scope.CalculatedPercentage > Scope.ExpectedPercentage1CaseAmountRoundedToNearestHundredthVariant1)) ? true : false;
            break;
          case TaExpressionUnit.TOperatorInExpression.oieGreatherThanOrEqualTo:
            MatchingContraAccountAmountsFound = ((Scope.CalculatedPercentage >= Self.FPercentage1) || (Scope.CalculatedPercentage >= Scope.ExpectedPercentage1CaseAmountRoundedToNearestHundredthVariant1)) ? true : false;
            break;
          case TaExpressionUnit.TOperatorInExpression.oieLessThan:
            MatchingContraAccountAmountsFound = ((Scope.CalculatedPercentage < Self.FPercentage1) || (Scope.CalculatedPercentage < Scope.ExpectedPercentage1CaseAmountRoundedToNearestHundredthVariant2)) ? true : false;
            break;
          case TaExpressionUnit.TOperatorInExpression.oieLessThanOrEqualTo:
            MatchingContraAccountAmountsFound = ((Scope.CalculatedPercentage <= Self.FPercentage1) || (Scope.CalculatedPercentage <= Scope.ExpectedPercentage1CaseAmountRoundedToNearestHundredthVariant2)) ? true : false;
            break;
          case TaExpressionUnit.TOperatorInExpression.oieInInterval:
            MatchingContraAccountAmountsFound = ((((Scope.CalculatedPercentage >= Self.FPercentage1) || (Scope.CalculatedPercentage >= Scope.ExpectedPercentage1CaseAmountRoundedToNearestHundredthVariant1)) && ((Scope.CalculatedPercentage <= Self.FPercentage2) || (Scope.CalculatedPercentage <= Scope.ExpectedPercentage2CaseAmountRoundedToNearestHundredthVariant2)))) ? true : false;
            break;
          case TaExpressionUnit.TOperatorInExpression.oieNotInInterval:
            MatchingContraAccountAmountsFound = (((Scope.CalculatedPercentage >= Self.FPercentage1) || (Scope.CalculatedPercentage >= Scope.ExpectedPercentage1CaseAmountRoundedToNearestHundredthVariant1)) && ((Scope.CalculatedPercentage <= Self.FPercentage2) || (Scope.CalculatedPercentage <= Scope.ExpectedPercentage2CaseAmountRoundedToNearestHundredthVariant2))) ? false : true;
            break;
         }
       }
     }
   }
  if ((MatchingContraAccountAmountsFound))
   {
    // Every entry whose account is in the contra list is collected. Unlike the sum above, this
    // test does not exclude entries also in the account list.
    for (int LedgerEntryIdx2 = 0; LedgerEntryIdx2 < Scope.JournalEntry.LedgerEntryList.Count; LedgerEntryIdx2++)
     {
      Scope.LedgerEntryWithContraAccount = Scope.JournalEntry.LedgerEntryList[LedgerEntryIdx2];
      if (SuperAccountIdExpressionUnit.Units.SuperAccountIdExpressionUnit.IsAccountIdInList(Scope.AppData, Scope.LedgerEntryWithContraAccount.Account.AccountId, Scope.ContraAccountIdsToUse))
       {
        Scope.AContraAccountLedgerEntryCollection.Add(Scope.LedgerEntryWithContraAccount);
       }
     }
   }
 }
else
 MatchingContraAccountAmountsFound = Self.FIncludeAlsoWhenMissingContraAccounts;
bool LeastAccountSumExists = default(bool);
// Minimum sums apply only in mismatch mode and only when their resolved amount is non-zero.
if ((Self.LeastAccountSum.AmmountToUseInQuestion(Scope.AppData.GetDataProvider()) != (Borland.Delphi.Currency)0) && Self.FMismatchDecidesEvaluation)
 LeastAccountSumExists = true;
else
 LeastAccountSumExists = false;
bool LeastDeviationSumExists = default(bool);
if (((Self.LeastDeviationSum.AmmountToUseInQuestion(Scope.AppData.GetDataProvider()) != (Borland.Delphi.Currency)0) && ((Self.FOperator != TaExpressionUnit.TOperatorInExpression.oieEqualTo) && (Self.FOperator != TaExpressionUnit.TOperatorInExpression.oieInInterval) && (Self.FOperator != TaExpressionUnit.TOperatorInExpression.oieNoPercentage))) && Self.FMismatchDecidesEvaluation)
 LeastDeviationSumExists = true;
else
 LeastDeviationSumExists = false;
// The sums are rebuilt for the minimum checks: the account sum keeps only the amounts allowed by
// the debit/credit choice, and the contra sum is collected only when a deviation minimum applies.
if (((MatchingContraAccountAmountsFound) && (LeastAccountSumExists || LeastDeviationSumExists)))
 {
  SummedUpAccountIdAmount = (Borland.Delphi.Currency)0;
  SummedUpContraAccountIdAmount = (Borland.Delphi.Currency)0;
  for (int LedgerEntryIdx = 0; LedgerEntryIdx < Scope.JournalEntry.LedgerEntryList.Count; LedgerEntryIdx++)
   {
    LedgerEntryIterator = Scope.JournalEntry.LedgerEntryList[LedgerEntryIdx];
    if (SuperAccountIdExpressionUnit.Units.SuperAccountIdExpressionUnit.IsAccountIdInList(Scope.AppData, LedgerEntryIterator.Account.AccountId, Scope.AccountIdsToUse))
     {
      switch (Self.BothDebitCreditChoice)
       {
        case TaExpressionUnit.TBothDebitCreditChoice.bdccBoth:
          SummedUpAccountIdAmount = SummedUpAccountIdAmount + LedgerEntryIterator.Amount;
          break;
        case TaExpressionUnit.TBothDebitCreditChoice.bdccDebit:
          if ((LedgerEntryIterator.Amount) > (Borland.Delphi.Currency)0)
           {
            SummedUpAccountIdAmount = SummedUpAccountIdAmount + LedgerEntryIterator.Amount;
           }
          break;
        default:
          if ((LedgerEntryIterator.Amount) < (Borland.Delphi.Currency)0)
           {
            SummedUpAccountIdAmount = SummedUpAccountIdAmount + LedgerEntryIterator.Amount;
           }
          break;
       }
     }
    else
     {
      if (LeastDeviationSumExists && SuperAccountIdExpressionUnit.Units.SuperAccountIdExpressionUnit.IsAccountIdInList(Scope.AppData, LedgerEntryIterator.Account.AccountId, Scope.ContraAccountIdsToUse))
       {
        SummedUpContraAccountIdAmount = SummedUpContraAccountIdAmount + LedgerEntryIterator.Amount;
       }
     }
   }
  // The absolute account sum must reach the minimum. An account sum of -800 against a minimum of
  // 1000 rejects the journal entry.
  if ((LeastAccountSumExists) && !((Borland.Delphi.Currency)System.Math.Abs((double)SummedUpAccountIdAmount) >= Self.LeastAccountSum.AmmountToUseInQuestion(Scope.AppData.GetDataProvider())))
   MatchingContraAccountAmountsFound = false;
  if ((MatchingContraAccountAmountsFound) && (LeastDeviationSumExists))
   {
    // The deviation is the distance between the expected contra sum (account sum times Percentage1
    // / 100) and the actual contra sum, with signs ignored when sign stripping is on. A sum of
    // 1000 at 25 % against a contra sum of 240 gives 10, which passes a minimum of 5 but not one
    // of 20.
    if (Scope.AdjustPercentageSign)
     PercentageDeviationSum = ((Borland.Delphi.Currency)(System.Math.Abs(System.Math.Abs((double)(SummedUpAccountIdAmount * Self.FPercentage1 / (Borland.Delphi.Currency)100)) - System.Math.Abs((double)SummedUpContraAccountIdAmount))));
    else
     PercentageDeviationSum = ((Borland.Delphi.Currency)(System.Math.Abs((double)((SummedUpAccountIdAmount * Self.FPercentage1 / (Borland.Delphi.Currency)100) - SummedUpContraAccountIdAmount))));
    MatchingContraAccountAmountsFound = (PercentageDeviationSum >= Self.LeastDeviationSum.AmmountToUseInQuestion(Scope.AppData.GetDataProvider()));
    // For not-in-interval, the deviation from the Percentage2 expectation must also reach the
    // minimum, so both bounds have to be missed by at least that amount.
    if (((MatchingContraAccountAmountsFound) && (Self.FOperator == TaExpressionUnit.TOperatorInExpression.oieNotInInterval)))
     {
      if (Scope.AdjustPercentageSign)
       PercentageDeviationSum = ((Borland.Delphi.Currency)(System.Math.Abs(System.Math.Abs((double)(SummedUpAccountIdAmount * Self.FPercentage2 / (Borland.Delphi.Currency)100)) - System.Math.Abs((double)SummedUpContraAccountIdAmount))));
      else
       PercentageDeviationSum = ((Borland.Delphi.Currency)(System.Math.Abs((double)((SummedUpAccountIdAmount * Self.FPercentage2 / (Borland.Delphi.Currency)100) - SummedUpContraAccountIdAmount))));
      MatchingContraAccountAmountsFound = (PercentageDeviationSum >= Self.LeastDeviationSum.AmmountToUseInQuestion(Scope.AppData.GetDataProvider()));
     }
   }
 }
return MatchingContraAccountAmountsFound;
}
}
}
