// TSieReader2's routines that ProcessLine, LoadFromFile and the helpers call under names no file declares. Most are
// the unit's own routines, declared under another name and called nowhere else (written from the callers: each name
// maps to the routine with the same parameters and meaning); the line steps and the final validation are written
// from the order LoadFromFile and ProcessLine give them.
using SieReaderMessagesUnit;
using SieChartOfAccountsTypeFormUnit;

namespace SieReaderPart2Unit
{
  partial class TSieReader2
  {
    /// <summary>False when the line's object-list braces are unbalanced or in the wrong order (TokenizeLine).</summary>
    internal bool FLineIsWellFormed;

    /// <summary>LoadFromFile has already put the line in FCurrentLine: a line to process is a non-empty one.</summary>
    static bool ReadNextLine(TSieReader2 Self, ref string ALine) { ALine = Borland.Vcl.Units.SysUtils.Trim(ALine); return ALine != ""; }
    /// <summary>The line in tokens, one a list item, quotes removed; object-list braces stay tokens until LineShallBeProcessed.</summary>
    static void SplitLineIntoTokens(TSieReader2 Self) { string line = Self.FCurrentLine; Self.FLineIsWellFormed = TokenizeLine(Self, ref line); Self.FTokenList.Text = line; RemoveEmptyTokens(Self); }
    static bool LineShallBeProcessed(TSieReader2 Self) => Self.FLineIsWellFormed && ExtractObjectList(Self);
    /// <summary>Before a read: an empty line list and the special account-number limits from the options.</summary>
    static void CreateTempSieFile(TSieReader2 Self) { Self.FSieFile.Clear(); InitializeAllowedSpecialAccountNumbers(Self); }
    static void EnsureTokenCount(TSieReader2 Self, int AMaxParameters) => PadTokenList(Self, AMaxParameters);

    static bool AccountExists(TSieReader2 Self, string AAccountNumber) => AccountNameExists(Self, AAccountNumber);
    static void AddAutomaticAddedAccount(TSieReader2 Self, string AAccountNumber) => AddAutomaticAccountName(Self, AAccountNumber);
    static bool FinancialYearExists(TSieReader2 Self, string AYearNumber) => YearNumberExists(Self, AYearNumber);
    static bool AccountTypeIsValid(string AAccountType) => IsValidAccountType(AAccountType);
    static bool IsDefinedAsValidByStandarden(string AAccountType) => IsValidAccountType(AAccountType);
    static string AccountTypeDescribingText(string AAccountType) => TranslateAccountType(AAccountType);
    static string AccountTypeName(string AAccountType) => GetAccountTypeStr(AAccountType);
    static string ExpectedGroupNameText(TSieReader2 Self, string AAccountNumber, bool ACheckDefinitionsAlso) => GetAccountTypeStrFromAccountDimensionString(Self, AAccountNumber, ACheckDefinitionsAlso);
    static bool AmountAndQuantityHaveSameSign(TSieReader2 Self, string AAmount, string AQuantity) => HaveSameSign(Self, AAmount, AQuantity);
    static Borland.Delphi.Currency StrToQuantity(TSieReader2 Self, string AValue) => StrToCurrency(Self, AValue);
    static bool AskUserForCorrectChartOfAccounts(TSieReader2 Self, TChartOfAccountsTypeAccordingToChartOfAccountsTypeRecord ARecord, TChartOfAccountsTypeItSeemsToBe ASeemsToBe) => AskForChartOfAccountsType(Self, ARecord, ASeemsToBe);
    static TChartOfAccountsTypeItSeemsToBe GuessChartOfAccountsTypeFromAccounts(TSieReader2 Self) => GuessChartOfAccountsType(Self);
    static void AskUserForLastFinancialYear(TSieReader2 Self) => AskLastFinancialYearDatesIfNotCompliantWithSTandarden(Self);
    static bool BranchCodeIsValid(string ACode) => IsValidSNICode(ACode);
    static bool BranchCodeIsCorrect(string ACode) => IsValidFiveDigitSNICode(ACode);
    static bool ChartOfAccountsTypeIsCorrect(string AType) => IsValidChartOfAccountsType(AType);
    static bool CheckSumIsValid(string ACheckSum) => IsValidCheckSum(ACheckSum);
    static bool CompanyTypeIsCorrect(string AType) => IsValidCompanyType(AType);
    static bool OrgNumberIsValid(string ANumber) => IsValidOrganizationNumber(ANumber);
    static string FormatOrgNumber(string ANumber) => FormatOrganizationNumber(ANumber);
    bool IsAllowedNumericalSpecialAccountNumber(string AAccountNumber, bool AAnyNumber) => IsAllowedSpecialAccountNumber(this, AAccountNumber, AAnyNumber);
    bool IsAllowedNonNumericalSpecialAccountNumber(string AAccountNumber, bool AAnyNumber) => LooksLikeSpecialAccountNumber(this, AAccountNumber, AAnyNumber);
    static bool IsPeriodMaybeHundredYearsWrong(string APeriod, out string AAdjusted) => GetPeriodHundredYearsAdjustedStr(APeriod, out AAdjusted);
    static bool IsTaxYearMaybeHundredYearsWrong(string AYear, out string AAdjusted) => hn(AYear, out AAdjusted);
    static bool TaxYearIsValid(string AYear, out string AYearAsRead) => TryAdjustYear(AYear, out AYearAsRead);
    static bool IsPeriodStr(string APeriod) => IsValidPeriod(APeriod);
    static bool PeriodIsValid(string APeriod) => IsValidPeriod(APeriod);
    static bool PeriodIsInFinancialYear(TSieReader2 Self, string APeriod, string AYearNumber) => IsPeriodWithinFinancialYear(Self, APeriod, AYearNumber);
    static string PeriodToDate(string APeriod) => NormalizePeriod(APeriod);
    static bool JournalEntryIdIsValid(TSieReader2 Self, string AId) => IsValidJournalEntryId(Self, AId);
    static bool ReservedObjectTypeNameIsCorrect(TSieReader2 Self, string AId, string AName, out string AExpectedName) => CheckStandardObjectTypeNameForInvalidPredefinedObjectTypeId(Self, AId, AName, out AExpectedName);
    static bool ObjectTypeNameIsUnique(string AName, string AId, out string AStandardId) => CheckStandardObjectTypeIdForInvalidPredefinedObjectTypeName(AName, AId, out AStandardId);
    static bool SieTypeIsCorrect(string ASieType) => IsValidSieType(ASieType);
    static bool SieTypeIsExpected(TSieReader2 Self, string ASieType) => IsExpectedSieType(Self, ASieType);
    static bool SruArrangementIsValid(string AArrangement) => IsValidWriteOutForm(AArrangement);
    static bool SruCodeIsValid(TSieReader2 Self, string ACode) => IsValidSRUCode(Self, ACode);
    static bool SruCodeIsCorrect(TSieReader2 Self, string ACode) => IsValidShortSRUCode(Self, ACode);
    static SieModelPart2Unit.TAccountType StrToAccountType(string AType) => ho(AType);
    static SieModelPart2Unit.TArrangementForSRUCodes StrToSruArrangement(string AArrangement) => hp(AArrangement);
    static SieModelPart2Unit.TChartOfAccountsType StrToChartOfAccountsType(string AType) => hq(AType);

    /// <summary>After the last line: the checks of the whole model (financial years and their dates, tax year, scope,
    /// object types, SRU codes, account-number lengths, chart of accounts type, voucher numbering).</summary>
    internal void ValidateAfterProcessingFile()
    {
      if (hr(this)) { hs(this); ht(this); }
      hu(this); hv(this); hw(this); hx(this); hy(this);
      if (FAtLeastOneAccountNameRecordExists) IsChartOfAccountsTypeCorrect(this);
      if (FJournalEntriesExist && !FOptionDoNotReadJournalEntries) { GetAdditionalEliminatedJournalEntries(this); IsOriginalTransactionSerieCorrect(this); }
    }
  }
}
