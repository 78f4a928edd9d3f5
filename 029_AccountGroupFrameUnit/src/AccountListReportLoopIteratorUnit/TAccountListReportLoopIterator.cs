/*
 * Walks an account list report as a loop source. Each iterator steps either through accounts,
 * loading each account's balance, or through the ledger rows of the current account, which it
 * builds up front into a list with running balances. The constructor reads the loop kind from the
 * address. It then either fetches the first account or builds the ledger list at once, after which
 * callers alternate Eol, UpdateAddress and Next. ValidatePrevIterators checks nesting against the
 * stack of enclosing iterators before one is made. A TLedgerSum passed in by the caller is shared:
 * the account loop clears it on every step and each ledger loop adds its rows' debit and credit
 * totals to it.
 */
namespace AccountListReportLoopIteratorUnit
{

  using System;
  using System.Reflection;
  using System.Runtime.InteropServices;

  using Borland.Delphi;
  using Borland.Vcl;

  using LoopIteratorInterfaceUnit;
  using LoopIteratorStackUnit;
  using AccountListReportAddressUnit;
  using AccountsManagerInterfaceUnit;
  using TValidateState = AccountListReportLoopIteratorUnit.LoopIteratorLocals; // the unit's names for them
  using TKindSet = AccountListReportLoopIteratorUnit.TAccountListReportKindSet;

  [Borland.Delphi.TUnitName("AccountListReportLoopIteratorUnit")]
  public partial class TAccountListReportLoopIterator : ILoopIterator, IDisposable
  {
    public partial class TLedgerSum
    {
      [System.CLSCompliant(false)]
      [System.Runtime.InteropServices.ComVisible(false)]
      public partial class TLedgerSumClass : Borland.Delphi.TClass
      {
        /// <summary>
        /// Records TLedgerSum's type handle, so this class reference describes TLedgerSum.
        /// </summary>
        public TLedgerSumClass() : base()
        {
          FInstanceTypeHandle = typeof(TAccountListReportLoopIterator.TLedgerSum).TypeHandle;
        }

        /// <summary>
        /// Builds the single MetaInstance, then forces TLedgerSum's own static constructor to run.
        /// </summary>
        static TLedgerSumClass() {
          MetaInstance = new TLedgerSumClass();
          // Force initialization of the outer class, which might have special initialization.
          System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TAccountListReportLoopIterator.TLedgerSum).TypeHandle);
        }

        /// <summary>
        /// Creates a new TLedgerSum through the class reference.
        /// </summary>
        public virtual object Create()
        {
          return new TLedgerSum();
        }
      }


      /// <summary>
      /// Runs the unit class's static constructor first, so unit-level initialization is done
      /// before any TLedgerSum is used.
      /// </summary>
      static TLedgerSum() {
        System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Units.AccountListReportLoopIteratorUnit).TypeHandle);
      }

      public TLedgerSum()
      {
      }


      /// <summary>
      /// The account loop calls this on each Next, so every account starts its totals again.
      /// </summary>
      public void Clear()
      {
        DebitSum = (Currency)0;
        CreditSum = (Currency)0;
      }
      /// <summary>
      /// Adds to the current totals without clearing them first. Positive amounts go to DebitSum,
      /// and other amounts are subtracted from CreditSum, so CreditSum grows by their size.
      /// Example: amounts 100, -40 and 0 give DebitSum 100 and CreditSum 40. Every list element
      /// must be a TLedgerData, or the cast throws.
      /// </summary>
      public void CalculateSum(TObjectList LedgerDataList)
      {
        for (int Index = 0; Index < LedgerDataList.Count; Index++) {
          Currency Amount = ((TAccountListReportAddress.TLedgerData)(LedgerDataList[Index])).Amount;
          // A zero amount falls to the else branch and changes neither total.
          if (Amount > (Currency)0) {
            DebitSum += Amount;
          }
          else {
            CreditSum -= Amount;
          }
        }
      }




      /// <summary>
      /// Free and the class-level helpers below pass straight to TObjectHelper to supply the Delphi
      /// TObject methods.
      /// </summary>
      public void Free()
      {
        Borland.Delphi.TObjectHelper.Free(this);
      }

      [return: Borland.Delphi.TAliasType(typeof(Borland.Delphi.TClass))]
      public Borland.Delphi.TClass ClassType()
      {
        return Borland.Delphi.TObjectHelper.ClassType(this);
      }

      [Borland.Delphi.TMethod(4u)]
      public static string ClassName(TLedgerSumClass Self)
      {
        return Borland.Delphi.TObjectHelper.ClassName(Self);
      }

      [Borland.Delphi.TMethod(4u)]
      public static bool ClassNameIs(TLedgerSumClass Self, [In]string Name)
      {
        return Borland.Delphi.TObjectHelper.ClassNameIs(Self, Name);
      }

      [Borland.Delphi.TMethod(4u)]
      [return: Borland.Delphi.TAliasType(typeof(Borland.Delphi.TClass))]
      public static Borland.Delphi.TClass ClassParent(TLedgerSumClass Self)
      {
        return Borland.Delphi.TObjectHelper.ClassParent(Self);
      }

      [Borland.Delphi.TMethod(4u)]
      public static Type ClassInfo(TLedgerSumClass Self)
      {
        return Borland.Delphi.TObjectHelper.ClassInfo(Self);
      }

      [Borland.Delphi.TMethod(4u)]
      public static bool InheritsFrom(TLedgerSumClass Self, Borland.Delphi.TClass AClass)
      {
        return Borland.Delphi.TObjectHelper.InheritsFrom(Self, AClass);
      }

      [Borland.Delphi.TMethod(4u)]
      public static MemberInfo MethodAddress(TLedgerSumClass Self, [In]string AName)
      {
        return Borland.Delphi.TObjectHelper.MethodAddress(Self, AName);
      }

      [Borland.Delphi.TMethod(4u)]
      public static string MethodName(TLedgerSumClass Self, MemberInfo ACode)
      {
        return Borland.Delphi.TObjectHelper.MethodName(Self, ACode);
      }

      public object FieldAddress([In]string AName)
      {
        return Borland.Delphi.TObjectHelper.FieldAddress(this, AName);
      }

      public void Dispatch(ref object Message)
      {
        Borland.Delphi.TObjectHelper.Dispatch(this, ref Message);
      }
    }



    /// <summary>
    /// Fills FLedgerDataList for the ledger loop. It collects all entries, gives each a running
    /// balance in date order and optionally re-sorts by journal entry. When a balance exists, it
    /// adds a correction row and an opening row so that the figures agree with the registered
    /// closing balance.
    /// </summary>
    internal void InitLedgerEntries(bool aSortingByJournalEntries)
    {
      TAccountListReportAddress.TLedgerData LedgerData;
      int Index;
      Currency SaldoAtEntry;
      Currency SaldoAtEnd;
      IBalance Balance;

      // The list is owned by this iterator and released in Dispose.
      FLedgerDataList = new TObjectList(); // Free is in destructor
      // The balance is also kept for UpdateAddress. When it is null, the running total starts at
      // zero and no opening or correction rows are added.
      Balance = FAccountListReport.GetAccountBalance();
      FBalance = Balance;
      if (Balance != null) {
        SaldoAtEntry = Balance.GetOpening();
      }
      else {
        SaldoAtEntry = (Currency)0;
      }
      // Pulls entries until the report returns null; the journal and journal entry come back
      // through the out parameters.
      do {
        LedgerData = new TAccountListReportAddress.TLedgerData(TAccountListReportAddress.TLedgerRow.lrLedgerEntry, (Currency)0);
        LedgerData.LedgerEntry = FAccountListReport.GetNextLedgerEntry(out LedgerData.Journal, out LedgerData.JournalEntry);
        if (LedgerData.LedgerEntry != null) {
          FLedgerDataList.Add(LedgerData);
        }
      }
      while (LedgerData.LedgerEntry != null);
      // The last object, whose entry was null, was never added to the list, so it is freed here.
      LedgerData.Free();

      //Sort datewise and for balance calculation
      Units.AccountListReportLoopIteratorUnit.FLedgerDataListSortOnDate = true;
      // The unit-level flag is shared state read during the sort, so it is set before each Sort
      // call.
      FLedgerDataList.Sort(Units.AccountListReportLoopIteratorUnit.CompareLedgerData);

      // SubSum holds the running balance. Example: opening 100 with entries +50 and -20 gives
      // SubSums 150 and 130 and leaves SaldoAtEntry at 130.
      for (Index = 0; Index <= FLedgerDataList.Count - 1; Index++) {
        LedgerData = (TAccountListReportAddress.TLedgerData)(FLedgerDataList[Index]);
        SaldoAtEntry = SaldoAtEntry + LedgerData.LedgerEntry.GetAmount();
        LedgerData.SubSum = SaldoAtEntry;
      }

      //Resort
      if (aSortingByJournalEntries) {
        // Re-sorting keeps the SubSum values that were computed in date order attached to their
        // rows.
        Units.AccountListReportLoopIteratorUnit.FLedgerDataListSortOnDate = false;
        FLedgerDataList.Sort(Units.AccountListReportLoopIteratorUnit.CompareLedgerData);
      }

      //Identified opening balance does not match the registered UO?
      if (Balance != null) {
        // This reduces to closing minus SaldoAtEntry, the part of the closing balance not
        // explained by opening plus entries. Example: closing 200 gives 200 - 30 - 100 = 70.
        SaldoAtEnd = Balance.GetClosing() - (SaldoAtEntry - Balance.GetOpening()) - Balance.GetOpening();
        if (SaldoAtEnd != (Currency)0) {
          //Add entries to compensate for balace err
          for (Index = 0; Index <= FLedgerDataList.Count - 1; Index++) {
            LedgerData = (TAccountListReportAddress.TLedgerData)(FLedgerDataList[Index]);
            // Shifts every running balance so the last row in date order ends at the closing
            // balance; in the example 150 and 130 become 220 and 200.
            LedgerData.SubSum = SaldoAtEnd + LedgerData.SubSum;
          }
          //Add unknown ledgers
          LedgerData = new TAccountListReportAddress.TLedgerData(TAccountListReportAddress.TLedgerRow.lrUnknownLedgers, SaldoAtEnd);
          // In the example the correction row has amount 70 and SubSum 170. Inserting at index 0
          // puts it before all entries.
          LedgerData.SubSum = SaldoAtEnd + Balance.GetOpening();
          FLedgerDataList.Insert(0, LedgerData);
        }
        //If there is an otherwise unidentified opening balance, add it
        if (Balance.GetOpening() != (Currency)0) {
          LedgerData = new TAccountListReportAddress.TLedgerData(TAccountListReportAddress.TLedgerRow.lrOpeningBalance, Balance.GetOpening());
          // It is inserted at 0 after the correction row, so it comes first. The example then
          // reads: opening 100, correction 170, entries 220 and 200.
          FLedgerDataList.Insert(0, LedgerData);
          LedgerData.SubSum = Balance.GetOpening();
        }
      }
      FLoopIndex = 0;
      // The totals include the amounts of the inserted opening and correction rows and are added
      // to the shared TLedgerSum.
      FLedgerSum.CalculateSum(FLedgerDataList);
      // An empty list ends the loop before the first row.
      FEOL = FLedgerDataList.Count == 0;
    }

    /// <summary>
    /// Scans the enclosing iterators and returns false as soon as one from this report's factory
    /// has a kind outside AllowedKinds. Each allowed kind is removed once it is seen, so a second
    /// enclosing loop of the same kind fails.
    /// </summary>
    private static bool CheckPrevLoops([In] ref TValidateState aRef_, TKindSet AllowedKinds)
    {
      bool Result = true;
      for (int Index = 0; Index <= aRef_.PrevLoopIterators.Count - 1; Index++) {
        // Iterators from other address factories are skipped.
        if (string.CompareOrdinal(aRef_.PrevLoopIterators[Index].LoopAddress.FactoryId, AccountListReportAddressFactoryUnit.TAccountListReportAddressFactory.FactoryId()) == 0) {
          TAccountListReportAddress.TKind Kind = ((TAccountListReportAddress)(aRef_.PrevLoopIterators[Index].LoopAddress.GetAsObject())).Kind;
          // Kinds of 16 or more do not fit the 16-bit set and are always treated as not allowed.
          if ((Convert.ToInt32(Kind) < 16) ? (((UInt16)AllowedKinds) & (1 << Convert.ToInt32(Kind))) != 0 : false) {
            if (Convert.ToInt32(Kind) < 16) {
              AllowedKinds = (TKindSet)((UInt16)((UInt16)AllowedKinds & (~(1 << Convert.ToInt32(Kind)))));
            }
          }
          else {
            Result = false;
            break;
          }
        }
      }
      return Result;
    }




    /// <summary>
    /// FEOL is set by the constructor path and by Next.
    /// </summary>
    internal bool Eol()
    {
      return FEOL;
    }
    /// <summary>
    /// The interface members forward to the internal methods of the same name.
    /// </summary>
    bool ILoopIterator.Eol()
    {
      return this.Eol();
    }





    /// <summary>
    /// Advances by loop kind. Other kinds leave the state unchanged.
    /// </summary>
    internal void Next()
    {
      switch (FLoopKind) {
      case TAccountListReportAddress.TKind.kLoopAccount:
        FAccount = FAccountListReport.GetNextAccount();
        // The balance is fetched right after the account and stored beside it for UpdateAddress.
        FBalance = FAccountListReport.GetAccountBalance();
        FLedgerSum.Clear();
        FEOL = FAccount == null;
        break;
      case TAccountListReportAddress.TKind.kLoopLedgerEntry:
        FLoopIndex++;
        // The index may reach Count here, which is the end-of-loop state.
        FEOL = FLoopIndex >= FLedgerDataList.Count;
        break;
      }
    }
    void ILoopIterator.Next()
    {
      this.Next();
    }




    internal void SetIteratorFilter(CyveviaExprEvalUnit.TCyveviaExprEval FilterExprEval)
    {
    }
    void ILoopIterator.SetIteratorFilter(CyveviaExprEvalUnit.TCyveviaExprEval FilterExprEval)
    {
      this.SetIteratorFilter(FilterExprEval);
    }






    internal void SetIteratorSorting(CyveviaExprEvalUnit.TCyveviaExprEval SortExprEval, DataProviderTypesUnit.TDataProviderSortOrder SortOrder)
    {

    }
    void ILoopIterator.SetIteratorSorting(CyveviaExprEvalUnit.TCyveviaExprEval SortExprEval, DataProviderTypesUnit.TDataProviderSortOrder SortOrder)
    {
      this.SetIteratorSorting(SortExprEval, SortOrder);
    }





    /// <summary>
    /// Returns the address given to the constructor.
    /// </summary>
    internal IxreVo.ICyveviaAddress get_LoopAddress()
    {
      return FLoopAddress;
    }

    internal string get_ProviderId()
    {
      return FLoopAddress.ProviderId;
    }




    /// <summary>
    /// Writes the current account and balance, or the current balance and ledger row, into the
    /// address object. For a ledger loop, call it only while Eol is false, or the list index goes
    /// out of range.
    /// </summary>
    internal void UpdateAddress(IxreVo.ICyveviaAddress Address)
    {
      TAccountListReportAddress LoopAddress = (TAccountListReportAddress)(Address.GetAsObject());
      switch (FLoopKind) {
      case TAccountListReportAddress.TKind.kLoopAccount:
        LoopAddress.Account = FAccount;
        LoopAddress.Balance = FBalance;
        break;
      case TAccountListReportAddress.TKind.kLoopLedgerEntry:
        LoopAddress.Balance = FBalance;
        LoopAddress.LedgerData = (TAccountListReportAddress.TLedgerData)(FLedgerDataList[FLoopIndex]);
        break;
      }
    }
    void ILoopIterator.UpdateAddress(IxreVo.ICyveviaAddress Address)
    {
      this.UpdateAddress(Address);
    }




    IxreVo.ICyveviaAddress ILoopIterator.LoopAddress { get { return get_LoopAddress(); } }

    string ILoopIterator.ProviderId { get { return get_ProviderId(); } }



    /// <summary>
    /// The constructor path depends on the kind in the address. aLedgerSum is shared with the
    /// caller, not copied.
    /// </summary>
    public TAccountListReportLoopIterator(IAccountListReport aAccountListReport, [In]IxreVo.ICyveviaAddress aLoopAddress, TLedgerSum aLedgerSum, bool aSortingByJournalIDs) : base()
    {
      FAccountListReport = aAccountListReport;
      FLoopAddress = aLoopAddress;
      FLoopKind = ((TAccountListReportAddress)(FLoopAddress.GetAsObject())).Kind;
      FLedgerSum = aLedgerSum;
      if (FLoopKind == TAccountListReportAddress.TKind.kLoopAccount) {
        // Loads the first account, so Eol and UpdateAddress are valid before the first Next.
        Next();
      }
      else {
        // Every kind other than kLoopAccount builds the ledger list here.
        InitLedgerEntries(aSortingByJournalIDs);
      }
    }





    /// <summary>
    /// The Disposed_ flag makes repeated calls release the list only once.
    /// </summary>
    public virtual void Dispose()
    {
      if (!Disposed_) {
        object TFreeNulled_ = FLedgerDataList;
        Borland.Vcl.Units.SysUtils.FreeAndNil(ref TFreeNulled_);
        FLedgerDataList = (Borland.Vcl.TObjectList)TFreeNulled_;
        Disposed_ = true;
      }
    }

    /// <summary>
    /// Checks nesting before an iterator is built and throws when it breaks the rules. An account
    /// loop may not sit inside any loop from this report. A ledger loop may sit inside at most one
    /// account loop. Any other kind is rejected.
    /// </summary>
    public static void ValidatePrevIterators(TLoopIteratorStack PrevLoopIterators, [In]IxreVo.ICyveviaAddress aLoopAddress)
    {
      TValidateState RefStruct;
      RefStruct.PrevLoopIterators = PrevLoopIterators;
      TAccountListReportAddress.TKind Kind = ((TAccountListReportAddress)(aLoopAddress.GetAsObject())).Kind;
      switch (Kind) {
      case TAccountListReportAddress.TKind.kLoopAccount:
        // An empty set, so any enclosing iterator from this factory makes the check fail.
        if (!CheckPrevLoops(ref RefStruct, 0)) {
          throw new Exception("TAccountListReportLoopIterator.ValidatePrevIterators: Invalid use of loop(1).");
        }
        break;
      case TAccountListReportAddress.TKind.kLoopLedgerEntry:
        // Allows exactly one enclosing account loop and nothing else from this factory.
        if (!CheckPrevLoops(ref RefStruct, TKindSet.kLoopAccount)) {
          throw new Exception("TAccountListReportLoopIterator.ValidatePrevIterators: Invalid use of loop(2).");
        }
        break;
      default:
        throw new Exception("TAccountListReportLoopIterator.ValidatePrevIterators: Invalid use of loop(3).");
      }
    }




    public void Free()
    {
      Borland.Delphi.TObjectHelper.Free(this);
    }

    [return: Borland.Delphi.TAliasType(typeof(Borland.Delphi.TClass))]
    public Borland.Delphi.TClass ClassType()
    {
      return Borland.Delphi.TObjectHelper.ClassType(this);
    }

    [Borland.Delphi.TMethod(4u)]
    public static string ClassName(TAccountListReportLoopIteratorClass Self)
    {
      return Borland.Delphi.TObjectHelper.ClassName(Self);
    }

    [Borland.Delphi.TMethod(4u)]
    public static bool ClassNameIs(TAccountListReportLoopIteratorClass Self, [In]string Name)
    {
      return Borland.Delphi.TObjectHelper.ClassNameIs(Self, Name);
    }

    [Borland.Delphi.TMethod(4u)]
    [return: Borland.Delphi.TAliasType(typeof(Borland.Delphi.TClass))]
    public static Borland.Delphi.TClass ClassParent(TAccountListReportLoopIteratorClass Self)
    {
      return Borland.Delphi.TObjectHelper.ClassParent(Self);
    }

    [Borland.Delphi.TMethod(4u)]
    public static Type ClassInfo(TAccountListReportLoopIteratorClass Self)
    {
      return Borland.Delphi.TObjectHelper.ClassInfo(Self);
    }

    [Borland.Delphi.TMethod(4u)]
    public static bool InheritsFrom(TAccountListReportLoopIteratorClass Self, Borland.Delphi.TClass AClass)
    {
      return Borland.Delphi.TObjectHelper.InheritsFrom(Self, AClass);
    }

    [Borland.Delphi.TMethod(4u)]
    public static MemberInfo MethodAddress(TAccountListReportLoopIteratorClass Self, [In]string AName)
    {
      return Borland.Delphi.TObjectHelper.MethodAddress(Self, AName);
    }

    [Borland.Delphi.TMethod(4u)]
    public static string MethodName(TAccountListReportLoopIteratorClass Self, MemberInfo ACode)
    {
      return Borland.Delphi.TObjectHelper.MethodName(Self, ACode);
    }

    public object FieldAddress([In]string AName)
    {
      return Borland.Delphi.TObjectHelper.FieldAddress(this, AName);
    }

    public void Dispatch(ref object Message)
    {
      Borland.Delphi.TObjectHelper.Dispatch(this, ref Message);
    }


    [System.CLSCompliant(false)]
    [System.Runtime.InteropServices.ComVisible(false)]
    public partial class TAccountListReportLoopIteratorClass : Borland.Delphi.TClass
    {
      /// <summary>
      /// Records the iterator's type handle for this class reference.
      /// </summary>
      public TAccountListReportLoopIteratorClass() : base()
      {
        FInstanceTypeHandle = typeof(TAccountListReportLoopIterator).TypeHandle;
      }

      /// <summary>
      /// Builds the single MetaInstance, then forces the iterator's static constructor to run.
      /// </summary>
      static TAccountListReportLoopIteratorClass() {
        MetaInstance = new TAccountListReportLoopIteratorClass();
        // Force initialization of the outer class, which might have special initialization.
        System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TAccountListReportLoopIterator).TypeHandle);
      }


      /// <summary>
      /// Creates an iterator through the class reference with the same arguments as the
      /// constructor.
      /// </summary>
      public virtual object Create(IAccountListReport aAccountListReport, [In]IxreVo.ICyveviaAddress aLoopAddress, TLedgerSum aLedgerSum, bool aSortingByJournalIDs)
      {
        return new TAccountListReportLoopIterator(aAccountListReport, aLoopAddress, aLedgerSum, aSortingByJournalIDs);
      }
    }


    /// <summary>
    /// Runs the unit class's static constructor, so unit-level state is initialized before any
    /// iterator is used.
    /// </summary>
    static TAccountListReportLoopIterator() {
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Units.AccountListReportLoopIteratorUnit).TypeHandle);
    }


  }

}
