/*
 * Keeps a registry of external functions that rules files can call, and wraps each call around its
 * binary message argument. TDelfExternalFunctionManager is a lazily created shared instance. It
 * holds a sorted, case-insensitive TStringList that maps each function's name to the
 * TDelfExternalFunction object holding its code. A caller finds an entry by name and invokes its
 * DispatchFunction with a TDelfExternalParamAndResult built around a TBinMsgArgObj. That object's
 * data list carries the function name at index 0 and the arguments after it. The function must
 * read its parameters before setting a result, because every result setter clears the list and
 * writes the result into slot 0.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using Borland.Vcl;
using Borland.Delphi;
using Borland.Delphi.System;
using Borland.Delphi.ObjPas;
using Borland.Vcl.Units;
using Borland.Vcl.Controls;
using Borland.Vcl.ComCtrls;
using Borland.Vcl.Graphics;
using Borland.Delphi.Consts;
using Borland.Vcl.StdCtrls;
using Borland.Vcl.Grids;
using Borland.Vcl.XMLDoc;
using Borland.Vcl.XMLIntF;
using Borland.Vcl.Forms;
using Borland.Vcl.ExtCtrls;
using Borland.Vcl.Types;
using Borland.Vcl.XMLSchema;
using Borland.Vcl.Classes;
using DelfTypesUnit;
using DelfEncodedUnit;

namespace DelfExternalFunctionUnit {
/// <summary>
/// Class: TDelfExternalFunctionManager, used for registration of external functions, and dispatch of
/// external function during Execute phase. The functions can be called from rules files in the Delf
/// application.
/// </summary>
[Borland.Delphi.TUnitName("DelfExternalFunctionUnit")]
public partial class TDelfExternalFunctionManager : IDisposable  {
#region inline members
  /// <summary>
  /// Shared instance handed out by GetInstance; it stays null until the first call.
  /// </summary>
  internal static TDelfExternalFunctionManager FManager;
#endregion

#region protected/internal members
  /// <summary>
  /// Sorted name list whose Objects hold the registered functions; the manager owns those objects
  /// and frees them in Delete and Dispose.
  /// </summary>
  internal TStringList FList;
  /// <summary>
  /// Only read and written through the NoDispatch property within this class.
  /// </summary>
  internal bool FNoDispatch;
  internal TDelfExternalFunctionDispatchDebugEvent FBeforeDispatch; //deprecated - not used anymore (Add it, but don't use it) - because it could destroy the functionality ([Use External function/ Don't use external function])
  internal TDelfExternalFunctionDispatchDebugEvent FAfterDispatch;  //deprecated - not used anymore (Add it, but don't use it) - because it could destroy the functionality ([Use External function/ Don't use external function])

  internal int  GetCount() {
    // GetCount: Integer;
    return FList.Count;
  }

  /// <summary>
  /// Positions follow the sorted name order, not the order of Add; the as cast yields null if the
  /// stored object is not a TDelfExternalFunction.
  /// </summary>
  internal TDelfExternalFunction  GetItems(int I) {
    // GetItems: TDelfExternalFunction;
    return FList.get_Objects(I) as TDelfExternalFunction;
  }

#endregion
  protected internal bool Disposed_;

  public TDelfExternalFunctionManager() : base (){
    // .ctor
    
    FList = new TStringList();
    // With dupError on a sorted list, adding a second function under an existing name raises an
    // exception instead of replacing or duplicating the entry.
    FList.Duplicates = TDuplicates.dupError;
    FList.Sorted = true;
    // Case-insensitive comparison means the names Sum and SUM count as the same entry.
    FList.CaseSensitive = false;
    FBeforeDispatch = null;
    FAfterDispatch = null;
    
  }


  /// <summary>
  /// Frees every registered function, walking from the last index down so removals do not shift
  /// entries still to be visited, then frees the list; Disposed_ makes a second call do nothing.
  /// </summary>
  public virtual void Dispose() {
    // destructor Destroy; override;
    if (!Disposed_) {
      // Delete objects - in List
      for (int I = FList.Count - 1; I >= 0; I--)
        Delete(I);

      FList.Free();
      Disposed_ = true;
    }
  }

  /// <summary>
  /// Registers under the function's Name, which its constructor upper-cased; from here on the
  /// manager owns the object and frees it on Delete or Dispose.
  /// </summary>
  public void Add(TDelfExternalFunction ExternalFunction) {
    // Add: procedure(ExternalFunction: TDelfExternalFunction); overload;
    
    FList.AddObject(ExternalFunction.Name, ExternalFunction);
  }

  /// <summary>
  /// Wraps a plain event handler in a TExternalFunctionEvent so it registers like any other
  /// function; a duplicate name raises from the list as in the other overload.
  /// </summary>
  public void Add([System.Runtime.InteropServices.In()] string Name, TDelfExternalFunctionEvent Event) {
    // Add: procedure(Name: string; Event: TDelfExternalFunctionEvent); overload;
    TExternalFunctionEvent NewExternalFunction;
    
    NewExternalFunction = new TExternalFunctionEvent(Name, Event);
    Add(NewExternalFunction);
  }

  /// <summary>
  /// Frees the function object before removing its entry, so a reference the caller still holds
  /// must not be used afterwards; Index must lie in 0..Count-1.
  /// </summary>
  public void Delete(int Index) {
    // Delete: procedure(Index: Integer); overload;
    
    TObjectHelper.Free(FList.get_Objects(Index));
    FList.Delete(Index);
  }

  /// <summary>
  /// Removing a name that is not registered does nothing, because Find then returns -1.
  /// </summary>
  public void Delete(string Name) {
    // Delete: procedure(Name: string); overload;
    int I;
    
    I = Find(Name);
    if (I != -1)
      Delete(I);
  }

  /// <summary>
  /// Upper-cases the name before the binary search, so looking up sum finds SUM; returns the list
  /// position, or -1 when absent, which callers must test before indexing.
  /// </summary>
  public int Find([System.Runtime.InteropServices.In()] string Name) {
    // Find: function(Name: string): Integer;
    int Result = -1;
    
    // TStringList.Find leaves the insertion point in Result when the name is missing, so that
    // value is overwritten with -1.
    if (!FList.Find(SysUtils.AnsiUpperCase(Name), ref Result))
      Result = -1;
    return Result;
  }

  /// <summary><para>
  /// Deprecated! - not used anymore (Add it, but don't use it) - because it could destroy the
  /// functionality ([Use External function/ <br/>
  /// Don't use external function])
  /// </para></summary>
  [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
  public TDelfExternalFunctionDispatchDebugEvent get_OnBeforeDispatch() {
    return FBeforeDispatch;
  }

  [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
  public void set_OnBeforeDispatch(TDelfExternalFunctionDispatchDebugEvent Value) {
    FBeforeDispatch = Value;
  }

  /// <summary><para>
  /// Deprecated! - not used anymore (Add it, but don't use it) - because it could destroy the
  /// functionality ([Use External function/ <br/>
  /// Don't use external function])
  /// </para></summary>
  [System.ComponentModel.Browsable(false)]
  public event TDelfExternalFunctionDispatchDebugEvent OnBeforeDispatch {
    // Adding stores only this handler, replacing any earlier one rather than combining delegates.
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
    add {
      set_OnBeforeDispatch(value);
    }
    // Removing clears the handler whatever delegate is passed.
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
    remove {
      set_OnBeforeDispatch(null);
    }
  }

  [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
  public TDelfExternalFunctionDispatchDebugEvent get_OnAfterDispatch() {
    return FAfterDispatch;
  }

  [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
  public void set_OnAfterDispatch(TDelfExternalFunctionDispatchDebugEvent Value) {
    FAfterDispatch = Value;
  }

  /// <summary><para>
  /// Deprecated! - not used anymore (Add it, but don't use it) - because it could destroy the
  /// functionality ([Use External function/ <br/>
  /// Don't use external function])
  /// </para></summary>
  [System.ComponentModel.Browsable(false)]
  public event TDelfExternalFunctionDispatchDebugEvent OnAfterDispatch {
    // Same single-handler behaviour as OnBeforeDispatch: add replaces the handler, remove clears
    // it.
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
    add {
      set_OnAfterDispatch(value);
    }
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
    remove {
      set_OnAfterDispatch(null);
    }
  }
  [System.ComponentModel.Browsable(false)]
  public int Count { get { return GetCount(); } }

  [System.ComponentModel.Browsable(false)]
  [System.Runtime.CompilerServices.IndexerName("Items")]
  public TDelfExternalFunction this[int I] { get { return GetItems(I); } }

  [System.ComponentModel.Browsable(false)]
  public bool NoDispatch {
    get { return FNoDispatch; }

    set { FNoDispatch = value; }
  }
  
  #region Public
  /// <summary>
  /// Creates the shared manager on first call and returns the same object afterwards; nothing in
  /// this class resets FManager, so registrations persist across calls.
  /// </summary>
  public static TDelfExternalFunctionManager GetInstance() {
    // GetInstance: TDelfExternalFunctionManager;
    
    if (FManager == null)
      FManager = new TDelfExternalFunctionManager();
    return FManager;
  }
 #endregion

  #region TObject
  public void Free() { TObjectHelper.Free(this); }
  [return: Borland.Delphi.TAliasType(typeof(Borland.Delphi.__na21253d601aa31a4612b438b))]
  public Borland.Delphi.__na21253d601aa31a4612b438b ClassType() { return TObjectHelper.ClassType(this); }
  [TMethod(4u)]
  public static string ClassName(TDelfExternalFunctionManager.MetaClass Self) { return TObjectHelper.ClassName(Self); }
  [TMethod(4u)]
  public static bool ClassNameIs(TDelfExternalFunctionManager.MetaClass Self, [System.Runtime.InteropServices.In()] string Name) { return TObjectHelper.ClassNameIs(Self, Name); }
  [TMethod(4u)]
  [return: Borland.Delphi.TAliasType(typeof(Borland.Delphi.__na21253d601aa31a4612b438b))]
  public static Borland.Delphi.__na21253d601aa31a4612b438b ClassParent(TDelfExternalFunctionManager.MetaClass Self) { return TObjectHelper.ClassParent(Self); }
  [TMethod(4u)]
  public static Type ClassInfo(TDelfExternalFunctionManager.MetaClass Self) { return TObjectHelper.ClassInfo(Self); }
  [TMethod(4u)]
  public static bool InheritsFrom(TDelfExternalFunctionManager.MetaClass Self, Borland.Delphi.__na21253d601aa31a4612b438b AClass) { return TObjectHelper.InheritsFrom(Self, AClass); }
  [TMethod(4u)]
  public static System.Reflection.MemberInfo MethodAddress(TDelfExternalFunctionManager.MetaClass Self, [System.Runtime.InteropServices.In()] string AName) { return TObjectHelper.MethodAddress(Self, AName); }
  [TMethod(4u)]
  public static string MethodName(TDelfExternalFunctionManager.MetaClass Self, System.Reflection.MemberInfo ACode) { return TObjectHelper.MethodName(Self, ACode); }
  public object FieldAddress([System.Runtime.InteropServices.In()] string AName) { return TObjectHelper.FieldAddress(this, AName); }
  public void Dispatch(ref object Message) { TObjectHelper.Dispatch(this, ref Message); }
  #endregion
}

[Borland.Delphi.TUnitName("DelfExternalFunctionUnit")]
public abstract partial class TDelfExternalFunction   {
#region protected/internal members
  private string FName;
#endregion
  /// <summary>
  /// Each concrete function overrides this to read its arguments from ParamAndResult and write its
  /// result back into the same object.
  /// </summary>
  public abstract void DispatchFunction(TDelfExternalParamAndResult ParamAndResult) ;

  /// <summary>
  /// Stores the name upper-cased so names given in any case register and look up alike; for
  /// example, a name of Sum is stored as SUM.
  /// </summary>
  public TDelfExternalFunction([System.Runtime.InteropServices.In()] string Name) : base (){
    // constructor Create;
    
    FName = SysUtils.AnsiUpperCase(Name);
  }


  [System.ComponentModel.Browsable(false)]
  public string Name {
    get { return FName; }

    // Unlike the constructor, the setter stores the value with its case unchanged.
    set { FName = value; }
  }

  #region TObject
  public void Free() { TObjectHelper.Free(this); }
  [return: Borland.Delphi.TAliasType(typeof(Borland.Delphi.__na21253d601aa31a4612b438b))]
  public Borland.Delphi.__na21253d601aa31a4612b438b ClassType() { return TObjectHelper.ClassType(this); }
  [TMethod(4u)]
  public static string ClassName(TDelfExternalFunction.MetaClass Self) { return TObjectHelper.ClassName(Self); }
  [TMethod(4u)]
  public static bool ClassNameIs(TDelfExternalFunction.MetaClass Self, [System.Runtime.InteropServices.In()] string Name) { return TObjectHelper.ClassNameIs(Self, Name); }
  [TMethod(4u)]
  [return: Borland.Delphi.TAliasType(typeof(Borland.Delphi.__na21253d601aa31a4612b438b))]
  public static Borland.Delphi.__na21253d601aa31a4612b438b ClassParent(TDelfExternalFunction.MetaClass Self) { return TObjectHelper.ClassParent(Self); }
  [TMethod(4u)]
  public static Type ClassInfo(TDelfExternalFunction.MetaClass Self) { return TObjectHelper.ClassInfo(Self); }
  [TMethod(4u)]
  public static bool InheritsFrom(TDelfExternalFunction.MetaClass Self, Borland.Delphi.__na21253d601aa31a4612b438b AClass) { return TObjectHelper.InheritsFrom(Self, AClass); }
  [TMethod(4u)]
  public static System.Reflection.MemberInfo MethodAddress(TDelfExternalFunction.MetaClass Self, [System.Runtime.InteropServices.In()] string AName) { return TObjectHelper.MethodAddress(Self, AName); }
  [TMethod(4u)]
  public static string MethodName(TDelfExternalFunction.MetaClass Self, System.Reflection.MemberInfo ACode) { return TObjectHelper.MethodName(Self, ACode); }
  public object FieldAddress([System.Runtime.InteropServices.In()] string AName) { return TObjectHelper.FieldAddress(this, AName); }
  public void Dispatch(ref object Message) { TObjectHelper.Dispatch(this, ref Message); }
  #endregion
}

[Borland.Delphi.TUnitName("DelfExternalFunctionUnit")]
public partial class TDelfExternalParamAndResult   {
#region protected/internal members
  private string FName;
  /// <summary>
  /// Set once a result is written; from then on the original parameters are gone and parameter
  /// access throws.
  /// </summary>
  private bool FResultCalled;
  /// <summary>
  /// The message being answered; its data list is read for parameters and then overwritten in place
  /// with the result, so the caller sees the result through the same object.
  /// </summary>
  private TBinMsgArgObj FBinMsgArgObj;

  private TBinParamObj GetParameters(int I) {
    // GetParameters: TBinParamObj;
    TBinParamObj Result = null;
    
    if (FResultCalled)
      throw new Exception(@"Internal error: Parameters in External functions is called, but params are already removed ("+FName+@")");
    // Parameters are zero-based for the caller but shifted by one in the data list, since slot 0
    // holds the function name: Parameters[0] reads BinDataList[1].
    Result = FBinMsgArgObj.BinDataList[I+1];
    return Result;
  }

  private int  GetParameterCount() {
    // GetParameterCount: Integer;
    int Result = 0;
    
    if (FResultCalled)
      throw new Exception(@"Internal error: ParameterCount in External functions is called, but params are already removed ("+FName+@")");
    // Slot 0 is the name, so a list of four entries gives three parameters and a list holding only
    // the name gives zero.
    Result = FBinMsgArgObj.BinDataList.Count - 1;
    return Result;
  }

  private void SetResultAsBoolean([System.Runtime.InteropServices.In()] bool V) {
    // SetResultAsBoolean: procedure(V: Boolean);
    
    ChangeParametersToDefaultResult();
    FBinMsgArgObj.BinDataList[0].AsBoolean = V;
  }

  private void SetResultAsDouble([System.Runtime.InteropServices.In()] double V) {
    // SetResultAsDouble: procedure(V: Double);
    
    ChangeParametersToDefaultResult();
    FBinMsgArgObj.BinDataList[0].AsDouble = V;
  }

  private void SetResultAsInteger([System.Runtime.InteropServices.In()] int V) {
    // SetResultAsInteger: procedure(V: Integer);
    
    ChangeParametersToDefaultResult();
    FBinMsgArgObj.BinDataList[0].AsInteger = V;
  }

  private void SetResultAsString([System.Runtime.InteropServices.In()] string V) {
    // SetResultAsString: procedure(V: string);
    
    ChangeParametersToDefaultResult();
    FBinMsgArgObj.BinDataList[0].AsString = V;
  }

  /// <summary>
  /// Array and tuple builders supply both the encoded values and a matching type string, which
  /// ResultAsEncoded stores as the result's type metadata.
  /// </summary>
  private void SetResultAsArray(IArrayBuilder ArrayBuilder) {
    // SetResultAsArray: procedure(ArrayBuilder: IArrayBuilder);
    
    ResultAsEncoded(ArrayBuilder.GetValuesAsString(), TBinTypeTag.TypetagEncoded, ArrayBuilder.GetTypesAsString());
  }

  private void SetResultAsTuple(ITupleBuilder TupleBuilder) {
    // SetResultAsTuple: procedure(TupleBuilder: ITupleBuilder);
    
    ResultAsEncoded(TupleBuilder.GetValuesAsString(), TBinTypeTag.TypetagEncoded, TupleBuilder.GetTypesAsString());
  }

  /// <summary>
  /// Dates and SSNs are encoded through TEncodedStringBuilder with no attributes and tagged with
  /// the fixed type names DATE and SSN.
  /// </summary>
  private void SetResultAsDate([System.Runtime.InteropServices.In()] TDateTime Value) {
    // SetResultAsDate: procedure(Value: TDateTime);
    
    ResultAsEncoded(TEncodedStringBuilder.Date(Value, TValueAttributes.vaNone), TBinTypeTag.TypetagEncoded, @"DATE");
  }

  private void SetResultAsSsn([System.Runtime.InteropServices.In()] string Value) {
    // SetResultAsSsn: procedure(Value: string);
    
    ResultAsEncoded(TEncodedStringBuilder.Ssn(Value, TValueAttributes.vaNone), TBinTypeTag.TypetagEncoded, @"SSN");
  }

  private TBinPathObj GetBinPathObj() {
    // GetBinPathObj: TBinPathObj;
    return FBinMsgArgObj.BinPath;
  }

  private int  GetVersion() {
    // GetVersion: Integer;
    return FBinMsgArgObj.Version;
  }

  /// <summary>
  /// Shared first step of every result setter: it flags the result as called, drops the name and
  /// all parameters, and leaves exactly one entry set to nothing for the setter to overwrite. A
  /// second setter repeats this, so only the last result survives.
  /// </summary>
  private void ChangeParametersToDefaultResult() {
    // ChangeParametersToDefaultResult: procedure;
    
    FResultCalled = true;
    FBinMsgArgObj.BinDataList.Clear();
    FBinMsgArgObj.BinDataList.AddNew().SetAsNothing();
  }

#endregion

  /// <summary>
  /// Caches the function name from slot 0 now, because setting a result replaces that slot; Name
  /// therefore stays valid after the result is written.
  /// </summary>
  public TDelfExternalParamAndResult(TBinMsgArgObj BinMsgArgObj) : base (){
    // constructor Create(BinMsgArgObj: TBinMsgArgObj);
    
    FResultCalled = false;
    FBinMsgArgObj = BinMsgArgObj;
    FName = FBinMsgArgObj.BinDataList[0].Value.VStrOrEncoded;
  }


  [System.ComponentModel.Browsable(false)]
  public int Version { get { return GetVersion(); } }

  [System.ComponentModel.Browsable(false)]
  public TBinPathObj BinPathObj { get { return GetBinPathObj(); } }

  [System.ComponentModel.Browsable(false)]
  [System.Runtime.CompilerServices.IndexerName("Parameters")]
  public TBinParamObj this[int I] { get { return GetParameters(I); } }

  [System.ComponentModel.Browsable(false)]
  public int ParameterCount { get { return GetParameterCount(); } }
  /// <summary><para>
  /// If there are no result at all for the function
  /// </para></summary>
  public void ResultAsNothing() {
    // procedure ResultAsNothing;
    
    ChangeParametersToDefaultResult();
  }

  [System.ComponentModel.Browsable(false)]
  public bool ResultAsBoolean {
    [param: System.Runtime.InteropServices.In()]
    set { SetResultAsBoolean(value); }
  }

  [System.ComponentModel.Browsable(false)]
  public string ResultAsString {
    [param: System.Runtime.InteropServices.In()]
    set { SetResultAsString(value); }
  }

  [System.ComponentModel.Browsable(false)]
  public int ResultAsInteger {
    [param: System.Runtime.InteropServices.In()]
    set { SetResultAsInteger(value); }
  }

  [System.ComponentModel.Browsable(false)]
  public double ResultAsDouble {
    [param: System.Runtime.InteropServices.In()]
    set { SetResultAsDouble(value); }
  }

  [System.ComponentModel.Browsable(false)]
  public IArrayBuilder ResultAsArray {
    set { SetResultAsArray(value); }
  }

  [System.ComponentModel.Browsable(false)]
  public ITupleBuilder ResultAsTuple {
    set { SetResultAsTuple(value); }
  }

  [System.ComponentModel.Browsable(false)]
  public TDateTime ResultAsDate {
    [param: System.Runtime.InteropServices.In()]
    set { SetResultAsDate(value); }
  }

  [System.ComponentModel.Browsable(false)]
  public string ResultAsSsn {
    [param: System.Runtime.InteropServices.In()]
    set { SetResultAsSsn(value); }
  }
  /// <summary><para>
  /// ResultAsEncoded - Result encoded
  /// </para></summary>
  /// <param name="EncodedStr"> Encoded strings ("47", "ABC", "[1, 2, 3]"...</param>
  public void ResultAsEncoded(string EncodedStr, TBinTypeTag BinTypeTag, string StrType) {
    // procedure ResultAsEncoded(EncodedStr: string; BinTypeTag: TBinTypeTag; StrType: string);
    
    ChangeParametersToDefaultResult();
    // The encoded text goes into slot 0 first, then its metadata is marked as a type with the
    // given tag and textual type name, e.g. [STRING] from ResultFromStringList.
    FBinMsgArgObj.BinDataList[0].AsEncoded = EncodedStr;
    FBinMsgArgObj.BinDataList[0].Meta.MetaTag = TMetaTag.MetaType;
    FBinMsgArgObj.BinDataList[0].Meta.BinType.BinTypeTag = BinTypeTag;
    FBinMsgArgObj.BinDataList[0].Meta.BinType.TypeAsStr = StrType;
  }

  /// <summary>
  /// Builds a bracketed, comma-separated list with each item wrapped in double quotes: items A and
  /// B give ["A","B"], an empty list gives []. Item text is copied in unchanged.
  /// </summary>
  public void ResultFromStringList(TStringList List) {
    // procedure ResultFromStringList(List: TStringList);
    string Result = "[";
    
    for (int I = 0; I < List.Count; I++)
    {
      Result = Result + "\"" + List.get_Strings(I) + "\"";
      // A comma follows every item except the last.
      if (I < List.Count - 1)
        Result+=",";
    }
    Result+="]";
    ResultAsEncoded(Result, TBinTypeTag.TypetagEncoded, @"[STRING]");
  }

  [System.ComponentModel.Browsable(false)]
  public string Name { get { return FName; } }

  /// <summary>
  /// Lets a caller check whether the function wrote any result, including one set by
  /// ResultAsNothing.
  /// </summary>
  [System.ComponentModel.Browsable(false)]
  public bool ResultCalled { get { return FResultCalled; } }

  #region TObject
  public void Free() { TObjectHelper.Free(this); }
  [return: Borland.Delphi.TAliasType(typeof(Borland.Delphi.__na21253d601aa31a4612b438b))]
  public Borland.Delphi.__na21253d601aa31a4612b438b ClassType() { return TObjectHelper.ClassType(this); }
  [TMethod(4u)]
  public static string ClassName(TDelfExternalParamAndResult.MetaClass Self) { return TObjectHelper.ClassName(Self); }
  [TMethod(4u)]
  public static bool ClassNameIs(TDelfExternalParamAndResult.MetaClass Self, [System.Runtime.InteropServices.In()] string Name) { return TObjectHelper.ClassNameIs(Self, Name); }
  [TMethod(4u)]
  [return: Borland.Delphi.TAliasType(typeof(Borland.Delphi.__na21253d601aa31a4612b438b))]
  public static Borland.Delphi.__na21253d601aa31a4612b438b ClassParent(TDelfExternalParamAndResult.MetaClass Self) { return TObjectHelper.ClassParent(Self); }
  [TMethod(4u)]
  public static Type ClassInfo(TDelfExternalParamAndResult.MetaClass Self) { return TObjectHelper.ClassInfo(Self); }
  [TMethod(4u)]
  public static bool InheritsFrom(TDelfExternalParamAndResult.MetaClass Self, Borland.Delphi.__na21253d601aa31a4612b438b AClass) { return TObjectHelper.InheritsFrom(Self, AClass); }
  [TMethod(4u)]
  public static System.Reflection.MemberInfo MethodAddress(TDelfExternalParamAndResult.MetaClass Self, [System.Runtime.InteropServices.In()] string AName) { return TObjectHelper.MethodAddress(Self, AName); }
  [TMethod(4u)]
  public static string MethodName(TDelfExternalParamAndResult.MetaClass Self, System.Reflection.MemberInfo ACode) { return TObjectHelper.MethodName(Self, ACode); }
  public object FieldAddress([System.Runtime.InteropServices.In()] string AName) { return TObjectHelper.FieldAddress(this, AName); }
  public void Dispatch(ref object Message) { TObjectHelper.Dispatch(this, ref Message); }
  #endregion
}}
