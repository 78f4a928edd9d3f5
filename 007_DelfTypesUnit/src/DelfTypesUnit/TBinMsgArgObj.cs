/*
 * Holds one binary message sent or received: a version, a command number, a path object and a list
 * of data values. The object owns its path and data list. The property setters replace them with
 * duplicates, so Assign and Duplicate produce copies that share neither object with the source.
 * ToBin and FromBin handle the fields in the same fixed order, and the command read first is
 * passed on to the data list's reader.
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
using DelfEncodedUnit;

namespace DelfTypesUnit {
/// <summary>
/// The bin message (send and received)
/// </summary>
[Borland.Delphi.TUnitName("DelfTypesUnit")]
public partial class TBinMsgArgObj : IDisposable  {
#region protected/internal members
  internal int FVersion;
  internal int FCommand;
  internal TBinPathObj FBinPath;
  // Strings/variants after PathStr
  internal TBinParamList FBinDataList;

  /// <summary>
  /// Frees the current path and stores a copy of Value, so the caller keeps ownership of the object
  /// it passed; null leaves the message with no path.
  /// </summary>
  internal void SetBinPath(TBinPathObj Value) {
    // SetBinPath: procedure(Value: TBinPathObj);
    
    FBinPath.Free();
    if ((Value) != null)
      FBinPath = Value.Duplicate();
    else
      FBinPath = null;
  }

  /// <summary>
  /// Same ownership rule as SetBinPath: the old list is freed and a duplicate of Value is kept, or
  /// null if Value is null.
  /// </summary>
  internal void SetBinDataList(TBinParamList Value) {
    // SetBinDataList: procedure(Value: TBinParamList);
    
    FBinDataList.Free();
    if ((Value) != null)
      FBinDataList = Value.Duplicate();
    else
      FBinDataList = null;
  }

#endregion
  protected internal bool Disposed_;

  public TBinMsgArgObj() : base (){
    // constructor Create;
    
    FVersion = 0;
    FCommand = 0;
    FBinPath = new TBinPathObj();
    FBinDataList = new TBinParamList();
  }


  /// <summary>
  /// Frees the owned path and data list once; Disposed_ turns later calls into no-ops.
  /// </summary>
  public virtual void Dispose() {
    // destructor Destroy; override;
    if (!Disposed_) {
      FBinPath.Free();
      FBinDataList.Free();
      Disposed_ = true;
    }
  }

  /// <summary>
  /// Copies through the BinPath and BinDataList properties, so the path and list are duplicated
  /// rather than shared with BinMsgArgObj.
  /// </summary>
  public void Assign(TBinMsgArgObj BinMsgArgObj) {
    // procedure Assign(BinMsgArgObj: TBinMsgArgObj);
    
    FVersion = BinMsgArgObj.Version;
    FCommand = BinMsgArgObj.Command;
    BinPath = BinMsgArgObj.BinPath;
    BinDataList = BinMsgArgObj.BinDataList;
  }

  /// <summary><para>
  /// Assign only BinPath - not BinData
  /// </para></summary>
  public void AssignBinPath([System.Runtime.InteropServices.In()] TBinPath BinPath) {
    // procedure AssignBinPath(BinPath: TBinPath);
    
    FBinPath.Root = BinPath.Root;
    // Fields are copied into the existing path object rather than replacing it, so other holders
    // of this BinPath see the change and the data list is left untouched.
    FBinPath.Form = BinPath.Form;
    FBinPath.Attribute = BinPath.Attribute;
    FBinPath.Instance = BinPath.Instance;
    FBinPath.Row = BinPath.Row;
  }

  /// <summary>
  /// Returns a new message with its own copies of path and data list; the caller owns the result
  /// and must free it.
  /// </summary>
  public TBinMsgArgObj Duplicate() {
    // Duplicate: TBinMsgArgObj;
    TBinMsgArgObj Result = null;
    
    Result = new TBinMsgArgObj();
    Result.Assign(this);
    return Result;
  }

  /// <summary>
  /// Writes version and command as four bytes each, then the path, then the data list; FromBin
  /// reads in this same order, so the two must change together.
  /// </summary>
  public void ToBin([System.Runtime.InteropServices.In()] TStream MS) {
    // procedure ToBin(MS: TStream);
    // Write version
    MS.Write(FVersion, 4);
    // Write command
    MS.Write(FCommand, 4);
    // Write path
    FBinPath.ToBin(MS);
    // Write binDataList (optional strings...)
    FBinDataList.ToBin(MS);
  }

  /// <summary>
  /// Command must be read before the data list, because the list's FromBin takes it as an argument.
  /// </summary>
  public void FromBin([System.Runtime.InteropServices.In()] TStream MS) {
    // procedure FromBin(MS: TStream);
    // Read version
    MS.Read(ref FVersion, 4);
    // Read command
    MS.Read(ref FCommand, 4);
    // Read path
    FBinPath.FromBin(MS);
    // Read optional strings...
    FBinDataList.FromBin(MS, FCommand);
  }

  [System.ComponentModel.Browsable(false)]
  public int Version {
    get { return FVersion; }

    set { FVersion = value; }
  }

  [System.ComponentModel.Browsable(false)]
  public int Command {
    get { return FCommand; }

    set { FCommand = value; }
  }

  [System.ComponentModel.Browsable(false)]
  public TBinPathObj BinPath {
    get { return FBinPath; }

    set { SetBinPath(value); }
  }

  [System.ComponentModel.Browsable(false)]
  public TBinParamList BinDataList {
    get { return FBinDataList; }

    set { SetBinDataList(value); }
  }

  #region TObject
  public void Free() { TObjectHelper.Free(this); }
  [return: Borland.Delphi.TAliasType(typeof(Borland.Delphi.__na21253d601aa31a4612b438b))]
  public Borland.Delphi.__na21253d601aa31a4612b438b ClassType() { return TObjectHelper.ClassType(this); }
  [TMethod(4u)]
  public static string ClassName(TBinMsgArgObj.MetaClass Self) { return TObjectHelper.ClassName(Self); }
  [TMethod(4u)]
  public static bool ClassNameIs(TBinMsgArgObj.MetaClass Self, [System.Runtime.InteropServices.In()] string Name) { return TObjectHelper.ClassNameIs(Self, Name); }
  [TMethod(4u)]
  [return: Borland.Delphi.TAliasType(typeof(Borland.Delphi.__na21253d601aa31a4612b438b))]
  public static Borland.Delphi.__na21253d601aa31a4612b438b ClassParent(TBinMsgArgObj.MetaClass Self) { return TObjectHelper.ClassParent(Self); }
  [TMethod(4u)]
  public static Type ClassInfo(TBinMsgArgObj.MetaClass Self) { return TObjectHelper.ClassInfo(Self); }
  [TMethod(4u)]
  public static bool InheritsFrom(TBinMsgArgObj.MetaClass Self, Borland.Delphi.__na21253d601aa31a4612b438b AClass) { return TObjectHelper.InheritsFrom(Self, AClass); }
  [TMethod(4u)]
  public static System.Reflection.MemberInfo MethodAddress(TBinMsgArgObj.MetaClass Self, [System.Runtime.InteropServices.In()] string AName) { return TObjectHelper.MethodAddress(Self, AName); }
  [TMethod(4u)]
  public static string MethodName(TBinMsgArgObj.MetaClass Self, System.Reflection.MemberInfo ACode) { return TObjectHelper.MethodName(Self, ACode); }
  public object FieldAddress([System.Runtime.InteropServices.In()] string AName) { return TObjectHelper.FieldAddress(this, AName); }
  public void Dispatch(ref object Message) { TObjectHelper.Dispatch(this, ref Message); }
  #endregion
}}
