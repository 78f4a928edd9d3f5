/*
 * An address that names one loop or field of the account-list report. Only its kind is persisted,
 * as the kind's name text in an "alrk" child node. Addresses sort first by the base comparison and
 * then by kind value. At run time a report can attach an account, a balance and a ledger row, and
 * the getters read the journal id, entry id, amount and text from these.
 */
namespace AccountListReportAddressUnit {
public class TAccountListReportAddress: NorteRen.TCyveviaAddress {
	public TAccountListReportAddress() : base(AccountListReportAddressFactoryUnit.TAccountListReportAddressFactory.FactoryId()) {}
	public TAccountListReportAddress(TAccountListReportAddress.TKind aKind) : this() {
    FKind = aKind;
  }
	public override IxreVo.ICyveviaAddress Duplicate() {
    var result = new TAccountListReportAddress();
    // Assign copies the base state, and the kind is then set explicitly on the copy.
    result.Assign(this);
    result.FKind = FKind;
    return result;
  }
  public override int Compare([System.Runtime.InteropServices.In] IxreVo.ICyveviaAddress CyveviaAddress) {
    var result = base.Compare(CyveviaAddress);
    if (result == 0) {
      // When the base comparison reports equal, the other address is cast to this class so its
      // kind can be compared.
      var otherAddress = (TAccountListReportAddress) CyveviaAddress.GetAsObject();
      // The result is the difference of the kind values. For example, this kLedgerEntryText (8)
      // against kAccountId (2) gives 6, so this address sorts after the other.
      result = (sbyte) (byte) FKind - (sbyte) (byte) otherAddress.FKind;
    }
    return result;
  }
  public override string GetAsDebugString() {
    return FactoryId + ":" + AccountListReportAddressUnit.Units.AccountListReportAddressUnit.AccountListReportAddressKindArr[(byte)FKind];
  }
  public override void LoadFromXmlNode(Borland.Vcl.IXMLNode RootElement) {
    base.LoadFromXmlNode(RootElement);
    var value = ChildTextValue(RootElement, "alrk");
    // Names are matched with an ordinal comparison. If no name matches, FKind keeps its current
    // value, which is kLoopAccount (0) on a newly created address.
    for (var kind = TKind.kLoopAccount; kind <= TKind.kLedgerEntryRowBalance; kind++) {
      if (string.CompareOrdinal(AccountListReportAddressUnit.Units.AccountListReportAddressUnit.AccountListReportAddressKindArr[(byte)kind], value) == 0) {
        FKind = kind;
        break;
      }
    }
  }
  public override void DoSaveToXmlNode(Borland.Vcl.IXMLNode ParentNode) {
    base.DoSaveToXmlNode(ParentNode);
    // Writes the same name text that LoadFromXmlNode searches for, so a saved kind loads back as
    // the same byte value.
    ParentNode.AddChild("alrk", -1).SetText(AccountListReportAddressUnit.Units.AccountListReportAddressUnit.AccountListReportAddressKindArr[(byte)FKind]);
  }
  /// <summary>
  /// One row of the ledger listing: an opening balance, an unknown-ledgers change, or a real ledger
  /// entry, together with its journal context and a running subtotal.
  /// </summary>
  public class TLedgerData {
    public TLedgerData(TAccountListReportAddress.TLedgerRow aRow, Borland.Delphi.Currency aAmount) {
      LedgerRow = aRow;
      FAmount = aAmount;
    }
    public TAccountListReportAddress.TLedgerRow LedgerRow;
    public AccountsManagerInterfaceUnit.IJournal Journal;
    public AccountsManagerInterfaceUnit.IJournalEntry JournalEntry;
    public AccountsManagerInterfaceUnit.ILedgerEntry LedgerEntry;
    internal Borland.Delphi.Currency FAmount;
    /// <summary>
    /// Stored only. Whatever sets SubSum decides its value; nothing in this class computes it.
    /// </summary>
    internal Borland.Delphi.Currency FSubSum;
    internal Borland.Delphi.Currency GetAmount() {
      Borland.Delphi.Currency result;
      // Ledger-entry rows read their amount live from LedgerEntry, so LedgerEntry must be set for
      // them. The other row kinds use the amount given to the constructor.
      if (LedgerRow == TAccountListReportAddress.TLedgerRow.lrLedgerEntry) {
        result = LedgerEntry.GetAmount();
      } else {
        result = FAmount;
      }
      return result;
    }
    [System.ComponentModel.Browsable(false)]
    public Borland.Delphi.Currency Amount {
      get {
        return GetAmount();
      }
    }
    [System.ComponentModel.Browsable(false)]
    public Borland.Delphi.Currency SubSum {
      get {
        return FSubSum;
      }
      set {
        FSubSum = value;
      }
    }
  }
  /// <summary>
  /// Returns an empty string when there is no ledger data or it has no journal.
  /// </summary>
  public string GetJournalId() {
    string result;
    if (FLedgerData != null && FLedgerData.Journal != null) {
      result = FLedgerData.Journal.GetJournalId();
    } else {
      result = "";
    }
    return result;
  }
  public string GetJournalEntryId() {
    string result;
    if (FLedgerData != null && FLedgerData.JournalEntry != null) {
      result = FLedgerData.JournalEntry.GetJournalEntryId();
    } else {
      result = "";
    }
    return result;
  }
  /// <summary>
  /// Returns zero when no ledger data is attached.
  /// </summary>
  public Borland.Delphi.Currency GetLedgerEntryAmount() {
    Borland.Delphi.Currency result;
    if (FLedgerData != null) {
      result = FLedgerData.Amount;
    } else {
      result = (Borland.Delphi.Currency) 0;
    }
    return result;
  }
  public string GetLedgerEntryText() {
    string result = "";
    if (FLedgerData != null) {
      // Opening-balance and unknown-ledgers rows use fixed UI strings. Ledger-entry rows use the
      // entry's own text and fall back to the journal entry's text when that is null or empty, so
      // this branch needs LedgerEntry to be set.
      switch (FLedgerData.LedgerRow) {
        case TLedgerRow.lrOpeningBalance:
          result = AccountsManagerUIStrings.Units.AccountsManagerUIStrings.AccountListReportOpeningBalanceStr;
          break;
        case TLedgerRow.lrUnknownLedgers:
          result = AccountsManagerUIStrings.Units.AccountsManagerUIStrings.AccountListReportChangeStr;
          break;
        default:
          result = FLedgerData.LedgerEntry.GetLedgerEntryText();
          if (string.IsNullOrEmpty(result) && FLedgerData.JournalEntry != null) {
            result = FLedgerData.JournalEntry.GetJournalEntryText();
          }
          break;
      }
    }
    return result;
  }
  internal TKind FKind;
  internal AccountsManagerInterfaceUnit.IAccount FAccount;
  internal AccountsManagerInterfaceUnit.IBalance FBalance;
  internal TLedgerData FLedgerData;
  [System.ComponentModel.Browsable(false)]
  public TKind Kind {
    get {
      return FKind;
    }
  }
  [System.ComponentModel.Browsable(false)]
  public AccountsManagerInterfaceUnit.IAccount Account {
    get {
      return FAccount;
    }
    set {
      FAccount = value;
    }
  }
  [System.ComponentModel.Browsable(false)]
  public AccountsManagerInterfaceUnit.IBalance Balance {
    get {
      return FBalance;
    }
    set {
      FBalance = value;
    }
  }
  [System.ComponentModel.Browsable(false)]
  public TLedgerData LedgerData {
    get {
      return FLedgerData;
    }
    set {
      FLedgerData = value;
    }
  }
  /// <summary>
  /// Values 0 to 15 index the kind-name array used for display and for XML. Every alias below
  /// reuses one of these values.
  /// </summary>
  public enum TKind: byte {
    kLoopAccount = 0,
    kLoopLedgerEntry = 1,
    kAccountId = 2,
    kAccountName = 3,
    kJournalId = 4,
    kJournalEntryId = 5,
    kJournalIdAndJournalEntryId = 6,
    kLedgerEntryDate = 7,
    kLedgerEntryText = 8,
    kLedgerEntryDebit = 9,
    kLedgerEntryCredit = 10,
    kLedgerEntryDebitSum = 11,
    kLedgerEntryCreditSum = 12,
    kClosingBalanceDebit = 13,
    kClosingBalanceCredit = 14,
    kLedgerEntryRowBalance = 15,
    // the names 029's account statement and general ledger reports use
    kLoopJournal = kLoopAccount, kPageUID = kLoopAccount, kLedgerTransUID = kLoopLedgerEntry, kLedgerTransRef = kAccountId, kLedgerTransText = kAccountName,
    /// <summary>
    /// An alias saves and loads as its primary kind. For example, kLedgerEntryUID is 6, so it is
    /// written as the name at index 6 and reads back as kJournalIdAndJournalEntryId.
    /// </summary>
    kLedgerEntryUID = kJournalIdAndJournalEntryId, kJournalEntryDate = kLedgerEntryDate, kLedgerEntryAccountId = kAccountId,
    kLedgerEntryAmount = kLedgerEntryDebit, kLedgerEntryAmountCredit = kLedgerEntryCredit, kLedgerEntrySum = kLedgerEntryDebitSum, kLedgerEntrySumCredit = kLedgerEntryCreditSum,
    kLedgerEntryBalance = kClosingBalanceDebit, kLedgerEntryBalanceCredit = kClosingBalanceCredit, kLedgerEntryDebitBalance = kClosingBalanceDebit, kLedgerEntryCreditBalance = kClosingBalanceCredit,
  }
  /// <summary>
  /// Selects where TLedgerData gets its amount and which text GetLedgerEntryText returns.
  /// </summary>
  public enum TLedgerRow: byte {
    lrOpeningBalance = 0,
    lrUnknownLedgers = 1,
    lrLedgerEntry = 2,
  }
  /// <summary>
  /// Unlike the parameterless constructor, which uses this class's own factory id, this one passes
  /// the caller's id to the base.
  /// </summary>
  public TAccountListReportAddress([System.Runtime.InteropServices.In] string FactoryId) : base(FactoryId) {
  }
}
}
