/*
 * Collects the TWpFile entries chosen by a caller, together with an AllFiles flag that the caller
 * sets independently of the entries. The entries live in a TObjectList that the constructor
 * creates and Dispose frees once; Disposed_ prevents a second free. Entries are read back by index
 * through the Selections indexer. Count is a method here, not a property.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using System.ComponentModel;
using Borland.Delphi;
using Borland.Vcl;

namespace WpSelectionListUnit
{
  [TUnitNameAttribute("WpSelectionListUnit")]
  public partial class TWpSelectionList : System.IDisposable
  {
    /// <summary>
    /// Starts false. Nothing in this class ties it to the number of entries in FList.
    /// </summary>
    internal bool FAllFiles;
    internal TObjectList FList;
    protected internal bool Disposed_;

    /// <summary>
    /// The as cast yields null if the stored object is not a TWpFile. An index outside 0 to
    /// Count()-1 is handled by TObjectList, not checked here.
    /// </summary>
    internal WpFileUnit.TWpFile GetSelection(int I)
    {
      return FList[I] as WpFileUnit.TWpFile;
    }

    public TWpSelectionList()
    {
      FAllFiles = false;
      FList = new TObjectList();
    }

    /// <summary>
    /// Only the first call frees FList; later calls find Disposed_ set and do nothing. Add, Count
    /// and the indexer must not be used after disposal.
    /// </summary>
    public virtual void Dispose()
    {
      if (!Disposed_)
      {
        FList.Free();
        Disposed_ = true;
      }
    }

    /// <summary>
    /// There is no null or duplicate check, so the same file can be added more than once.
    /// </summary>
    public void Add(WpFileUnit.TWpFile WpTemplate)
    {
      FList.Add(WpTemplate);
    }

    public int Count()
    {
      return FList.Count;
    }

    [System.ComponentModel.Browsable(false)]

    public bool AllFiles
    {
      get
      {
        return FAllFiles;
      }
    
      set
      {
        FAllFiles = value;
      }
    }

    [IndexerNameAttribute("Selections")]
    [System.ComponentModel.Browsable(false)]

    public WpFileUnit.TWpFile this[int I]
    {
      get
      {
        return GetSelection(I);
      }
    }

    public void Free()
    {
      TObjectHelper.Free(this);
    }

    [return: TAliasTypeAttribute(typeof(__na21253d601aa31a4612b438b))]

    public __na21253d601aa31a4612b438b ClassType()
    {
      return TObjectHelper.ClassType(this);
    }

    [TMethodAttribute(4u)]
    public static string ClassName(MetaClass Self)
    {
      return TObjectHelper.ClassName(Self);
    }

    [TMethodAttribute(4u)]
    public static bool ClassNameIs(MetaClass Self, [In] string Name)
    {
      return TObjectHelper.ClassNameIs(Self, Name);
    }

    [TMethodAttribute(4u)]
    [return: TAliasTypeAttribute(typeof(__na21253d601aa31a4612b438b))]

    public static __na21253d601aa31a4612b438b ClassParent(MetaClass Self)
    {
      return TObjectHelper.ClassParent(Self);
    }

    [TMethodAttribute(4u)]
    public static System.Type ClassInfo(MetaClass Self)
    {
      return TObjectHelper.ClassInfo(Self);
    }

    [TMethodAttribute(4u)]
    public static bool InheritsFrom(MetaClass Self, __na21253d601aa31a4612b438b AClass)
    {
      return TObjectHelper.InheritsFrom(Self, AClass);
    }

    [TMethodAttribute(4u)]
    public static System.Reflection.MemberInfo MethodAddress(MetaClass Self, [In] string AName)
    {
      return TObjectHelper.MethodAddress(Self, AName);
    }

    [TMethodAttribute(4u)]
    public static string MethodName(MetaClass Self, System.Reflection.MemberInfo ACode)
    {
      return TObjectHelper.MethodName(Self, ACode);
    }

    public object FieldAddress([In] string AName)
    {
      return TObjectHelper.FieldAddress(this, AName);
    }

    public void Dispatch(ref object Message)
    {
      TObjectHelper.Dispatch(this, ref Message);
    }
  }
}
