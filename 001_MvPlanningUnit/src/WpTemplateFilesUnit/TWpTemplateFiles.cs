/*
 * Keeps the available template files as an indexed list of TWpFile and supports lookup by GUID.
 * Find scans from the start and returns the index of the first match or -1, and FindFile turns
 * that index into the item or null. The TObjectList is created in the constructor and released
 * once in Dispose, guarded by Disposed_.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using System.ComponentModel;
using Borland.Delphi;
using Borland.Vcl;

namespace WpTemplateFilesUnit
{
  [TUnitNameAttribute("WpTemplateFilesUnit")]
  public partial class TWpTemplateFiles : System.IDisposable
  {
    internal TObjectList FFileList;
    protected internal bool Disposed_;

    internal int GetCount()
    {
      return FFileList.Count;
    }

    internal WpFileUnit.TWpFile GetItem(int I)
    {
      return FFileList[I] as WpFileUnit.TWpFile;
    }

    public TWpTemplateFiles()
    {
      FFileList = new TObjectList();
    }

    public virtual void Dispose()
    {
      if (!Disposed_)
      {
        FFileList.Free();
        Disposed_ = true;
      }
    }

    public void Clear()
    {
      FFileList.Clear();
    }

    public void Add(WpFileUnit.TWpFile WpFile)
    {
      FFileList.Add(WpFile);
    }

    /// <summary>
    /// Items after Index move down by one, so indices obtained earlier from Find can point at a
    /// different file after a Delete or Clear.
    /// </summary>
    public void Delete(int Index)
    {
      FFileList.Delete(Index);
    }

    /// <summary>
    /// Each item's Guid is compared with the argument by a System unit routine, and a result of 0
    /// counts as a match. With items whose Guids are A, B, B, Find("B") returns 1.
    /// </summary>
    public int Find(string Guid)
    {
      int Result = -1;
      // On an empty list Last is -1, the loop body never runs, and Result stays -1.
      int Last = Count - 1;

      for (int I = 0; I <= Last; I++)
      {
        if (Borland.Delphi.Units.System.__n5c13c701d68c16d38d30a747(this[I].Guid, Guid) == 0)
        {
          Result = I;
          // Stopping at the first hit means duplicates later in the list are never returned.
          break;
        }
      }

      return Result;
    }

    /// <summary>
    /// Returns null instead of raising an error when no item has this Guid, so callers must check
    /// the result.
    /// </summary>
    public WpFileUnit.TWpFile FindFile(string Guid)
    {
      int Index = Find(Guid);

      if (Index >= 0)
      {
        return this[Index];
      }
      else
      {
        return null;
      }
    }

    /// <summary>
    /// Reads through GetItem, so a non-TWpFile entry comes back as null. The index is not
    /// range-checked here.
    /// </summary>
    [IndexerNameAttribute("Items")]
    [System.ComponentModel.Browsable(false)]

    public WpFileUnit.TWpFile this[int I]
    {
      get
      {
        return GetItem(I);
      }
    }

    [System.ComponentModel.Browsable(false)]

    public int Count
    {
      get
      {
        return GetCount();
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
