// AMConstantsUnit: the unit class the first commit names (typeof in the unit initialisers, TableArray, the balance
// column names, Currency_Zero) and does not declare. Column i of a period (0-based) is Credit/Debit/Unknown(i+1), as the
// Balances table and the SQL in TBalance name them; TableArray holds the 14 tables of the accounts database.
using Borland.Delphi;
namespace AMConstantsUnit.Units
{
  public static class AMConstantsUnit
  {
    public static readonly string[] TableArray = { "Miscellaneous", "FinancialYears", "Periods", "Accounts", "Journals", "JournalEntryOrigins", "JournalEntries",
      "LedgerEntries", "AccountingObjectTypes", "AccountingObjects", "LedgerEntryObjectAssociations", "Balances", "AccountingObjectBalances", "HighestUsedUniqueIds" };
    public static readonly string[] CreditFieldArray = Columns("Credit"), DebitFieldArray = Columns("Debit"), UnknownFieldArray = Columns("Unknown");
    public static readonly Currency Currency_Zero = default(Currency);
    static string[] Columns(string Name) { var a = new string[18]; for (int i = 0; i < 18; i++) a[i] = Name + (i + 1); return a; }
    public static void __NamespaceInitializer__() { }
  }
}
