// The SIE model classes' class references (registered with RegisterClass for the component stream) and the
// owner constructors of their collections, which sort with the unit's sort compare for their items: used by the
// first commit, declared nowhere.
namespace SieModelJournalEntryUnit
{
  partial class TJournalEntry { public class MetaTJournalEntry : Borland.Delphi.__na21253d601aa31a4612b438b { public static new readonly MetaTJournalEntry Instance = new MetaTJournalEntry(); MetaTJournalEntry() { FInstanceTypeHandle = typeof(TJournalEntry).TypeHandle; } } }
  partial class TJournalEntryCollection { public TJournalEntryCollection(System.ComponentModel.Component AOwner) : base(AOwner) { CompareEvent = (a, b) => TCompareJournalEntry.SortCompareJournalEntry(null, a, b); } }
}
namespace SieModelLedgerEntryUnit
{
  partial class TLedgerEntry { public class MetaTLedgerEntry : Borland.Delphi.__na21253d601aa31a4612b438b { public static new readonly MetaTLedgerEntry Instance = new MetaTLedgerEntry(); MetaTLedgerEntry() { FInstanceTypeHandle = typeof(TLedgerEntry).TypeHandle; } } }
  partial class TLedgerEntryCollection { public TLedgerEntryCollection(System.ComponentModel.Component AOwner) : base(AOwner) { CompareEvent = (a, b) => TCompareLedgerEntry.SortCompareLedgerEntry(null, a, b); } }
}
namespace SieModelPart2Unit
{
  partial class TObjectOpeningBalance { public class MetaTObjectOpeningBalance : Borland.Delphi.__na21253d601aa31a4612b438b { public static new readonly MetaTObjectOpeningBalance Instance = new MetaTObjectOpeningBalance(); MetaTObjectOpeningBalance() { FInstanceTypeHandle = typeof(TObjectOpeningBalance).TypeHandle; } } }
  partial class TObjectClosingBalance { public class MetaTObjectClosingBalance : Borland.Delphi.__na21253d601aa31a4612b438b { public static new readonly MetaTObjectClosingBalance Instance = new MetaTObjectClosingBalance(); MetaTObjectClosingBalance() { FInstanceTypeHandle = typeof(TObjectClosingBalance).TypeHandle; } } }
  partial class TBalance { public class MetaTBalance : Borland.Delphi.__na21253d601aa31a4612b438b { public static new readonly MetaTBalance Instance = new MetaTBalance(); MetaTBalance() { FInstanceTypeHandle = typeof(TBalance).TypeHandle; } } }
  partial class TOpeningBalance { public class MetaTOpeningBalance : Borland.Delphi.__na21253d601aa31a4612b438b { public static new readonly MetaTOpeningBalance Instance = new MetaTOpeningBalance(); MetaTOpeningBalance() { FInstanceTypeHandle = typeof(TOpeningBalance).TypeHandle; } } }
  partial class TClosingBalance { public class MetaTClosingBalance : Borland.Delphi.__na21253d601aa31a4612b438b { public static new readonly MetaTClosingBalance Instance = new MetaTClosingBalance(); MetaTClosingBalance() { FInstanceTypeHandle = typeof(TClosingBalance).TypeHandle; } } }
  partial class TJournal { public class MetaTJournal : Borland.Delphi.__na21253d601aa31a4612b438b { public static new readonly MetaTJournal Instance = new MetaTJournal(); MetaTJournal() { FInstanceTypeHandle = typeof(TJournal).TypeHandle; } } }
  partial class TFinancialYear { public class MetaTFinancialYear : Borland.Delphi.__na21253d601aa31a4612b438b { public static new readonly MetaTFinancialYear Instance = new MetaTFinancialYear(); MetaTFinancialYear() { FInstanceTypeHandle = typeof(TFinancialYear).TypeHandle; } } }
  partial class TAccount { public class MetaTAccount : Borland.Delphi.__na21253d601aa31a4612b438b { public static new readonly MetaTAccount Instance = new MetaTAccount(); MetaTAccount() { FInstanceTypeHandle = typeof(TAccount).TypeHandle; } } }
  partial class TSieObjectType { public class MetaTSieObjectType : Borland.Delphi.__na21253d601aa31a4612b438b { public static new readonly MetaTSieObjectType Instance = new MetaTSieObjectType(); MetaTSieObjectType() { FInstanceTypeHandle = typeof(TSieObjectType).TypeHandle; } } }
  partial class TSieObject { public class MetaTSieObject : Borland.Delphi.__na21253d601aa31a4612b438b { public static new readonly MetaTSieObject Instance = new MetaTSieObject(); MetaTSieObject() { FInstanceTypeHandle = typeof(TSieObject).TypeHandle; } } }
  partial class TLedgerEntryObjectAssociation { public class MetaTLedgerEntryObjectAssociation : Borland.Delphi.__na21253d601aa31a4612b438b { public static new readonly MetaTLedgerEntryObjectAssociation Instance = new MetaTLedgerEntryObjectAssociation(); MetaTLedgerEntryObjectAssociation() { FInstanceTypeHandle = typeof(TLedgerEntryObjectAssociation).TypeHandle; } } }
  partial class TBalanceObjectAssociation { public class MetaTBalanceObjectAssociation : Borland.Delphi.__na21253d601aa31a4612b438b { public static new readonly MetaTBalanceObjectAssociation Instance = new MetaTBalanceObjectAssociation(); MetaTBalanceObjectAssociation() { FInstanceTypeHandle = typeof(TBalanceObjectAssociation).TypeHandle; } } }
  partial class TObjectOpeningBalanceObjectAssociation { public class MetaTObjectOpeningBalanceObjectAssociation : Borland.Delphi.__na21253d601aa31a4612b438b { public static new readonly MetaTObjectOpeningBalanceObjectAssociation Instance = new MetaTObjectOpeningBalanceObjectAssociation(); MetaTObjectOpeningBalanceObjectAssociation() { FInstanceTypeHandle = typeof(TObjectOpeningBalanceObjectAssociation).TypeHandle; } } }
  partial class TObjectClosingBalanceObjectAssociation { public class MetaTObjectClosingBalanceObjectAssociation : Borland.Delphi.__na21253d601aa31a4612b438b { public static new readonly MetaTObjectClosingBalanceObjectAssociation Instance = new MetaTObjectClosingBalanceObjectAssociation(); MetaTObjectClosingBalanceObjectAssociation() { FInstanceTypeHandle = typeof(TObjectClosingBalanceObjectAssociation).TypeHandle; } } }
  partial class TResultAccountCollection { public TResultAccountCollection(System.ComponentModel.Component AOwner) : base(AOwner) { CompareEvent = (a, b) => TSortSIEFunctions.SortCompareResultAccount(null, a, b); } }
  partial class TOpeningBalanceCollection { public TOpeningBalanceCollection(System.ComponentModel.Component AOwner) : base(AOwner) { CompareEvent = (a, b) => TSortSIEFunctions.SortCompareOpeningBalance(null, a, b); } }
  partial class TObjectOpeningBalanceCollection { public TObjectOpeningBalanceCollection(System.ComponentModel.Component AOwner) : base(AOwner) { CompareEvent = (a, b) => TSortSIEFunctions.SortCompareObjectOpeningBalance(null, a, b); } }
  partial class TObjectClosingBalanceCollection { public TObjectClosingBalanceCollection(System.ComponentModel.Component AOwner) : base(AOwner) { CompareEvent = (a, b) => TSortSIEFunctions.SortCompareObjectClosingBalance(null, a, b); } }
  partial class TJournalCollection { public TJournalCollection(System.ComponentModel.Component AOwner) : base(AOwner) { CompareEvent = (a, b) => TSortSIEFunctions.SortCompareJournal(null, a, b); } }
  partial class TClosingBalanceCollection { public TClosingBalanceCollection(System.ComponentModel.Component AOwner) : base(AOwner) { CompareEvent = (a, b) => TSortSIEFunctions.SortCompareClosingBalance(null, a, b); } }
  partial class TBalanceCollection { public TBalanceCollection(System.ComponentModel.Component AOwner) : base(AOwner) { CompareEvent = (a, b) => TSortSIEFunctions.SortCompareBalance(null, a, b); } }
  partial class TSieObjectTypeCollection { public TSieObjectTypeCollection(System.ComponentModel.Component AOwner) : base(AOwner) { CompareEvent = (a, b) => TSortSIEFunctions.SortCompareSieObjectType(null, a, b); } }
  partial class TSieObjectCollection { public TSieObjectCollection(System.ComponentModel.Component AOwner) : base(AOwner) { CompareEvent = (a, b) => TSortSIEFunctions.SortCompareSieObject(null, a, b); } }
  partial class TAccountCollection { public TAccountCollection(System.ComponentModel.Component AOwner) : base(AOwner) { CompareEvent = (a, b) => TSortSIEFunctions.SortCompareAccountOrderByAccountId(null, a, b); } }
  partial class TObjectOpeningBalanceObjectAssociationCollection { public TObjectOpeningBalanceObjectAssociationCollection(System.ComponentModel.Component AOwner) : base(AOwner) { CompareEvent = (a, b) => TSortSIEFunctions.SortCompareObjectOpeningBalanceObjectAssociation(null, a, b); } }
  partial class TObjectClosingBalanceObjectAssociationCollection { public TObjectClosingBalanceObjectAssociationCollection(System.ComponentModel.Component AOwner) : base(AOwner) { CompareEvent = (a, b) => TSortSIEFunctions.SortCompareObjectClosingBalanceObjectAssociation(null, a, b); } }
  partial class TLedgerEntryObjectAssociationCollection { public TLedgerEntryObjectAssociationCollection(System.ComponentModel.Component AOwner) : base(AOwner) { CompareEvent = (a, b) => TSortSIEFunctions.SortCompareLedgerEntryObjectAssociation(null, a, b); } }
  partial class TFinancialYearCollection { public TFinancialYearCollection(System.ComponentModel.Component AOwner) : base(AOwner) { CompareEvent = (a, b) => TSortSIEFunctions.SortCompareFinancialYear(null, a, b); } }
  partial class TBalanceObjectAssociationCollection { public TBalanceObjectAssociationCollection(System.ComponentModel.Component AOwner) : base(AOwner) { CompareEvent = (a, b) => TSortSIEFunctions.SortCompareBalanceObjectAssociation(null, a, b); } }
}
namespace SieModelUnit
{
  partial class TSieModel { public class MetaTSieModel : Borland.Delphi.__na21253d601aa31a4612b438b { public static new readonly MetaTSieModel Instance = new MetaTSieModel(); MetaTSieModel() { FInstanceTypeHandle = typeof(TSieModel).TypeHandle; } } }
}
