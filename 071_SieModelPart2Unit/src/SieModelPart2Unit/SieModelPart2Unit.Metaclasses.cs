/*
 * Adds the companions for the object, object-type and account collections, following the
 * sorted-list form. Each nested class derives from TSieModelSortedList.m and records its outer
 * collection's handle with m.jo as parent. Each saves one instance of itself from its static
 * constructor, forces the outer collection's initializer, and offers an owner-taking factory that
 * builds a new collection.
 */
namespace SieModelPart2Unit {
using System.ComponentModel;
using Borland.Delphi;
using Borland.Vcl;
using SieModelPart2Unit.Units;
using SieModelSortedListUnit;
using SieModelLedgerEntryUnit;
using SieModelJournalEntryUnit;

[Borland.Delphi.TUnitName("SieModelPart2Unit")]
public partial class TSieObjectCollection : TSieModelSortedList {

  [System.Runtime.InteropServices.ComVisible(false)]
  [System.CLSCompliant(false)]
  public partial class au : TSieModelSortedList.m {
    /// <summary>
    /// This overwrites what m's constructor set just before. Without the FClassParent line, au
    /// would keep the parent value that m's constructor assigns.
    /// </summary>
    public au() {
      FInstanceTypeHandle = typeof( TSieObjectCollection).TypeHandle;
      FClassParent = SieModelSortedListUnit.TSieModelSortedList.m.jo;
    }

    /// <summary>
    /// The instance goes into kv, and then TSieObjectCollection's initializer is forced. Keep this
    /// order so the stored instance exists while that initializer runs.
    /// </summary>
    static au() {
      kv = new TSieObjectCollection.au();
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof( TSieObjectCollection).TypeHandle);
    }

    public virtual new object __n44d8890f883820620ec58307([System.Runtime.InteropServices.DefaultParameterValue(null)]System.ComponentModel.Component AOwner) {
      return new TSieObjectCollection(AOwner);
    }
  }

}

[Borland.Delphi.TUnitName("SieModelPart2Unit")]
public partial class TSieObjectTypeCollection : TSieModelSortedList {

  [System.Runtime.InteropServices.ComVisible(false)]
  [System.CLSCompliant(false)]
  public partial class av : TSieModelSortedList.m {
    public av() {
      FInstanceTypeHandle = typeof( TSieObjectTypeCollection).TypeHandle;
      FClassParent = SieModelSortedListUnit.TSieModelSortedList.m.jo;
    }

    static av() {
      kw = new TSieObjectTypeCollection.av();
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof( TSieObjectTypeCollection).TypeHandle);
    }

    public virtual new object __n44d8890f883820620ec58307([System.Runtime.InteropServices.DefaultParameterValue(null)]System.ComponentModel.Component AOwner) {
      return new TSieObjectTypeCollection(AOwner);
    }
  }

}

[Borland.Delphi.TUnitName("SieModelPart2Unit")]
public partial class TAccountCollection : TSieModelSortedList {

  [System.Runtime.InteropServices.ComVisible(false)]
  [System.CLSCompliant(false)]
  public partial class aw : TSieModelSortedList.m {
    public aw() {
      FInstanceTypeHandle = typeof( TAccountCollection).TypeHandle;
      FClassParent = SieModelSortedListUnit.TSieModelSortedList.m.jo;
    }

    static aw() {
      kx = new TAccountCollection.aw();
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof( TAccountCollection).TypeHandle);
    }

    /// <summary>
    /// A null AOwner reaches TAccountCollection's constructor unchanged; what an ownerless
    /// collection does is up to that constructor.
    /// </summary>
    public virtual new object __n44d8890f883820620ec58307([System.Runtime.InteropServices.DefaultParameterValue(null)]System.ComponentModel.Component AOwner) {
      return new TAccountCollection(AOwner);
    }
  }

} // TAccountCollection

}
