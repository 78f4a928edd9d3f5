/*
 * Gives TJournalEntryCollection and TCompareJournalEntry nested companion classes. Each companion
 * stamps its outer type's handle, keeps one instance of itself created in its static constructor,
 * forces the outer type's initializer, and builds new outer objects on request. Only the
 * collection's companion, ao, also takes TSieModelSortedList.m.jo as its parent.
 */
namespace SieModelJournalEntryUnit {
using System.ComponentModel;
using Borland.Delphi;
using Borland.Vcl;
using SieModelSortedListUnit;

[Borland.Delphi.TUnitName("SieModelJournalEntryUnit")]
public partial class TJournalEntryCollection : TSieModelSortedList {

  [System.Runtime.InteropServices.ComVisible(false)]
  [System.CLSCompliant(false)]
  public partial class ao : TSieModelSortedList.m {
    public ao() {
      FInstanceTypeHandle = typeof( TJournalEntryCollection).TypeHandle;
      FClassParent = SieModelSortedListUnit.TSieModelSortedList.m.jo;
    }

    static ao() {
      kq = new TJournalEntryCollection.ao();
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof( TJournalEntryCollection).TypeHandle);
    }

    /// <summary>
    /// This is declared new rather than override, so it gets a slot of its own. Only a call through
    /// an ao-typed reference reaches it. A call through a TSieModelSortedList.m reference runs m's
    /// factory instead and yields a plain TSieModelSortedList.
    /// </summary>
    public virtual new object __n44d8890f883820620ec58307([System.Runtime.InteropServices.DefaultParameterValue(null)]System.ComponentModel.Component AOwner) {
      return new TJournalEntryCollection(AOwner);
    }
  }

}

[Borland.Delphi.TUnitName("SieModelJournalEntryUnit")]
public partial class TCompareJournalEntry {

  [System.Runtime.InteropServices.ComVisible(false)]
  [System.CLSCompliant(false)]
  public partial class ap : __na21253d601aa31a4612b438b {
    public ap() {
      FInstanceTypeHandle = typeof( TCompareJournalEntry).TypeHandle;
    }

    static ap() {
      kr = new TCompareJournalEntry.ap();
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof( TCompareJournalEntry).TypeHandle);
    }

    public virtual new object __n44d8890f883820620ec58307() {
      return new TCompareJournalEntry();
    }
  }

} // TCompareJournalEntry

}
