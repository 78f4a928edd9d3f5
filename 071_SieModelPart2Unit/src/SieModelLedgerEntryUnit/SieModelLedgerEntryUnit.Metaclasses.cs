/*
 * Pairs TLedgerEntryCollection and TCompareLedgerEntry with the companions o and p. Both record
 * the outer type handle and store a single instance from their static constructors, in jq and jr.
 * Both build fresh outer objects through __n44d8890f883820620ec58307; p sets no parent link.
 */
namespace SieModelLedgerEntryUnit {
using System.ComponentModel;
using Borland.Delphi;
using Borland.Vcl;
using SieModelSortedListUnit;

[Borland.Delphi.TUnitName("SieModelLedgerEntryUnit")]
public partial class TLedgerEntryCollection : TSieModelSortedList {

  [System.Runtime.InteropServices.ComVisible(false)]
  [System.CLSCompliant(false)]
  public partial class o : TSieModelSortedList.m {
    /// <summary>
    /// The base constructor m() runs first and sets TSieModelSortedList's values. These two
    /// assignments replace them, so dropping either leaves o describing the base list.
    /// </summary>
    public o() {
      FInstanceTypeHandle = typeof( TLedgerEntryCollection).TypeHandle;
      FClassParent = SieModelSortedListUnit.TSieModelSortedList.m.jo;
    }

    /// <summary>
    /// The instance goes into jq before RunClassConstructor forces TLedgerEntryCollection's
    /// initializer, so it already exists while that initializer runs. RunClassConstructor does
    /// nothing if that initializer has already run.
    /// </summary>
    static o() {
      jq = new TLedgerEntryCollection.o();
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof( TLedgerEntryCollection).TypeHandle);
    }

    public virtual new object __n44d8890f883820620ec58307([System.Runtime.InteropServices.DefaultParameterValue(null)]Component AOwner) {
      return new TLedgerEntryCollection(AOwner);
    }
  }

}

[Borland.Delphi.TUnitName("SieModelLedgerEntryUnit")]
public partial class TCompareLedgerEntry {

  [System.CLSCompliant(false)]
  [System.Runtime.InteropServices.ComVisible(false)]
  public partial class p : __na21253d601aa31a4612b438b {
    public p() {
      FInstanceTypeHandle = typeof( TCompareLedgerEntry).TypeHandle;
    }

    static p() {
      jr = new TCompareLedgerEntry.p();
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof( TCompareLedgerEntry).TypeHandle);
    }

    /// <summary>
    /// Unlike o's factory, this takes no owner and calls TCompareLedgerEntry's parameterless
    /// constructor.
    /// </summary>
    public virtual new object __n44d8890f883820620ec58307() {
      return new TCompareLedgerEntry();
    }
  }

} // TCompareLedgerEntry

}
