// The static instance fields of the decompiled class-reference records (each record's static constructor
// stores its instance there): used by the first commit, declared nowhere.
namespace SieModelJournalEntryUnit
{
  partial class TJournalEntryCollection { partial class ao { internal static TJournalEntryCollection.ao kq; } }
  partial class TCompareJournalEntry { partial class ap { internal static TCompareJournalEntry.ap kr; } }
}
namespace SieModelLedgerEntryUnit
{
  partial class TLedgerEntryCollection { partial class o { internal static TLedgerEntryCollection.o jq; } }
  partial class TCompareLedgerEntry { partial class p { internal static TCompareLedgerEntry.p jr; } }
  partial class TLedgerEntry { partial class NestedType { internal static TLedgerEntry.NestedType jp; } }
}
namespace SieModelPart2Unit
{
  partial class TSieObjectCollection { partial class au { internal static TSieObjectCollection.au kv; } }
  partial class TSieObjectTypeCollection { partial class av { internal static TSieObjectTypeCollection.av kw; } }
  partial class TAccountCollection { partial class aw { internal static TAccountCollection.aw kx; } }
  partial class TSieFileInfo { partial class ar { internal static TSieFileInfo.ar kt; } }
  partial class TSieCompany { partial class at { internal static TSieCompany.at ku; } }
  partial class TJournalCollection { partial class t { internal static TJournalCollection.t jv; } }
  partial class TSortSIEFunctions { partial class u { internal static TSortSIEFunctions.u jw; } }
  partial class TResultAccount { partial class ah { internal static TResultAccount.ah kj; } }
  partial class TOpeningBalanceCollection { partial class ai { internal static TOpeningBalanceCollection.ai kk; } }
  partial class TClosingBalanceCollection { partial class aj { internal static TClosingBalanceCollection.aj kl; } }
  partial class TBalanceCollection { partial class ak { internal static TBalanceCollection.ak km; } }
  partial class TObjectClosingBalanceCollection { partial class al { internal static TObjectClosingBalanceCollection.al kn; } }
  partial class TObjectOpeningBalanceCollection { partial class am { internal static TObjectOpeningBalanceCollection.am ko; } }
  partial class TResultAccountCollection { partial class an { internal static TResultAccountCollection.an kp; } }
  partial class TAccount { partial class x { internal static TAccount.x jz; } }
  partial class TBalance { partial class aa { internal static TBalance.aa kc; } }
  partial class TJournal { partial class r { internal static TJournal.r jt; } }
  partial class TObjectClosingBalance { partial class TObjectClosingBalanceClass { internal static TObjectClosingBalance.TObjectClosingBalanceClass ke; } }
  partial class TOpeningBalance { partial class TOpeningBalanceClass { internal static TOpeningBalance.TOpeningBalanceClass ka; } }
}
namespace SieModelSortedListUnit
{
  partial class TSieModelSortedList { partial class m { internal static TSieModelSortedList.m jo; } }
}
