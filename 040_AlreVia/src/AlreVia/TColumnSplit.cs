/*
 * Splits several multi-line strings into columns of lines and reads them back as a grid of cells,
 * padding shorter columns with empty strings. AddColumn stores each column as a string list in
 * FList and raises FMaxRowCount, which GetCell uses as the height of the grid. The AlignTop flag
 * given to the constructor fixes, for the object's lifetime, whether short columns line up at the
 * top or at the bottom.
 */
using System;
using System.ComponentModel;
using System.Reflection;
using Borland.Delphi;
using Borland.Vcl;


// Generated from Delphi unit 'AlreVia'

namespace AlreVia
{
  #region Types

  /// <summary>
  /// Delphi type name: <see cref="TColumnSplit"/>
  /// </summary>
  [TUnitName(@"AlreVia")]
  public partial class TColumnSplit : System.IDisposable
  {
    internal TObjectList FList;
    /// <summary>
    /// True pads short columns below their text; false pads above it, so that every column ends on
    /// the last row.
    /// </summary>
    internal bool FAlignTop;
    /// <summary>
    /// Line count of the longest column added so far; it only grows, since no column is ever
    /// removed.
    /// </summary>
    internal int FMaxRowCount;
    protected internal bool Disposed_;
    internal string GetCell(int Row, int Col)
    {
      string _Result = default(string);
      int I = 0;
      if (FAlignTop) {
        if (((TStringList)FList.get_Items(Col)).Count < Row + 1) _Result = "";
        else _Result = ((TStringList)FList.get_Items(Col)).get_Strings(Row);
      } else {
        I = MaxRowCount - ((TStringList)FList.get_Items(Col)).Count;
        if (Row < I) _Result = "";
        else _Result = ((TStringList)FList.get_Items(Col)).get_Strings(Row - I);
      }
      return _Result;
    }
    
    internal string GetColumn(int I)
    {
      // Returns the lines joined again by the string list, so line breaks can differ from the
      // string passed to AddColumn.
      return ((TStringList)FList.get_Items(I)).Text;
    }
    
    internal int GetColumnCount()
    {
      return FList.Count;
    }
    
    public TColumnSplit(bool AlignTop) : base()
    {
      FList = new TObjectList();
      FAlignTop = AlignTop;
    }
    
    public virtual void Dispose()
    {
      // The Disposed_ flag makes repeated calls harmless, because FList is freed only on the first
      // one.
      if (!Disposed_) {
        FList.Free();
        Disposed_ = true;
      }
    }
    
    public void AddColumn(string S)
    {
      TStringList Lines = new TStringList();
      // Assigning Text splits S at its line breaks, one list entry per line; an empty S gives a
      // column with no lines, and all its cells read as empty.
      Lines.Text = S;
      FList.Add(Lines);
      FMaxRowCount = Borland.Vcl.Units.Math.Max(Lines.Count, FMaxRowCount);
    }
    
    [System.Runtime.CompilerServices.IndexerName(@"Cell")]
    [Browsable(false)]
    public string this[int Row, int Col]
    {
      get
      {
        return GetCell(Row, Col);
      }
    }
    
    public string get_Column(int I)
    {
      return GetColumn(I);
    }
    
    [Browsable(false)]
    public int ColumnCount
    {
      get
      {
        return GetColumnCount();
      }
    }
    
    [Browsable(false)]
    public int MaxRowCount
    {
      get
      {
        return FMaxRowCount;
      }
    }
    
    static TColumnSplit()
    {
      // Makes sure the unit's class constructor has run before this type is first used.
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(AlreVia.Units.AlreVia).TypeHandle);
    }
    
    public void Free()
    {
      TObjectHelper.Free(this);
    }
    
    /// <returns><see cref="TClass"/></returns>
    public TClass ClassType()
    {
      return TObjectHelper.ClassType(this);
    }
    
    [TMethod(TMethodKind.mkClassFunction)]
    public static string ClassName(MetaClass Self)
    {
      return TObjectHelper.ClassName(Self);
    }
    
    [TMethod(TMethodKind.mkClassFunction)]
    public static bool ClassNameIs(MetaClass Self, string Name)
    {
      return TObjectHelper.ClassNameIs(Self, Name);
    }
    
    /// <returns><see cref="TClass"/></returns>
    [TMethod(TMethodKind.mkClassFunction)]
    public static TClass ClassParent(MetaClass Self)
    {
      return TObjectHelper.ClassParent(Self);
    }
    
    [TMethod(TMethodKind.mkClassFunction)]
    public static System.Type ClassInfo(MetaClass Self)
    {
      return TObjectHelper.ClassInfo(Self);
    }
    
    [TMethod(TMethodKind.mkClassFunction)]
    public static bool InheritsFrom(MetaClass Self, TClass AClass)
    {
      return TObjectHelper.InheritsFrom(Self, AClass);
    }
    
    [TMethod(TMethodKind.mkClassFunction)]
    public static MemberInfo MethodAddress(MetaClass Self, string AName)
    {
      return TObjectHelper.MethodAddress(Self, AName);
    }
    
    [TMethod(TMethodKind.mkClassFunction)]
    public static string MethodName(MetaClass Self, MemberInfo ACode)
    {
      return TObjectHelper.MethodName(Self, ACode);
    }
    
    public object FieldAddress(string AName)
    {
      return TObjectHelper.FieldAddress(this, AName);
    }
    
    public void Dispatch(ref object Message)
    {
      TObjectHelper.Dispatch(this, ref Message);
    }
  }
  
  #endregion
}
