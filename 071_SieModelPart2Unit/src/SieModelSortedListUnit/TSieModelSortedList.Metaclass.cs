/*
 * Gives TSieModelSortedList its companion m. Every sorted-list companion in this document extends
 * m and takes its shared instance, jo, as parent.
 */
namespace SieModelSortedListUnit {
using System.ComponentModel;
using Borland.Delphi;
using Borland.Vcl;
using SortedObjectListUnit;

[Borland.Delphi.TUnitName("SieModelSortedListUnit")]
public partial class TSieModelSortedList : TSortedObjectList {

  [System.CLSCompliant(false)]
  [System.Runtime.InteropServices.ComVisible(false)]
  public partial class m : TSortedObjectList.__nfc644e9d1568c363e14b4e80 {
    public m() {
      FInstanceTypeHandle = typeof( TSieModelSortedList).TypeHandle;
      FClassParent = SortedObjectListUnit.TSortedObjectList.__nfc644e9d1568c363e14b4e80.__nb235c1e93c71e7796b98d39c;
    }

    /// <summary>
    /// jo is assigned here, so the first read of m.jo from a subclass companion's constructor runs
    /// this initializer and receives a ready instance. The new m() made here reads no jo itself.
    /// </summary>
    static m() {
      jo = new TSieModelSortedList.m();
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof( TSieModelSortedList).TypeHandle);
    }

    public virtual object __n44d8890f883820620ec58307([System.Runtime.InteropServices.DefaultParameterValue(null)]Component AOwner) {
      return new TSieModelSortedList(AOwner);
    }
  }

  } // TSieModelSortedList

}
