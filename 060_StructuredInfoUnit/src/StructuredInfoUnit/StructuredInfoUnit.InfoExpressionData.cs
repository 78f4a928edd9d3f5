/*
 * Wraps one structured data file and evaluates per-cell expressions against it, with typed cell
 * values that know how to compare and format themselves. TStructuredInfo picks an XML or Access
 * reader from the file extension, reads its metadata at construction, and forwards row, column,
 * sort and search requests to that reader. For a column with an expression, it pushes the row and
 * column onto TExpressionHandler's stack, and the handler calls back into EvalParameter for each
 * identifier. Values come back as TCyveviaData subclasses, and CyveviaDataFactory builds them from
 * raw text for a given data type.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Vcl;


namespace StructuredInfoUnit
{
[TUnitNameAttribute("StructuredInfoUnit")]
public partial class TStructuredInfo : IDisposable
{
  /// <summary>
  /// Receives calls for parameters and expressions that are not columns of this file, and supplies
  /// the zip archive name for XML files.
  /// </summary>
  internal TStructuredInfoManager FSIManager ;
  /// <summary>
  /// Created and wired to EvalParameter in the constructor, and freed in Dispose.
  /// </summary>
  internal TExpressionHandler FExprHandler ;
  /// <summary>
  /// Chosen by file extension in the constructor; nearly every getter forwards to it. Dispose sets
  /// it to null.
  /// </summary>
  internal TStructuredInfoReader FReader ;
  internal String FFileName ;
  internal TFormatHandler FFormatHandler ;
  internal TStructuredInfoColumn FIndexedColumn ;
  /// <summary>
  /// Starts as true; this part only stores it and exposes it through UseAccessIndexSort.
  /// </summary>
  internal Boolean FUseAccessIndexSort ;
  /// <summary>
  /// Makes Dispose run its cleanup only once.
  /// </summary>
  protected internal Boolean Disposed_ ;

  internal String GetCaption()
  {
    return FReader.Caption;
  }

  internal String GetMetaData()
  {
    return FReader.GetMetaData();
  }

  internal StructuredInfoMisc.TWidthUnit GetWidthUnit()
  {
    return FReader.WidthUnit;
  }

  /// <summary>
  /// Unlike the other getters, this one returns 0 when no reader exists, for example after Dispose
  /// has set FReader to null.
  /// </summary>
  internal Int32 GetColumnCount()
  {
    if (FReader != null)
        return FReader.ColumnCount;
    else
        return 0;
  }

  internal Int32 GetRowCount()
  {
    return FReader.RowCount;
  }

  /// <summary>
  /// Callback for the expression handler. DataList is the list built in EvalExpression, with the
  /// row at index 0 and the column at index 1. If the identifier names a column of the row's own
  /// data, that cell's value is returned; otherwise the manager resolves it.
  /// </summary>
  internal TCyveviaData EvalParameter(String parameter, TObjectList DataList)
  {
    TStructuredInfoRow Row =null ;
    Int32 IColumn ;
    TStructuredInfoColumn Column =null ;;
    if (DataList != null) 
    {
      Row = (TStructuredInfoRow)DataList.get_Items(0);
      Column = (TStructuredInfoColumn)DataList.get_Items(1);
    } /* if */

    IColumn = Row.SI.GetColumnIndexFromName(parameter);
    if (IColumn >= 0)
        return Row[IColumn].Value;
    else
        return FSIManager.EvalParameter(this, Row, Column, parameter);
  }

  internal TStructuredInfoRow GetRow(Int32 RowIndex)
  {
    return FReader.get_Rows(RowIndex);
  }

  internal TStructuredInfoRow GetKeySortedRow(Int32 RowIndex)
  {
    return FReader.get_KeySortedRows(RowIndex);
  }

  internal TStructuredInfoColumn GetColumn(Int32 ColumnIndex)
  {
    return FReader[ColumnIndex];
  }

  internal Int32 GetSortOnColumnIndex()
  {
    return FReader.SortOnColumnIndex;
  }

  /// <summary>
  /// A negative index falls back to the reader's key column, so -1 restores sorting on the key.
  /// </summary>
  internal void SetSortOnColumnIndex(Int32 ColumnIndex)
  {
    if (ColumnIndex <0)
        FReader.SortOnColumnIndex = FReader.KeyColumnIndex;
    else
        FReader.SortOnColumnIndex = ColumnIndex;
  }

  /// <summary>
  /// A column whose trimmed Expression is non-empty is evaluated by the expression handler. Any
  /// other column is computed by the manager. A null result from either path becomes an empty value
  /// of the column's data type, so callers never get null.
  /// </summary>
  internal TCyveviaData EvalExpression(TStructuredInfoRow Row, TStructuredInfoColumn Column)
  {
    TObjectList DataList =null ;
    TCyveviaData Value ;
    if (!String.IsNullOrEmpty(Borland.Vcl.Units.SysUtils.Trim(Column.Expression))) 
    {
      // Passing false means the list does not own its items, so freeing it in the finally block
      // leaves the row and column alive.
      DataList = new TObjectList(false);
      try
      {
        DataList.Add(Row);
        DataList.Add(Column);
        Value = FExprHandler.Eval(Column.Expression, DataList);
      }
      finally
      {
        DataList.Free();
      } /* try */

    }
    else
    {
      Value = FSIManager.EvalExpression(this, Row, Column);
    } /* if */
    // The factory is given "", so the result is marked empty; for siDouble, for example, it is
    // TDoubleCyveviaData(0.0, true).
    if (Value == null)
        Value = TExpressionHandler.CyveviaDataFactory(TExpressionHandler.MetaClass.Instance, "", Column.DataType);
    return Value;
  }

  internal Boolean GetAscendingSort()
  {
    return FReader.AscendingSort;
  }

  internal void SetAscendingSort( [In] Boolean Value)
  {
    FReader.AscendingSort = Value;
  }

  /// <summary>
  /// Hooking OnEvalParameter before creating the reader means expressions can be evaluated as soon
  /// as the object exists.
  /// </summary>
  protected internal TStructuredInfo( TStructuredInfoManager SIManager,  String FileName,  TFormatHandler FormatHandler) : base()
  {
    FSIManager = SIManager;
    FExprHandler = new TExpressionHandler();
    FExprHandler.OnEvalParameter += EvalParameter;
    FFileName = FileName;
    FFormatHandler = FormatHandler;
    FIndexedColumn = null;
    FUseAccessIndexSort = true;
    // The extension test ignores case, so ".XML" also selects the XML reader. Any other extension
    // is opened as an Access file.
    if (Borland.Vcl.Units.SysUtils.AnsiSameText(Borland.Vcl.Units.SysUtils.ExtractFileExt(FileName), ".xml"))
        FReader = new TXmlStructuredInfoReader(this, SIManager.GetZipArchiveFileName(FileName), FileName);
    else
        FReader = new TAccessStructuredInfoReader(this, FileName);
    // Reading the metadata here makes Caption, the columns and WidthUnit available right after
    // construction.
    FReader.ReadMetadata();
  }

  protected internal TStructuredInfoManager SIManager
  {
    get
    {
        return FSIManager;
    }
  }

  /// <summary>
  /// FreeAndNil takes an Object by reference, so each field is copied to a local, freed, and
  /// written back as null.
  /// </summary>
  public virtual void Dispose()
  {
    if (!Disposed_)
    {
      Object Reader = FReader;
      Borland.Vcl.Units.SysUtils.FreeAndNil(ref Reader);
      FReader = Reader as TStructuredInfoReader;
      Object ExprHandler = FExprHandler;
      Borland.Vcl.Units.SysUtils.FreeAndNil(ref ExprHandler);
      FExprHandler = ExprHandler as TExpressionHandler;
      Disposed_ = true;
    } /* if */
  }

  public Boolean QueryData( [DefaultParameterValue("")]  String Query)
  {
    return FReader.QueryData(Query);
  }

  public TStructuredInfoRow FindRow(String Value, out Int32 RowIndex)
  {
    return FReader.FindRow(Value, out RowIndex);
  }

  public TStructuredInfoRow FindRow(String Value, Int32 ColumnIndex, out Int32 RowIndex)
  {
    return FReader.FindRowFromSearchColumn(Value, ColumnIndex, out RowIndex);
  }

  /// <summary>
  /// Linear scan from row 0 up to RowCount-1. It returns the first row whose cell in SearchInColumn
  /// renders equal to Value, or -1. A null Value and a null cell text both count as "". With
  /// RowCount 0 the upper bound is -1, the loop is skipped, and the result is -1.
  /// </summary>
  public Int32 FindColumnRowindex(String Value, Int32 SearchInColumn)
  {TStructuredInfoRow Row =null ;Int32 Res, RowIndex ;TStructuredInfoCell Cell =null ;;
  Res = -1;
  {
    Int32 StmtTemp;
    RowIndex = 0;
    StmtTemp = FReader.SI.RowCount-1;
    
    // The upper bound is inclusive. The loop exits when the index equals it, before the increment,
    // so it never reads past the last row.
    if (StmtTemp >= RowIndex)
    {
      for (; ; )
      {
        Row = FReader.GetRow(RowIndex);
        // Rows the reader returns as null are skipped rather than compared.
        if (Row != null) 
        {
          Cell = Row[SearchInColumn];
          if ((Cell.ToString() ?? "") == (Value ?? "")) 
          {
            Res = RowIndex;
            break;
          } /* if */
        } /* if */
        if (RowIndex == StmtTemp)
            break;
        ++RowIndex;

      } /* for */
    } /* if */
  }

  return Res;
  }

  public Int32 GetColumnIndexFromName(String ColumnName)
  {
    return FReader.GetColumnIndexFromName(ColumnName);
  }

  /// <summary>
  /// Counts the columns whose Visible flag is set, across indices 0 to ColumnCount-1.
  /// </summary>
  public Int32 GetVisibleColumns()
  {Int32 Counter, I ;;
  Counter = 0;
  {
    Int32 StmtTemp;
    I = 0;
    StmtTemp = FReader.ColumnCount-1;
    
    if (StmtTemp >= I)
    {
      for (; ; )
      {
        if (FReader[I].Visible)
            ++Counter;
        if (I == StmtTemp)
            break;
        ++I;

      } /* for */
    } /* if */
  }

  return Counter;
  }


  [System.ComponentModel.Browsable(false)]
  public Boolean AscendingSort
  {
    get
        {
          return GetAscendingSort();
        }
    [param: In]
    set 
    {
          SetAscendingSort(value);
    }
  }
  [System.ComponentModel.Browsable(false)]
  public String Caption
  {
    get
        {
          return GetCaption();
        }
  }
  [System.ComponentModel.Browsable(false)]
  public String MetaData
  {
    get
        {
          return GetMetaData();
        }
  }
  [System.ComponentModel.Browsable(false)]
  public String Filename
  {
    get
        {
          return FFileName;
        }
  }
  [System.ComponentModel.Browsable(false)]
  public StructuredInfoMisc.TWidthUnit WidthUnit
  {
    get
        {
          return GetWidthUnit();
        }
  }
  [System.ComponentModel.Browsable(false)]
  public Int32 ColumnCount
  {
    get
        {
          return GetColumnCount();
        }
  }
  [System.ComponentModel.Browsable(false)]
  public Int32 RowCount
  {
    get
        {
          return GetRowCount();
        }
  }
  /// <summary>
  /// Exposed under the name Rows; it returns rows in reader order, not key-sorted order.
  /// </summary>
  [IndexerName("Rows")]
  [System.ComponentModel.Browsable(false)]
    public TStructuredInfoRow this[Int32 RowIndex]
  {
    get
        {
          return GetRow(RowIndex);
        }
  }
  /// <summary>
  /// Column access is a plain method rather than a second indexer.
  /// </summary>
  [SpecialName]
  public TStructuredInfoColumn get_Columns(Int32 ColumnIndex)
  {
          return GetColumn(ColumnIndex);
  }
  [System.ComponentModel.Browsable(false)]
  public Int32 SortOnColumnIndex
  {
    get
        {
          return GetSortOnColumnIndex();
        }
    set 
    {
          SetSortOnColumnIndex(value);
    }
  }
  [System.ComponentModel.Browsable(false)]
  public TFormatHandler FormatHandler
  {
    get
        {
          return FFormatHandler;
        }
  }
  [System.ComponentModel.Browsable(false)]
  public Boolean UseAccessIndexSort
  {
    get
        {
          return FUseAccessIndexSort;
        }
    set 
    {
          FUseAccessIndexSort = value;
    }
  }
  public void Free()
  {
    TObjectHelper.Free(this);
  }

  public TClass ClassType()
  {
    return TObjectHelper.ClassType(this);
  }

  [TMethodAttribute(0x4u)]
  public static String ClassName(TStructuredInfo.MetaClass Self)
  {
    return TObjectHelper.ClassName(Self);
  }

  [TMethodAttribute(0x4u)]
  public static Boolean ClassNameIs(TStructuredInfo.MetaClass Self,  [In] String Name)
  {
    return TObjectHelper.ClassNameIs(Self, Name);
  }

  [TMethodAttribute(0x4u)]
  public static TClass ClassParent(TStructuredInfo.MetaClass Self)
  {
    return TObjectHelper.ClassParent(Self);
  }

  [TMethodAttribute(0x4u)]
  public static Type ClassInfo(TStructuredInfo.MetaClass Self)
  {
    return TObjectHelper.ClassInfo(Self);
  }

  [TMethodAttribute(0x4u)]
  public static Boolean InheritsFrom(TStructuredInfo.MetaClass Self,  TClass AClass)
  {
    return TObjectHelper.InheritsFrom(Self, AClass);
  }

  [TMethodAttribute(0x4u)]
  public static System.Reflection.MemberInfo MethodAddress(TStructuredInfo.MetaClass Self,  [In] String AName)
  {
    return TObjectHelper.MethodAddress(Self, AName);
  }

  [TMethodAttribute(0x4u)]
  public static String MethodName(TStructuredInfo.MetaClass Self,  System.Reflection.MemberInfo ACode)
  {
    return TObjectHelper.MethodName(Self, ACode);
  }

  public Object FieldAddress( [In] String AName)
  {
    return TObjectHelper.FieldAddress(this, AName);
  }

  public void Dispatch(ref Object Message)
  {
    TObjectHelper.Dispatch(this, ref Message);
  }


}
[TUnitNameAttribute("StructuredInfoUnit")]
public partial class TExpressionHandler : IDisposable
{
  /// <summary>
  /// Holds at most one handler, because adding to the event replaces it.
  /// </summary>
  internal TEvalExpressionParameter FOnEvalParameter ;
  /// <summary>
  /// Holds the DataList of each Eval call in progress, so identifier callbacks read the list of the
  /// innermost evaluation.
  /// </summary>
  internal TStack FStack ;
  protected internal Boolean Disposed_ ;

  /// <summary>
  /// Resolves an identifier met while parsing by asking the handler for its value, using the
  /// DataList on top of the stack. String, double and boolean values become literals. A null
  /// result, or any other type such as a date, returns null.
  /// </summary>
  internal PsEval.TExpression EvalIdentifier( [In] String Identifier,  PsEval.TParameterList ParameterList)
  {
    TObjectList DataList =null ;;
    TCyveviaData Data ;
    PsEval.TExpression Result =null ;
    Result = null;
    if (FOnEvalParameter != null) 
    {
      DataList = FStack.Peek() as TObjectList;
      Data = FOnEvalParameter(Identifier, DataList);
      if (Data != null) 
      if (Data is TStringCyveviaData) 
          Result = new PsEval.TStringLiteral((Data as TStringCyveviaData).Value); 
      else
      if (Data is TDoubleCyveviaData) 
          Result = new PsEval.TFloatLiteral((Data as TDoubleCyveviaData).Value); 
      else
      if (Data is TBooleanCyveviaData) 
          Result = new PsEval.TBooleanLiteral((Data as TBooleanCyveviaData).Value);
    }
    else
    {
      // Without a handler no identifier can be resolved, so this fails instead of returning null.
      throw new Exception("Can not find parameter, because OnEvalParameter not set");
    } /* if */

    return Result;
  }

  public TExpressionHandler() : base()
  {
    FStack = new TStack();
  }

  public virtual void Dispose()
  {
    if (!Disposed_)
    {
      FStack.Free();
      Disposed_ = true;
    } /* if */
  }

    /// <summary>
    /// The list is pushed before CreateExpression because parsing calls EvalIdentifier, which peeks
    /// at the stack. It is popped after the result is read.
    /// </summary>
    public TCyveviaData Eval(String Expression, TObjectList DataList)
    {
      PsEval.TExpression Expr;
      TCyveviaData Result =null ;
      FStack.Push(DataList);
      Expr = PsEval.Units.PsEval.CreateExpression(Expression, EvalIdentifier);
      if (Expr != null) 
      switch (Expr.ExprType)
      {
        case PsEval.TExprType.etString:
          Result = new TStringCyveviaData(Expr.AsString());
          break;
        case PsEval.TExprType.etFloat:
          Result = new TDoubleCyveviaData(Expr.AsFloat(), false);
          break;
        // A function expression is read as a number.
        case PsEval.TExprType.etFunction:
          Result = new TDoubleCyveviaData(Expr.AsFloat(), false);
          break;
        case PsEval.TExprType.etBoolean:
          Result = new TBooleanCyveviaData(Expr.AsBoolean(), false);
          break;
      } /* switch */

      FStack.Pop();
      return Result;
    }

  /// <summary>
  /// Parses with invariant culture, where only '.' is a decimal point and no thousands separators
  /// are allowed. On success Code is 0. On failure the longest parsable prefix is found, and Code
  /// becomes that prefix length plus one, the 1-based position of the first bad character. Code
  /// stays 1 if no prefix parses. The return value is then 0.0 even when a prefix parsed. For
  /// example, "12,5" fails, "12" parses, and Code is 3.
  /// </summary>
  private static Double ValFloat(String AValue, out Int32 Code)
  {
    NumberStyles Styles = NumberStyles.AllowLeadingWhite | NumberStyles.AllowLeadingSign | NumberStyles.AllowDecimalPoint | NumberStyles.AllowExponent;
    Double AFloat ;Int32 Len ;
    Code = 0;
    if (Double.TryParse(AValue, Styles, CultureInfo.InvariantCulture, out AFloat))
        return AFloat;
    Code = 1;
    for (Len = AValue.Length - 1; Len > 0; --Len)
    {
      if (Double.TryParse(AValue.Substring(0, Len), Styles, CultureInfo.InvariantCulture, out AFloat))
      {
        Code = Len + 1;
        break;
      } /* if */
    } /* for */
    return 0.0;
  }

  [TMethodAttribute(0x4u)]
  public static TCyveviaData CyveviaDataFactory(TExpressionHandler.MetaClass Self, String AValue,  StructuredInfoMisc.TCyveviaDataType DataType)
  {
    TCyveviaData Result =null ;
    Double AFloat ;Int32 Code ;Char ADateSeparator ;String AShortDateFormat ;;
    switch (DataType)
    {
      case StructuredInfoMisc.TCyveviaDataType.siBoolean:
        // Only the exact, case-sensitive text "true" gives true. The value is empty when the
        // trimmed text is empty.
        Result = new TBooleanCyveviaData(AValue == "true", String.IsNullOrEmpty(Borland.Vcl.Units.SysUtils.Trim(AValue)));
        break;
      case StructuredInfoMisc.TCyveviaDataType.siDouble:
        if (!String.IsNullOrEmpty(AValue)) 
        {
          AFloat = ValFloat(AValue, out Code);
          if (Code == 0) 
              Result = new TDoubleCyveviaData(AFloat, false); 
          else if (AValue[Code-1] == ',') 
          {
            AValue = AValue.Remove(Code-1, 1).Insert(Code-1, ".");
            AFloat = ValFloat(AValue, out Code);
            if (Code == 0) 
                Result = new TDoubleCyveviaData(AFloat, false); 
            else
                Result = new TDoubleCyveviaData(0.0, true);
          }
          else
                Result = new TDoubleCyveviaData(0.0, true);
        }
        else
                Result = new TDoubleCyveviaData(0.0, true);
        break;
      case StructuredInfoMisc.TCyveviaDataType.siString:
        Result = new TStringCyveviaData(AValue);
        break;
      case StructuredInfoMisc.TCyveviaDataType.siDate:
        if (!String.IsNullOrEmpty(AValue)) 
        {
          // The global date settings are replaced so StrToDate reads year, month, day separated by
          // '-'. They are restored in finally even if parsing throws, and such an exception still
          // reaches the caller.
          ADateSeparator = Borland.Vcl.Units.SysUtils.DateSeparator[0];
          AShortDateFormat = Borland.Vcl.Units.SysUtils.ShortDateFormat;
          try
          {
            Borland.Vcl.Units.SysUtils.DateSeparator = "-";
            Borland.Vcl.Units.SysUtils.ShortDateFormat = "yyyy/m/d";
            Result = new TDateCyveviaData(Borland.Vcl.Units.SysUtils.StrToDate(AValue), false);
          }
          finally
          {
            Borland.Vcl.Units.SysUtils.DateSeparator = ADateSeparator.ToString();
            Borland.Vcl.Units.SysUtils.ShortDateFormat = AShortDateFormat;
          } /* try */
        }
        else
                Result = new TDateCyveviaData((TDateTime)0, true);
        break;
      case StructuredInfoMisc.TCyveviaDataType.siEMail:
        Result = new TEMailCyveviaData(AValue);
        break;
      case StructuredInfoMisc.TCyveviaDataType.siAnyUri:
        Result = new TAnyUriCyveviaData(AValue);
        break;
    } /* switch */

    return Result;
  }

  /// <summary>
  /// Reads and writes of the handler are synchronized on the instance.
  /// </summary>
  [MethodImplAttribute(MethodImplOptions.Synchronized)]
  public  TEvalExpressionParameter get_OnEvalParameter()
  {
        return FOnEvalParameter;
  }
  [MethodImplAttribute(MethodImplOptions.Synchronized)]
  public void set_OnEvalParameter(TEvalExpressionParameter Value)
  {
        FOnEvalParameter = Value;
  }

  /// <summary>
  /// Single-cast: add overwrites any earlier handler, and remove clears it only if the same
  /// delegate is passed.
  /// </summary>
  [System.ComponentModel.Browsable(false)]
  public event TEvalExpressionParameter OnEvalParameter
  {
    [MethodImplAttribute(MethodImplOptions.Synchronized)]
    add {
           set_OnEvalParameter(value);
    }
    [MethodImplAttribute(MethodImplOptions.Synchronized)]
    remove {
           if (FOnEvalParameter == value)
               set_OnEvalParameter(null);
    }
  }
  public void Free()
  {
    TObjectHelper.Free(this);
  }

  public TClass ClassType()
  {
    return TObjectHelper.ClassType(this);
  }

  [TMethodAttribute(0x4u)]
  public static String ClassName(TExpressionHandler.MetaClass Self)
  {
    return TObjectHelper.ClassName(Self);
  }

  [TMethodAttribute(0x4u)]
  public static Boolean ClassNameIs(TExpressionHandler.MetaClass Self,  [In] String Name)
  {
    return TObjectHelper.ClassNameIs(Self, Name);
  }

  [TMethodAttribute(0x4u)]
  public static TClass ClassParent(TExpressionHandler.MetaClass Self)
  {
    return TObjectHelper.ClassParent(Self);
  }

  [TMethodAttribute(0x4u)]
  public static Type ClassInfo(TExpressionHandler.MetaClass Self)
  {
    return TObjectHelper.ClassInfo(Self);
  }

  [TMethodAttribute(0x4u)]
  public static Boolean InheritsFrom(TExpressionHandler.MetaClass Self,  TClass AClass)
  {
    return TObjectHelper.InheritsFrom(Self, AClass);
  }

  [TMethodAttribute(0x4u)]
  public static System.Reflection.MemberInfo MethodAddress(TExpressionHandler.MetaClass Self,  [In] String AName)
  {
    return TObjectHelper.MethodAddress(Self, AName);
  }

  [TMethodAttribute(0x4u)]
  public static String MethodName(TExpressionHandler.MetaClass Self,  System.Reflection.MemberInfo ACode)
  {
    return TObjectHelper.MethodName(Self, ACode);
  }

  public Object FieldAddress( [In] String AName)
  {
    return TObjectHelper.FieldAddress(this, AName);
  }

  public void Dispatch(ref Object Message)
  {
    TObjectHelper.Dispatch(this, ref Message);
  }


}
[TUnitNameAttribute("StructuredInfoUnit")]
public partial class TStringCyveviaData : TCyveviaData
{
  internal String FValue ;
  public TStringCyveviaData( String AValue) : this( StructuredInfoMisc.TCyveviaDataType.siString, AValue) 
  {
  }

    /// <summary>
    /// A null or empty string marks the value empty.
    /// </summary>
    public TStringCyveviaData(StructuredInfoMisc.TCyveviaDataType DataType, String AValue) : base(DataType, String.IsNullOrEmpty(AValue))
    {
        FValue = AValue;
    }

    /// <summary>
    /// Leaves FValue unset; subclasses using this constructor assign it themselves.
    /// </summary>
    public TStringCyveviaData(StructuredInfoMisc.TCyveviaDataType DataType, Boolean IsEmpty) : base(DataType, IsEmpty)
    {
    }

  /// <summary>
  /// Empty values sort before non-empty ones. Otherwise text is compared ignoring case through
  /// AnsiCompareText. Data is cast to TStringCyveviaData, so both sides are expected to be string
  /// values.
  /// </summary>
  public override Int32 Compare(TCyveviaData Data)
  {
    if (FIsEmpty && !Data.IsEmpty || Borland.Vcl.Units.SysUtils.AnsiCompareText(FValue, ((Data as TStringCyveviaData).Value))< 0) 
        return -1; 
    else if (!FIsEmpty && Data.IsEmpty || Borland.Vcl.Units.SysUtils.AnsiCompareText(FValue, ((Data as TStringCyveviaData).Value))> 0) 
        return 1; 
    else
        return 0;
  }

  /// <summary>
  /// After trimming, empty text equals an empty value and ranks below a non-empty one. A non-empty
  /// text ranks above an empty value; otherwise the comparison ignores case.
  /// </summary>
  public override Int32 Compare(String Data)
  {
    Data = Borland.Vcl.Units.SysUtils.Trim(Data);
    if (String.IsNullOrEmpty(Data)) 
    {
      if (FIsEmpty)
          return 0;
      else
          return 1;
    }
    else if (IsEmpty) 
        return -1;
    else
        return Borland.Vcl.Units.SysUtils.AnsiCompareText(FValue, Data);
  }

  /// <summary>
  /// Returns the raw text; the format handler and format are not used.
  /// </summary>
  public override String ToString(TFormatHandler FormatHandler, String Format)
  {
    return FValue;
  }

  [System.ComponentModel.Browsable(false)]
  public String Value
  {
    get
        {
          return FValue;
        }
  }


}
[TUnitNameAttribute("StructuredInfoUnit")]
public partial class TDoubleCyveviaData : TCyveviaData
{
  internal Double FValue ;
  public TDoubleCyveviaData( Double AValue,  Boolean IsEmpty) : base( StructuredInfoMisc.TCyveviaDataType.siDouble, IsEmpty) 
  {

    FValue = AValue;
  }

  /// <summary>
  /// An empty value sorts before a non-empty one, and two empty values are equal. The numbers are
  /// compared only when both sides are non-empty.
  /// </summary>
  public override Int32 Compare(TCyveviaData Data)
  {
    if (FIsEmpty && !Data.IsEmpty || !FIsEmpty && !Data.IsEmpty && FValue < ((Data as TDoubleCyveviaData).Value)) 
        return -1; 
    else if (!FIsEmpty && Data.IsEmpty || !FIsEmpty && !Data.IsEmpty && FValue > ((Data as TDoubleCyveviaData).Value)) 
        return 1; 
    else
        return 0;
  }

  public override Int32 Compare(String Data)
  {Double AFloat ;
    Data = Borland.Vcl.Units.SysUtils.Trim(Data);
    if (String.IsNullOrEmpty(Data)) 
    {
      if (FIsEmpty)
          return 0;
      else
          return 1;
    }
    else
    {
      try
      {
        // StrToFloat follows the current global number settings, not the invariant culture used by
        // ValFloat. Text it rejects is compared as 0.
        AFloat = Borland.Vcl.Units.SysUtils.StrToFloat(Data);
      }
      catch (Exception)
      {
        AFloat = 0;
      }
      if (IsEmpty || FValue < AFloat) 
          return -1; 
      else if (FValue > AFloat) 
          return 1; 
      else
          return 0;
    } /* if */
  }

  public override String ToString(TFormatHandler FormatHandler, String Format)
  {
    // Empty values print as "", so a stored 0.0 placeholder never appears.
    if (IsEmpty) return "";else return FormatHandler.FormatNumber(FValue, Format);
  }

  [System.ComponentModel.Browsable(false)]
  public Double Value
  {
    get
        {
          return FValue;
        }
  }


}
[TUnitNameAttribute("StructuredInfoUnit")]
public partial class TBooleanCyveviaData : TCyveviaData
{
  internal Boolean FValue ;
  public TBooleanCyveviaData( Boolean AValue,  Boolean IsEmpty) : base( StructuredInfoMisc.TCyveviaDataType.siBoolean, IsEmpty) 
  {

    FValue = AValue;
  }

  public override Int32 Compare(TCyveviaData Data)
  {
    // false ranks below true, and empty values rank before non-empty ones.
    if (FIsEmpty && !Data.IsEmpty || (FValue?0x1u:0x0u)< (((Data as TBooleanCyveviaData).Value)?0x1u:0x0u)) 
        return -1; 
    else if (!FIsEmpty && Data.IsEmpty || (FValue?0x1u:0x0u)> (((Data as TBooleanCyveviaData).Value)?0x1u:0x0u)) 
        return 1; 
    else
        return 0;
  }

  public override Int32 Compare(String Data)
  {Boolean ABoolean =false ;
    Data = Borland.Vcl.Units.SysUtils.Trim(Data);
    if (String.IsNullOrEmpty(Data)) 
    {
      if (FIsEmpty)
          return 0;
      else
          return 1;
    }
    else
    {
      // Only the exact lowercase "yes" counts as true; any other text, including "true", compares
      // as false.
      if (Data == "yes") 
          ABoolean = true;
      else
          ABoolean = false;
      if (IsEmpty || (FValue?0x1u:0x0u)< (ABoolean?0x1u:0x0u)) 
          return -1; 
      else if ((FValue?0x1u:0x0u)> (ABoolean?0x1u:0x0u)) 
          return 1; 
      else
          return 0;
    } /* if */
  }

  /// <summary>
  /// Empty prints as ""; otherwise the format handler turns the boolean into text.
  /// </summary>
  public override String ToString(TFormatHandler FormatHandler, String Format)
  {
    if (IsEmpty) return "";else return FormatHandler.FormatBoolean(FValue, Format);
  }

  [System.ComponentModel.Browsable(false)]
  public Boolean Value
  {
    get
        {
          return FValue;
        }
  }


}
[TUnitNameAttribute("StructuredInfoUnit")]
public partial class TDateCyveviaData : TCyveviaData
{
  internal TDateTime FValue ;
  public TDateCyveviaData( TDateTime AValue,  Boolean IsEmpty) : base( StructuredInfoMisc.TCyveviaDataType.siDate, IsEmpty) 
  {

    FValue = AValue;
  }

  public override Int32 Compare(TCyveviaData Data)
  {
    // Same ordering as the double comparison: empty values first, then by date.
    if (FIsEmpty && !Data.IsEmpty || !FIsEmpty && !Data.IsEmpty && FValue < ((Data as TDateCyveviaData).Value)) 
        return -1; 
    else if (!FIsEmpty && Data.IsEmpty || !FIsEmpty && !Data.IsEmpty && FValue > ((Data as TDateCyveviaData).Value)) 
        return 1; 
    else
        return 0;
  }

  public override Int32 Compare(String Data)
  {TDateTime ADate =(TDateTime)0 ;
    Data = Borland.Vcl.Units.SysUtils.Trim(Data);
    if (String.IsNullOrEmpty(Data)) 
    {
      if (FIsEmpty)
          return 0;
      else
          return 1;
    }
    else
    {
      // StrToDate uses the current global date format here, not the fixed format CyveviaDataFactory
      // uses for reading, so text that cannot be parsed is compared as date 0.
      try
      {
        ADate = Borland.Vcl.Units.SysUtils.StrToDate(Data);
      }
      catch (Exception)
      {
        ADate = (TDateTime)0;
      }
      if (IsEmpty || FValue < ADate) 
          return -1; 
      else if (FValue > ADate) 
          return 1; 
      else
          return 0;
    } /* if */
  }

  /// <summary>
  /// Empty prints as ""; otherwise the date is formatted by the format handler.
  /// </summary>
  public override String ToString(TFormatHandler FormatHandler, String Format)
  {
    if (IsEmpty) return "";else return FormatHandler.FormatDate(FValue, Format);
  }

  [System.ComponentModel.Browsable(false)]
  public TDateTime Value
  {
    get
        {
          return FValue;
        }
  }


}
[TUnitNameAttribute("StructuredInfoUnit")]
public partial class TEMailCyveviaData : TStringCyveviaData
{
  /// <summary>
  /// The empty flag is computed from AValue before FValue is set, because the base constructor used
  /// here does not store the text.
  /// </summary>
  public TEMailCyveviaData( String AValue) : base( StructuredInfoMisc.TCyveviaDataType.siEMail, String.IsNullOrEmpty(AValue)) 
  {

    FValue = AValue;
  }


}
[TUnitNameAttribute("StructuredInfoUnit")]
public partial class TAnyUriCyveviaData : TStringCyveviaData
{
  /// <summary>
  /// Same pattern as TEMailCyveviaData, tagged siAnyUri; comparison and output are those of a plain
  /// string.
  /// </summary>
  public TAnyUriCyveviaData( String AValue) : base( StructuredInfoMisc.TCyveviaDataType.siAnyUri, String.IsNullOrEmpty(AValue)) 
  {

    FValue = AValue;
  }


}
}
