// Unit class of the accounts manager's resource strings, which the first commit uses and does not declare; a
// string not in the repository is its key.
namespace AccountsManagerStringsUnit.Units
{
  public static class AccountsManagerStringsUnit
  {
    public static readonly string AccountTypeBalanceStr = "AccountsManagerStringsUnit:AccountTypeBalanceStr";
    public static readonly string AccountTypeIncomeStr = "AccountsManagerStringsUnit:AccountTypeIncomeStr";
    public static readonly string DescriptionForUnknownJournalEntryOrigin = "AccountsManagerStringsUnit:DescriptionForUnknownJournalEntryOrigin";
    public static readonly string FutureDatabaseVersionError = "AccountsManagerStringsUnit:FutureDatabaseVersionError";
    public static readonly string NameToGiveToObjectTypesWithUnknownName = "AccountsManagerStringsUnit:NameToGiveToObjectTypesWithUnknownName";
    public static readonly string NameToGiveToObjectsWithUnknownName = "AccountsManagerStringsUnit:NameToGiveToObjectsWithUnknownName";
    public static readonly string NameToGiveToAccountsWithUnknownName = "AccountsManagerStringsUnit:NameToGiveToAccountsWithUnknownName";
    public static void __NamespaceInitializer__() { }
  }
}
