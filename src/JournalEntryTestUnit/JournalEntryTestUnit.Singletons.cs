// The class-reference singletons that TaLedgerEntryRelationshipExpressionUnit.cs assigns in the metaclasses m..w and lacks.
namespace JournalEntryTestUnit
{
  public partial class TTaAccount { internal static m ga; }
  public partial class TTaAccountList { internal static n gb; }
  public partial class TTaJournal { internal static q ge; }
  public partial class TTaJournalEntry { internal static s gg; }
  public partial class TTaJournalEntryList { internal static r gf; }
  public partial class TTaJournalList { internal static w gj; }
  public partial class TTaLedgerEntry { internal static v gi; }
  public partial class TTaLedgerEntryList { internal static t gh; }
}
namespace JournalIdExpressionUnit { public partial class TJournalIdExpression { internal static x gk; } }
namespace JournalEntryIdExpressionUnit { public partial class TJournalEntryIdExpression { internal static y gl; } }
namespace TestUnit { public partial class TAccountDateAndAmount { internal static z gm; } }
