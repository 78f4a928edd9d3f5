/*
 * Copies the contents of an in-memory SIE model into an accounts manager: accounts, accounting
 * object types, objects, journal entries with their ledger entries, ledger-entry-to-object links
 * and per-year account balances. Transfer is the entry point. It fills an ImportState value with
 * the arguments and working data, then passes it by ref to private steps that run in a fixed
 * order, because later steps read id maps and lists built by earlier ones. Around the steps it
 * sets up, and tears down in nested finally blocks, the hourglass cursor, a disabled main form,
 * stopped observers, a progress wait form, an outer transaction, dropped constraints and indexes,
 * and an open cache. Each step also opens and commits its own transaction inside the outer one.
 */
namespace SieToAccountsManagerUnit {
[Borland.Delphi.TUnitName("SieToAccountsManagerUnit")]
public partial class TSieToAccountsManager {
/// <summary>
/// Imports ASieModel into AAccountsManager. ATransferOnlyLastYear limits journal entries and
/// balances to the year at SMLastFinancialYearIndex. AUdateNonYearDependentInfo lets names and
/// links of existing accounts, object types and objects be overwritten; without it only new ones
/// get them. AExtendedTypeInfo may be null, and is then neither read for unknown account types nor
/// updated.
/// </summary>
public static void Transfer(SieModelUnit.TSieModel ASieModel, AccountsManagerInterfaceUnit.IAccountsManager AAccountsManager, TCountry ACountry, bool ATransferOnlyLastYear, bool AUdateNonYearDependentInfo, [System.Runtime.InteropServices.Optional, System.Runtime.InteropServices.DefaultParameterValue(null)] SieExtendedTypeInfoUnit.TSieExtendedTypeInfo AExtendedTypeInfo) {
// ImportState is a value type, since its fields are set right after default. That is why every
// step takes it by ref: fields written inside a step stay visible here and to the later steps.
ImportState state = default(ImportState);
state.AExtendedTypeInfo = AExtendedTypeInfo;
state.AUdateNonYearDependentInfo = AUdateNonYearDependentInfo;
state.ATransferOnlyLastYear = ATransferOnlyLastYear;
state.ACountry = ACountry;
state.AAccountsManager = AAccountsManager;
state.ASieModel = ASieModel;
bool mainFormDisabled = false;
// The old cursor is kept so the last finally block puts it back even when the import throws.
Borland.Vcl.TCursor oldCursor = Borland.Vcl.Units.Forms.Screen.Cursor;
Borland.Vcl.Units.Forms.Screen.Cursor = global::Borland.Vcl.TCursor.crHourGlass;
// The main form is disabled only when it exists, is enabled and no modal window is open.
// mainFormDisabled records this, so the finally block re-enables only a form that this method
// disabled.
if (Borland.Vcl.Units.Forms.Application.MainForm!=null && Borland.Vcl.Units.Forms.Application.MainForm.Enabled && Borland.Vcl.Units.Forms.Application.ModalLevel==0) {
Borland.Vcl.Units.Forms.Application.MainForm.Enabled = false;
mainFormDisabled = true;
}
int journalEntryCount = 0;
try {
// Observers of the accounts manager stay stopped for the whole import and are started again in a
// finally block, whatever happens inside.
state.AAccountsManager.StopObservers();
try {
state.STAMWaitForm = new global::STAMWaitFormUnit.TSTAMWaitForm(null);
try {
state.SMLastFinancialYearIndex = state.ASieModel.FinancialYearCollection.GetLastFinancialYearIndex();
if (state.STAMWaitForm!=null) {
int ledgerEntryCount;
// journalEntryCount is filled only inside this branch and stays 0 otherwise. A 0 later skips the
// journal entry and association steps.
CountJournalAndLedgerEntries(ref state, out journalEntryCount, out ledgerEntryCount);
state.STAMWaitForm.Init(journalEntryCount, ledgerEntryCount);
state.STAMWaitForm.Show();
state.STAMWaitForm.Refresh();
}
// Maps account id to the manager's unique id as name=value strings. TransferAccounts fills it and
// TransferJournalEntries reads it for every ledger entry.
state.AccountIdToUniqueIdList = new Borland.Vcl.THashedStringList();
state.AccountIdToUniqueIdList.CaseSensitive = true;
try {
// A highest id below -1 means the count has gone past the int range, as the messages say. -1
// itself means no id was handed out and yields a zero-length map.
if (state.ASieModel.HighestUsedSieObjectUniqueId2<-1) {
throw new global::System.Exception("More than 2.1 billion accounting objects exist in the SIE model. That cannot be handled here.");
}
if (state.ASieModel.HighestUsedLedgerEntryUniqueId2<-1) {
throw new global::System.Exception("More than 2.1 billion ledger entries exist in the SIE model. That cannot be handled here.");
}
int[] oldAccountingObjectArray = state.SMAccountingObjectUniqueIdToAccountingObjectUniqueIdArray;
// The map length is the highest SIE unique id plus one, so every id from 0 up to the highest is a
// valid index; a highest id of 4 gives a length of 5. checked throws on overflow instead of
// wrapping.
int accountingObjectArrayLength = checked(state.ASieModel.HighestUsedSieObjectUniqueId2+1);
int[] newAccountingObjectArray = new int[(accountingObjectArrayLength<0) ? 0 : accountingObjectArrayLength];
// Earlier contents, if any, are kept up to the shorter of the two lengths; the rest of the new
// array stays 0.
if (accountingObjectArrayLength>0 && oldAccountingObjectArray!=null) {
global::System.Array.Copy(oldAccountingObjectArray, newAccountingObjectArray, global::System.Math.Min(oldAccountingObjectArray.Length, accountingObjectArrayLength));
}
state.SMAccountingObjectUniqueIdToAccountingObjectUniqueIdArray = newAccountingObjectArray;
int[] oldLedgerEntryArray = state.SMLedgerEntryUniqueIdToLedgerEntryUniqueIdArray;
int ledgerEntryArrayLength = checked(state.ASieModel.HighestUsedLedgerEntryUniqueId2+1);
int[] newLedgerEntryArray = new int[(ledgerEntryArrayLength<0) ? 0 : ledgerEntryArrayLength];
// A ledger entry that is not transferred keeps -1 (0 is a valid id: the first one handed out).
for (int i = 0; i<newLedgerEntryArray.Length; i++) {
newLedgerEntryArray[i] = -1;
}
if (ledgerEntryArrayLength>0 && oldLedgerEntryArray!=null) {
global::System.Array.Copy(oldLedgerEntryArray, newLedgerEntryArray, global::System.Math.Min(oldLedgerEntryArray.Length, ledgerEntryArrayLength));
}
state.SMLedgerEntryUniqueIdToLedgerEntryUniqueIdArray = newLedgerEntryArray;
// From here on, ResetSortOrders in the matching finally block restores the model's sort orders
// from the Old fields of state.
BeginningOfTransfer(ref state);
try {
// The outer transaction spans all steps, and each step nests its own BeginTrans and CommitTrans
// inside it. CommitTrans sits in a finally block, so it runs whether or not the steps finish.
state.AAccountsManager.BeginTrans();
try {
// Constraints and indexes are dropped for the bulk inserts and recreated in the finally block,
// before the commit.
state.AAccountsManager.DeleteSomeConstraintsAndIndexes();
try {
// The cache is opened with the manager's current financial year list and closed before the
// constraints come back.
state.AAccountsManager.OpenCache(state.AAccountsManager.GetFinancialYearList(state.AAccountsManager.NewFinancialYearQuery()));
try {
// The order matters. Ledger entries need the account map from TransferAccounts. Objects need the
// type ids from TransferAccountingObjectTypes. Associations need the maps filled by
// TransferAccountingObjects and TransferJournalEntries.
TransferAccounts(ref state);
TransferAccountingObjectTypes(ref state);
TransferAccountingObjects(ref state);
if (journalEntryCount!=0) {
ShowJournalEntriesStep(ref state);
TransferJournalEntries(ref state);
TransferLedgerEntryObjectAssociations(ref state);
}
// Balances are transferred even when there are no journal entries.
ShowBalancesStep(ref state);
TransferAccountBalances(ref state);
}
finally {
state.AAccountsManager.CloseCache();
}
}
finally {
state.AAccountsManager.CreateSomeConstraintsAndIndexes();
}
}
finally {
state.AAccountsManager.CommitTrans();
}
}
finally {
ResetSortOrders(ref state);
}
}
finally {
// The map arrays are dropped here, so they live only for the length of one Transfer call.
state.AccountIdToUniqueIdList.Free();
state.SMAccountingObjectUniqueIdToAccountingObjectUniqueIdArray = null;
state.SMLedgerEntryUniqueIdToLedgerEntryUniqueIdArray = null;
}
}
finally {
if (state.STAMWaitForm!=null) {
state.STAMWaitForm.Hide();
state.STAMWaitForm.Free();
}
}
}
finally {
state.AAccountsManager.StartObservers();
}
}
finally {
// Because of the mainFormDisabled flag, a form that was already disabled, or blocked by a modal
// window, stays as it was.
if (Borland.Vcl.Units.Forms.Application.MainForm!=null & mainFormDisabled) {
Borland.Vcl.Units.Forms.Application.MainForm.Enabled = true;
}
Borland.Vcl.Units.Forms.Screen.Cursor = oldCursor;
}
}
/// <summary>
/// Free and the members below forward to TObjectHelper, giving this class the usual Delphi object
/// members; the static ones take the class reference as Self.
/// </summary>
public void Free() {
Borland.Delphi.TObjectHelper.Free(this);
}
public Borland.Delphi.__na21253d601aa31a4612b438b ClassType() {
return Borland.Delphi.TObjectHelper.ClassType(this);
}
public static string ClassName(SieToAccountsManagerClass Self) {
return Borland.Delphi.TObjectHelper.ClassName(Self);
}
public static bool ClassNameIs(SieToAccountsManagerClass Self, [System.Runtime.InteropServices.In] string Name) {
return Borland.Delphi.TObjectHelper.ClassNameIs(Self, Name);
}
public static Borland.Delphi.__na21253d601aa31a4612b438b ClassParent(SieToAccountsManagerClass Self) {
return Borland.Delphi.TObjectHelper.ClassParent(Self);
}
public static global::System.Type ClassInfo(SieToAccountsManagerClass Self) {
return Borland.Delphi.TObjectHelper.ClassInfo(Self);
}
public static bool InheritsFrom(SieToAccountsManagerClass Self, Borland.Delphi.__na21253d601aa31a4612b438b AClass) {
return Borland.Delphi.TObjectHelper.InheritsFrom(Self, AClass);
}
public static global::System.Reflection.MemberInfo MethodAddress(SieToAccountsManagerClass Self, [System.Runtime.InteropServices.In] string AName) {
return Borland.Delphi.TObjectHelper.MethodAddress(Self, AName);
}
public static string MethodName(SieToAccountsManagerClass Self, global::System.Reflection.MemberInfo ACode) {
return Borland.Delphi.TObjectHelper.MethodName(Self, ACode);
}
public object FieldAddress([System.Runtime.InteropServices.In] string AName) {
return Borland.Delphi.TObjectHelper.FieldAddress(this, AName);
}
public void Dispatch(ref object Message) {
Borland.Delphi.TObjectHelper.Dispatch(this, ref Message);
}
/// <summary>
/// Makes sure the static constructor of SieToAccountsManagerUnit.Units.SieToAccountsManagerUnit has
/// run before this class is first used.
/// </summary>
static TSieToAccountsManager() {
global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::SieToAccountsManagerUnit.Units.SieToAccountsManagerUnit).TypeHandle);
}
/// <summary>
/// Puts back the five sort orders (journal entries, ledger entries, accounts, opening and closing
/// balances) held in the Old fields of state. The previous orders that each call hands back land in
/// the Rubbish fields and are not read here.
/// </summary>
private static void ResetSortOrders(ref ImportState state) {
state.ASieModel.SetSortOrderForJournalEntry(state.OldListSortCompareJournalEntryFunction, state.OldJournalEntryDuplicatesChoice, ref state.RubbishListSortCompareFunction, ref state.RubbishDuplicatesChoice, true);
state.ASieModel.SetSortOrderForLedgerEntry(state.OldListSortCompareLedgerEntryFunction, state.OldLedgerEntryDuplicatesChoice, ref state.RubbishListSortCompareFunction, ref state.RubbishDuplicatesChoice, true);
state.ASieModel.SetSortOrderForAccount(state.OldListSortCompareAccountFunction, state.OldAccountDuplicatesChoice, ref state.RubbishListSortCompareFunction, ref state.RubbishDuplicatesChoice, true);
state.ASieModel.SetSortOrderForOpeningBalance(state.OldListSortCompareOpeningBalanceFunction, state.OldOpeningBalanceDuplicatesChoice, ref state.RubbishListSortCompareFunction, ref state.RubbishDuplicatesChoice, true);
state.ASieModel.SetSortOrderForClosingBalance(state.OldListSortCompareClosingBalanceFunction, state.OldClosingBalanceDuplicatesChoice, ref state.RubbishListSortCompareFunction, ref state.RubbishDuplicatesChoice, true);
}
/// <summary>
/// Sums entries over the years that will be transferred: all years, or only the one at
/// SMLastFinancialYearIndex when ATransferOnlyLastYear is set. SMLastFinancialYearIndex must
/// already be set, as Transfer does just before calling. With three years holding 10, 20 and 30
/// journal entries and only the last year (index 2) selected, JournalEntryCount is 30. checked
/// additions throw on int overflow.
/// </summary>
private static void CountJournalAndLedgerEntries(ref ImportState state, out int JournalEntryCount, out int LedgerEntryCount) {
JournalEntryCount = 0;
int lastFinancialYearIndex = state.ASieModel.FinancialYearCollection.Count-1;
for (int financialYearIndex = 0; financialYearIndex<=lastFinancialYearIndex; financialYearIndex++) {
if (!state.ATransferOnlyLastYear || financialYearIndex==state.SMLastFinancialYearIndex) {
JournalEntryCount = checked(JournalEntryCount+state.ASieModel.GetJournalEntryCount(state.ASieModel.FinancialYearCollection[financialYearIndex].UniqueId2));
}
}
LedgerEntryCount = 0;
lastFinancialYearIndex = state.ASieModel.FinancialYearCollection.Count-1;
for (int financialYearIndex = 0; financialYearIndex<=lastFinancialYearIndex; financialYearIndex++) {
if (!state.ATransferOnlyLastYear || financialYearIndex==state.SMLastFinancialYearIndex) {
LedgerEntryCount = checked(LedgerEntryCount+state.ASieModel.GetLedgerEntryCount(state.ASieModel.FinancialYearCollection[financialYearIndex].UniqueId2));
}
}
}
private static void TransferAccounts(ref ImportState state) {
int sruFinancialYearUniqueId;
// Picks the financial year the SRU codes are stored under. With no tax year in the model the
// manager's last year is used. Otherwise the last year before that tax year is used, falling back
// to the last year when none exists. Other countries get -1, and SRU codes are written only for
// Sweden below.
if (state.ACountry==TCountry.cNorway || state.ACountry==TCountry.cSweden) {
if (state.ASieModel.TaxYearForSRUCodes==0) {
sruFinancialYearUniqueId = state.AAccountsManager.LastFinancialYearUniqueId();
}
else {
sruFinancialYearUniqueId = state.AAccountsManager.LastFinancialYearUniqueIdBeforeYear(state.ASieModel.TaxYearForSRUCodes);
if (sruFinancialYearUniqueId==-1) {
sruFinancialYearUniqueId = state.AAccountsManager.LastFinancialYearUniqueId();
}
}
}
else {
sruFinancialYearUniqueId = -1;
}
// Built locally and copied into state.AccountIdToUniqueIdList in the finally block, so the state
// list holds the accounts added so far even if a later account throws.
Borland.Vcl.TStringList accountIdToUniqueIdList = new Borland.Vcl.TStringList();
state.AAccountsManager.BeginTrans();
try {
// When the manager has no accounts, the per-account lookup is skipped and every SIE account
// becomes new.
bool anyAccountsExist = state.AAccountsManager.AnyAccountsExist();
int lastAccountIndex = state.ASieModel.AccountCollection.Count-1;
for (int accountIndex = 0; accountIndex<=lastAccountIndex; accountIndex++) {
SieModelPart2Unit.TAccount sieAccount = state.ASieModel.AccountCollection[accountIndex];
AccountsManagerInterfaceUnit.IAccount account;
if (anyAccountsExist) {
account = state.AAccountsManager.GetAccount(sieAccount.AccountId);
}
else {
account = null;
}
bool isNewAccount;
if (account==null) {
isNewAccount = true;
account = state.AAccountsManager.NewAccount();
account.AccountId = sieAccount.AccountId;
}
else {
isNewAccount = false;
}
// Existing accounts keep their name unless AUdateNonYearDependentInfo is set. The type and
// internal flag below are set only for new accounts.
if (isNewAccount || state.AUdateNonYearDependentInfo) {
account.SetAccountName(sieAccount.AccountName);
}
if (isNewAccount) {
SieModelPart2Unit.TAccountType sieAccountType = sieAccount.AccountType;
// When extended type info is given, an unknown SIE type is looked up there before the fallback by
// first digit.
if (state.AExtendedTypeInfo!=null && sieAccountType==SieModelPart2Unit.TAccountType.atUnknown) {
sieAccountType = state.AExtendedTypeInfo.GetTypeUnvalidated(account.AccountId);
}
if (sieAccountType==SieModelPart2Unit.TAccountType.atAsset || sieAccountType==SieModelPart2Unit.TAccountType.atLiability) {
account.SetAccountType(AccountsManagerInterfaceUnit.TAccountType.atBalance);
}
else if (sieAccountType==SieModelPart2Unit.TAccountType.atCost || sieAccountType==SieModelPart2Unit.TAccountType.atIncome) {
account.SetAccountType(AccountsManagerInterfaceUnit.TAccountType.atIncome);
}
else {
// Falls back on the first character of the account id. In Norway, 1 or 2 means a balance account
// and anything else income. In Sweden, 0, 1, 2 or 9 means balance and anything else income, so
// 1930 becomes balance and 3010 income. For other countries, and for an empty id, no type is set
// here.
switch (state.ACountry) {
case TCountry.cNorway:
if (!string.IsNullOrEmpty(account.AccountId)) {
char firstDigit = account.AccountId[0];
if (firstDigit=='1' || firstDigit=='2') {
account.SetAccountType(AccountsManagerInterfaceUnit.TAccountType.atBalance);
}
else {
account.SetAccountType(AccountsManagerInterfaceUnit.TAccountType.atIncome);
}
}
break;
case TCountry.cSweden:
if (!string.IsNullOrEmpty(account.AccountId)) {
char firstDigit = account.AccountId[0];
if (firstDigit=='0' || firstDigit=='1' || firstDigit=='2' || firstDigit=='9') {
account.SetAccountType(AccountsManagerInterfaceUnit.TAccountType.atBalance);
}
else {
account.SetAccountType(AccountsManagerInterfaceUnit.TAccountType.atIncome);
}
}
break;
}
}
// New Swedish accounts whose id starts with 0 or 9 are also marked internal, whatever their type.
if (state.ACountry==TCountry.cSweden && !string.IsNullOrEmpty(account.AccountId)) {
char firstDigit = account.AccountId[0];
if (firstDigit=='0' || firstDigit=='9') {
account.SetInternal(true);
}
}
// Only a known SIE type is recorded back, possibly one found through the extended info above,
// together with the manager type just chosen.
if (state.AExtendedTypeInfo!=null && sieAccountType!=SieModelPart2Unit.TAccountType.atUnknown) {
state.AExtendedTypeInfo.SetType(account.AccountId, account.GetAccountType(), sieAccountType);
}
}
state.AAccountsManager.AddOrModifyAccount(account);
// Stored as id, separator, unique id, so that get_Values(id) returns the unique id as text. Both
// new and existing accounts are added.
accountIdToUniqueIdList.Add(account.AccountId+accountIdToUniqueIdList.NameValueSeparator+Borland.Vcl.Units.SysUtils.IntToStr(account.GetUniqueId()));
// SRU codes are written only for Swedish accounts with at least one SRU assignment, under the year
// chosen at the top.
if (state.ACountry==TCountry.cSweden && sieAccount.SRUAssignmentCount!=0) {
AMUtilities_sveUnit.TAMUtilities_sve.SetSruCodes(state.AAccountsManager, account.GetUniqueId(), sruFinancialYearUniqueId, sieAccount.SRU1, sieAccount.SRU2, sieAccount.SRU3);
}
}
}
finally {
state.AccountIdToUniqueIdList.Assign(accountIdToUniqueIdList);
accountIdToUniqueIdList.Free();
state.AAccountsManager.CommitTrans();
}
}
private static void TransferAccountingObjectTypes(ref ImportState state) {
state.AAccountsManager.BeginTrans();
try {
bool anyObjectTypesExist = state.AAccountsManager.AnyAccountingObjectTypesExist();
// Remembers, per collection index, whether the type was created. The second pass needs this and
// can only get the type back by id.
bool[] isNewObjectType = new bool[state.ASieModel.SieObjectTypeCollection.Count];
int lastObjectTypeIndex = state.ASieModel.SieObjectTypeCollection.Count-1;
for (int objectTypeIndex = 0; objectTypeIndex<=lastObjectTypeIndex; objectTypeIndex++) {
SieModelPart2Unit.TSieObjectType sieObjectType = state.ASieModel.SieObjectTypeCollection[objectTypeIndex];
AccountsManagerInterfaceUnit.IAccountingObjectType objectType;
if (anyObjectTypesExist) {
objectType = state.AAccountsManager.GetAccountingObjectTypeByObjectTypeId(sieObjectType.ObjectTypeId, false);
}
else {
objectType = null;
}
if (objectType==null) {
isNewObjectType[objectTypeIndex] = true;
objectType = state.AAccountsManager.NewAccountingObjectType();
objectType.SetObjectTypeId(sieObjectType.ObjectTypeId);
}
else {
isNewObjectType[objectTypeIndex] = false;
}
if (isNewObjectType[objectTypeIndex] || state.AUdateNonYearDependentInfo) {
objectType.SetObjectTypeName(sieObjectType.ObjectTypeName);
}
state.AAccountsManager.AddOrModifyAccountingObjectType(objectType);
}
// In the second pass, parents are linked only after every type exists, so a parent may come after
// its child in the collection. Only new types get their parent set, or all types when
// AUdateNonYearDependentInfo is set.
lastObjectTypeIndex = state.ASieModel.SieObjectTypeCollection.Count-1;
for (int objectTypeIndex = 0; objectTypeIndex<=lastObjectTypeIndex; objectTypeIndex++) {
SieModelPart2Unit.TSieObjectType sieObjectType = state.ASieModel.SieObjectTypeCollection[objectTypeIndex];
if (!string.IsNullOrEmpty(sieObjectType.ParentObjectTypeId)) {
if (isNewObjectType[objectTypeIndex] || state.AUdateNonYearDependentInfo) {
AccountsManagerInterfaceUnit.IAccountingObjectType objectType = state.AAccountsManager.GetAccountingObjectTypeByObjectTypeId(sieObjectType.ObjectTypeId, false);
objectType.SetParentObjectTypeUniqueId(state.AAccountsManager.GetUniqueIdByAccountingObjectTypeId(sieObjectType.ParentObjectTypeId, true));
state.AAccountsManager.AddOrModifyAccountingObjectType(objectType);
}
}
}
}
finally {
state.AAccountsManager.CommitTrans();
}
}
private static void TransferAccountingObjects(ref ImportState state) {
state.AAccountsManager.BeginTrans();
try {
bool anyObjectsExist = state.AAccountsManager.AnyAccountingObjectsExist();
int lastObjectIndex = state.ASieModel.SieObjectCollection.Count-1;
for (int objectIndex = 0; objectIndex<=lastObjectIndex; objectIndex++) {
SieModelPart2Unit.TSieObject sieObject = state.ASieModel.SieObjectCollection[objectIndex];
AccountsManagerInterfaceUnit.IAccountingObject accountingObject;
if (anyObjectsExist) {
// An object is matched by its object id together with its type id.
accountingObject = state.AAccountsManager.GetAccountingObject(sieObject.ObjectId, sieObject.ObjectTypeId, false);
}
else {
accountingObject = null;
}
bool isNewObject;
if (accountingObject==null) {
isNewObject = true;
accountingObject = state.AAccountsManager.NewAccountingObject();
accountingObject.SetObjectId(sieObject.ObjectId);
}
else {
isNewObject = false;
}
// Name and type link are written only for new objects or when AUdateNonYearDependentInfo is set.
// The type lookup depends on TransferAccountingObjectTypes having run.
if (isNewObject || state.AUdateNonYearDependentInfo) {
accountingObject.SetObjectName(sieObject.ObjectName);
int objectTypeUniqueId = state.AAccountsManager.GetUniqueIdByAccountingObjectTypeId(sieObject.ObjectTypeId, true);
accountingObject.SetAccountingObjectTypeUniqueId(objectTypeUniqueId);
}
state.AAccountsManager.AddOrModifyAccountingObject(accountingObject);
// Every object, new or existing, is mapped from its SIE UniqueId2 to the manager's unique id. The
// map length covers ids up to HighestUsedSieObjectUniqueId2.
state.SMAccountingObjectUniqueIdToAccountingObjectUniqueIdArray[sieObject.UniqueId2] = accountingObject.GetUniqueId();
}
}
finally {
state.AAccountsManager.CommitTrans();
}
}
private static void ShowJournalEntriesStep(ref ImportState state) {
if (state.STAMWaitForm!=null) {
state.STAMWaitForm.ShowStep(STAMWaitFormUnit.TSTAMStep.stamsJournalEntries);
}
}
private static void TransferJournalEntries(ref ImportState state) {
int transferredJournalEntryCount = 0;
int transferredLedgerEntryCount = 0;
state.AAccountsManager.BeginTrans();
try {
int lastFinancialYearIndex = state.ASieModel.FinancialYearCollection.Count-1;
for (int financialYearIndex = 0; financialYearIndex<=lastFinancialYearIndex; financialYearIndex++) {
if (!state.ATransferOnlyLastYear || financialYearIndex==state.SMLastFinancialYearIndex) {
SieModelPart2Unit.TFinancialYear financialYear = state.ASieModel.FinancialYearCollection[financialYearIndex];
int lastJournalIndex = financialYear.JournalCollection.Count-1;
for (int journalIndex = 0; journalIndex<=lastJournalIndex; journalIndex++) {
SieModelPart2Unit.TJournal journal = financialYear.JournalCollection[journalIndex];
// Journals are found or created by id. Journal entries get no such lookup: each SIE journal entry
// in a selected year becomes a new entry.
int journalUniqueId = state.AAccountsManager.AddJournalIfNotExistsGetUniqueId(journal.JournalId);
int lastJournalEntryIndex = journal.JournalEntryCollection.Count-1;
for (int journalEntryIndex = 0; journalEntryIndex<=lastJournalEntryIndex; journalEntryIndex++) {
SieModelJournalEntryUnit.TJournalEntry sieJournalEntry = journal.JournalEntryCollection[journalEntryIndex];
AccountsManagerInterfaceUnit.IJournalEntry journalEntry = state.AAccountsManager.NewJournalEntry();
journalEntry.SetJournalUniqueId(journalUniqueId);
journalEntry.SetJournalEntryOriginUniqueId(0);
journalEntry.SetJournalEntryId(sieJournalEntry.JournalEntryId);
journalEntry.SetJournalEntryOriginalId(sieJournalEntry.JournalEntryOriginalId);
journalEntry.SetJournalEntryText(sieJournalEntry.JournalEntryText);
journalEntry.SetJournalEntryDate(sieJournalEntry.JournalEntryDate);
journalEntry.SetJournalEntryRegisteredDate(sieJournalEntry.JournalEntryRegisteredDate);
journalEntry.SetJournalEntrySignature(sieJournalEntry.JournalEntrySignature);
switch (state.ACountry) {
case TCountry.cNorway:
case TCountry.cSweden:
// For Norway and Sweden the extended field is true only when the SIE entry is marked to be handled
// like a non-VAT transference.
journalEntry.GetExtendedField("IsNotVATTransference").SetValue(sieJournalEntry.VATTransference==SieModelJournalEntryUnit.TVATTransference.vtShallBeHandledLikeANonVATTransference);
break;
}
// The journal entry is stored before its ledger entries, which are created from it and stored with
// its period unique id.
state.AAccountsManager.AddOrModifyJournalEntry(journalEntry);
int lastLedgerEntryIndex = sieJournalEntry.LedgerEntryCollection.Count-1;
for (int ledgerEntryIndex = 0; ledgerEntryIndex<=lastLedgerEntryIndex; ledgerEntryIndex++) {
SieModelLedgerEntryUnit.TLedgerEntry sieLedgerEntry = sieJournalEntry.LedgerEntryCollection[ledgerEntryIndex];
AccountsManagerInterfaceUnit.ILedgerEntry ledgerEntry = state.AAccountsManager.NewLedgerEntry(journalEntry);
ledgerEntry.SetOrderNumberWithinJournalEntry(sieLedgerEntry.OrderNumberWithinJournalEntry);
// The account is found through the map built by TransferAccounts, so the account id of every
// ledger entry must be among the model's accounts.
ledgerEntry.SetAccountUniqueId(Borland.Vcl.Units.SysUtils.StrToInt(state.AccountIdToUniqueIdList.get_Values(sieLedgerEntry.AccountId)));
ledgerEntry.SetLedgerEntryText(sieLedgerEntry.Text);
ledgerEntry.SetLedgerEntryDate(sieLedgerEntry.Date);
ledgerEntry.SetAmount(sieLedgerEntry.Amount);
ledgerEntry.SetLedgerEntrySignature(sieLedgerEntry.Signature);
// A normal status stays normal; every other SIE status becomes lesAdded.
if (sieLedgerEntry.Status==SieModelLedgerEntryUnit.TLedgerEntryStatus.lesNormal) {
ledgerEntry.SetLedgerEntryStatus(AccountsManagerInterfaceUnit.TLedgerEntryStatus.lesNormal);
}
else {
ledgerEntry.SetLedgerEntryStatus(AccountsManagerInterfaceUnit.TLedgerEntryStatus.lesAdded);
}
switch (state.ACountry) {
case TCountry.cNorway:
case TCountry.cSweden:
ledgerEntry.GetExtendedField("Comment").SetValue(sieLedgerEntry.ExtendedComment);
break;
}
state.AAccountsManager.AddOrModifyLedgerEntry(ledgerEntry, journalEntry.GetPeriodUniqueId());
// Fills the ledger entry map for TransferLedgerEntryObjectAssociations; entries of years not
// transferred keep -1.
state.SMLedgerEntryUniqueIdToLedgerEntryUniqueIdArray[sieLedgerEntry.UniqueId2] = ledgerEntry.GetUniqueId();
}
transferredJournalEntryCount = checked(transferredJournalEntryCount+1);
transferredLedgerEntryCount = checked(transferredLedgerEntryCount+sieJournalEntry.LedgerEntryCollection.Count);
// Progress is pushed every 40 journal entries and once more after the loops with the final totals.
// For example, 95 entries give updates at 40, 80 and 95.
if (transferredJournalEntryCount%40==0 && state.STAMWaitForm!=null) {
state.STAMWaitForm.UpdateStepJournalEntries(transferredJournalEntryCount, transferredLedgerEntryCount);
}
}
}
}
}
if (state.STAMWaitForm!=null) {
state.STAMWaitForm.UpdateStepJournalEntries(transferredJournalEntryCount, transferredLedgerEntryCount);
}
}
finally {
state.AAccountsManager.CommitTrans();
}
}
private static void TransferLedgerEntryObjectAssociations(ref ImportState state) {
state.AAccountsManager.BeginTrans();
try {
int lastAssociationIndex = state.ASieModel.LedgerEntryObjectAssociationCollection.Count-1;
for (int associationIndex = 0; associationIndex<=lastAssociationIndex; associationIndex++) {
SieModelPart2Unit.TLedgerEntryObjectAssociation association = state.ASieModel.LedgerEntryObjectAssociationCollection[associationIndex];
// The maps read here were filled by TransferAccountingObjects and TransferJournalEntries. A row
// that was not transferred, for example one from an earlier year when only the last year is
// imported, maps to -1.
int ledgerEntryUniqueId = state.SMLedgerEntryUniqueIdToLedgerEntryUniqueIdArray[association.LedgerEntryUniqueId2];
if (ledgerEntryUniqueId!=-1) {
state.AAccountsManager.AddLedgerEntryObjectAssociation(ledgerEntryUniqueId, state.SMAccountingObjectUniqueIdToAccountingObjectUniqueIdArray[association.SieObjectUniqueId2]);
}
}
}
finally {
state.AAccountsManager.CommitTrans();
}
}
private static void ShowBalancesStep(ref ImportState state) {
if (state.STAMWaitForm!=null) {
state.STAMWaitForm.ShowStep(STAMWaitFormUnit.TSTAMStep.stamsBalances);
}
}
/// <summary>
/// Walks every account in the manager, not only those from the model. For each selected year it
/// writes a balance when the manager has a financial year with the same start and end dates; years
/// with no match (-1) are skipped.
/// </summary>
private static void TransferAccountBalances(ref ImportState state) {
// Declared outside the loops and set only for balance accounts, which are also the only ones that
// read it.
Borland.Delphi.Currency openingAmount = (Borland.Delphi.Currency)0;
state.AAccountsManager.BeginTrans();
try {
AccountsManagerInterfaceUnit.IAccountList accountList = state.AAccountsManager.GetAccountList(state.AAccountsManager.NewAccountQuery());
int lastAccountIndex = accountList.GetCount()-1;
for (int accountIndex = 0; accountIndex<=lastAccountIndex; accountIndex++) {
AccountsManagerInterfaceUnit.IAccount account = accountList.GetAccount(accountIndex);
SieModelPart2Unit.TAccount sieAccount = state.ASieModel.AccountCollection.FindAccountById(account.AccountId);
int lastFinancialYearIndex = state.ASieModel.FinancialYearCollection.Count-1;
for (int financialYearIndex = 0; financialYearIndex<=lastFinancialYearIndex; financialYearIndex++) {
if (!state.ATransferOnlyLastYear || financialYearIndex==state.SMLastFinancialYearIndex) {
SieModelPart2Unit.TFinancialYear financialYear = state.ASieModel.FinancialYearCollection[financialYearIndex];
int financialYearUniqueId = AMUtilitiesUnit.TAMUtilities.GetFinancialYearUniqueIdByDates(financialYear.BeginningDate, financialYear.EndDate, state.AAccountsManager);
if (financialYearUniqueId!=-1) {
AccountsManagerInterfaceUnit.IBalance balance = AMUtilitiesUnit.TAMUtilities.GetFinancialYearBalance(account.GetUniqueId(), financialYearUniqueId, state.AAccountsManager);
// Accounts that are not in the model get zero balances.
if (sieAccount!=null) {
SieModelPart2Unit.TOpeningBalance sieOpeningBalance = financialYear.OpeningBalanceCollection.FindOpeningBalance(sieAccount.AccountId);
if (account.GetAccountType()==AccountsManagerInterfaceUnit.TAccountType.atBalance) {
if (sieOpeningBalance!=null) {
openingAmount = sieOpeningBalance.Amount;
}
else {
openingAmount = (Borland.Delphi.Currency)0;
}
}
Borland.Delphi.Currency closingAmount;
SieModelPart2Unit.TClosingBalance sieClosingBalance = financialYear.ClosingBalanceCollection.FindClosingBalance(sieAccount.AccountId);
if (sieClosingBalance!=null) {
closingAmount = sieClosingBalance.Amount;
}
else {
// With no closing balance the result account amount is used, or 0 when there is none either.
closingAmount = (Borland.Delphi.Currency)0;
SieModelPart2Unit.TResultAccount sieResultAccount = financialYear.ResultAccountCollection.FindResultAccount(sieAccount.AccountId);
if (sieResultAccount!=null) {
closingAmount = sieResultAccount.Amount;
}
}
// Openings are written only for balance accounts, and only when every year is transferred. With
// ATransferOnlyLastYear, SetOpening is not called at all.
if (account.GetAccountType()==AccountsManagerInterfaceUnit.TAccountType.atBalance && !state.ATransferOnlyLastYear) {
balance.SetOpening(openingAmount);
}
balance.SetClosing(closingAmount);
}
else {
if (account.GetAccountType()==AccountsManagerInterfaceUnit.TAccountType.atBalance && !state.ATransferOnlyLastYear) {
balance.SetOpening((Borland.Delphi.Currency)0);
}
balance.SetClosing((Borland.Delphi.Currency)0);
}
state.AAccountsManager.AddOrModifyBalance(balance);
}
}
}
}
}
finally {
state.AAccountsManager.CommitTrans();
}
}
}
}
