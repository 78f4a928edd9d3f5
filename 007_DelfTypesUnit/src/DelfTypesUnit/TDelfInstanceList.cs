/*
 * Keeps integer instance numbers, each wrapped in a TIntegerObject, in a sorted list whose
 * ordering comes from Compare, which the constructor hands to that list. Add passes each number to
 * the list's AddElseRemove, the indexer and Count read the list, and Dispose frees it once.
 */
using Borland.Delphi;
using Borland.Vcl;
using SortedObjectListUnit;
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using SimpleObjects;
using Borland.Vcl.Units;
using Borland.Delphi.Units;

namespace DelfTypesUnit
{
  [TUnitName("DelfTypesUnit")]
  public partial class TDelfInstanceList : System.IDisposable
  {
    internal SortedObjectListUnit.TSortedObjectList FList;

    protected internal bool Disposed_ = false;

    internal int GetInstance(int Index)
    {
      return ((SimpleObjects.TIntegerObject)FList.get_Items(Index))
        .Value;
    }

    /// <summary>
    /// Sorts by difference: comparing 3 with 7 gives -4, so 3 comes first.
    /// </summary>
    internal int Compare(object Obj1, object Obj2)
    {
      return ((SimpleObjects.TIntegerObject)Obj1).Value - 
        ((SimpleObjects.TIntegerObject)Obj2).Value;
    }

    internal int GetCount()
    {
      return FList.Count;
    }

    public TDelfInstanceList()
    {
      FList = new SortedObjectListUnit.TSortedObjectList(new SortedObjectListUnit
        .TCompareEvent(Compare));
    }

public virtual void Dispose()
{
  // The flag makes a repeated Dispose skip freeing the list again.
  if (!Disposed_)
  {
FList.Free();
    Disposed_ = true;
  }
}

    public void Add(int Instance)
    {
      FList.AddElseRemove(new TIntegerObject(Instance));
    }

    [IndexerName("Instance")]
    [Browsable(false)]
    public int this[int Index]
    {
      get
      {
        return GetInstance(Index);
      }
    }

    [Browsable(false)]
public int Count
{
      get
      {
        return GetCount();
      }
}
  }
}
