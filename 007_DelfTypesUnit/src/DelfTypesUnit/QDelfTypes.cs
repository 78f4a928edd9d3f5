/*
 * Holds data types that other code stores and passes around: a binary type tag with its text, a
 * fixed 32-byte value record whose numeric fields overlap, and a storage path that can be written
 * to and read from a stream. Both classes follow one pattern: the constructor sets defaults,
 * Assign copies every field from another instance, and Duplicate builds a fresh object and assigns
 * into it. Free, ClassType, FieldAddress and Dispatch on each class forward to TObjectHelper.
 */
using System;
using System.Runtime.InteropServices;
using System.ComponentModel;
using Borland.Delphi;
using Borland.Vcl;

using CyveviaSystemUtils;
using Units = DelfTypesUnit.Units.DelfTypesUnit;

namespace DelfTypesUnit
{
/// <summary>
/// Pairs a binary type tag with a free-form type string. A new object starts as TypetagInt with an
/// empty string.
/// </summary>
[TUnitName("DelfTypesUnit")]
public class TBinTypeObj
{
  internal TBinTypeTag FBinTypeTag;
  internal String FTypeAsStr;

  public TBinTypeObj()
   :base()
  {
    FBinTypeTag = TBinTypeTag.TypetagInt;
    FTypeAsStr = "";
  }
  /// <summary>
  /// Reads through the source's properties, so a null source throws.
  /// </summary>
  public void Assign(TBinTypeObj BinTypeObj)
  {
    FBinTypeTag = BinTypeObj.BinTypeTag;
    FTypeAsStr = BinTypeObj.TypeAsStr;
  }
  public TBinTypeObj Duplicate()
  {
    TBinTypeObj Result = new TBinTypeObj();
    Result.Assign(this);
    return Result;
  }
  /// <summary>
  /// Returns the text for the tag, not TypeAsStr. The tag's byte value indexes TBinTypeTagStr, so
  /// each tag value needs an entry there.
  /// </summary>
  public override String ToString()
  { return Units.DelfTypesUnit.TBinTypeTagStr[(byte)FBinTypeTag] ; }


[Browsable(false)]
public TBinTypeTag BinTypeTag
  {
  get { return FBinTypeTag; }
  set { FBinTypeTag = value; }
  }
[Browsable(false)]
public String TypeAsStr
  {
  get { return FTypeAsStr; }
  set { FTypeAsStr = value; }
  }
public void Free() { TObjectHelper.Free(this); }
[return: TAliasType(typeof(Borland.Delphi.__na21253d601aa31a4612b438b))]
public Borland.Delphi.__na21253d601aa31a4612b438b ClassType() {  return TObjectHelper.ClassType(this); }
public object FieldAddress([In]String AName) {  return TObjectHelper.FieldAddress(this, AName); }
public void Dispatch(ref object Message) {  TObjectHelper.Dispatch(this, ref Message); }
}



/// <summary>
/// Lays out 32 bytes: four 16-bit header words at offsets 0 to 6, one numeric value at offset 12,
/// and a string reference at offset 24. All numeric fields share offset 12, so writing one
/// overwrites the others and only the last one written reads back correctly. VDouble, VCurrency and
/// VDate occupy bytes 12 to 19. The string is kept clear of them because the runtime does not allow
/// a reference field to overlap value fields.
/// </summary>
[StructLayout(LayoutKind.Explicit, Size = 32, Pack = 1)]
[TUnitName("DelfTypesUnit")]
public struct TDelfValueRec
{
  [FieldOffset(0)]
  public ushort VType;
  [FieldOffset(2)]
  public ushort Locked;
  [FieldOffset(4)]
  public ushort DelphiAllocated;
  [FieldOffset(6)]
  public ushort Reserved3;
  [FieldOffset(24)]
  public String VStrOrEncoded;
  [FieldOffset(12)]
  public Int16 VSmallint;
  [FieldOffset(12)]
  public Int32 VInteger;
  [FieldOffset(12)]
  public Single VSingle;
  [FieldOffset(12)]
  public Double VDouble;
  [FieldOffset(12)]
  public Double VCurrency;
  [FieldOffset(12)]
  public Double VDate;
  [FieldOffset(12)]
  public Int32 VError;
  [FieldOffset(12)]
  public WordBool VBoolean;
  [FieldOffset(12)]
  public byte VByte;
}

/// <summary>
/// Addresses a stored value by package, root, form, instance, page, endless row, field number,
/// group, endless and attribute. Integer parts start at -1 and string parts start empty.
/// </summary>
[TUnitName("DelfTypesUnit")]
public class TStoragePathObj
{
  internal String FPackage;
  internal Int32 FRoot;
  internal String FFormName;
  internal Int32 FInstance;
  internal Int32 FPageIndex;
  internal Int32 FEndlessRow;
  internal Int32 FFieldNum;
  internal String FGroup;
  internal String FEndless;
  internal String FAttr;

  public TStoragePathObj()
   :base()
  {
    FPackage = "";
    FRoot = -1;
    FFormName = "";
    FInstance = -1;
    FPageIndex = -1;
    FEndlessRow = -1;
    FFieldNum = -1;
    FGroup = "";
    FEndless = "";
    FAttr = "";
  }
  /// <summary>
  /// Copies every part, including Package, so a duplicate addresses the same stored value.
  /// </summary>
  public void Assign(TStoragePathObj StoragePathObj)
  {
    FPackage = StoragePathObj.Package;
    FRoot = StoragePathObj.Root;
    FFormName = StoragePathObj.FormName;
    FInstance = StoragePathObj.Instance;
    FPageIndex = StoragePathObj.PageIndex;
    FEndlessRow = StoragePathObj.EndlessRow;
    FFieldNum = StoragePathObj.FieldNum;
    FGroup = StoragePathObj.Group;
    FEndless = StoragePathObj.Endless;
    FAttr = StoragePathObj.Attr;
  }
  public TStoragePathObj Duplicate()
  {
    TStoragePathObj Result = new TStoragePathObj();
    Result.Assign(this);
    return Result;
  }
  /// <summary>
  /// Writes the parts in a fixed order, with integers as 4 bytes each. FromBin reads them back in
  /// exactly this order, so adding, removing or reordering a part here must be matched there, and
  /// doing so makes earlier streams unreadable.
  /// </summary>
  public void ToBin([In]TStream MS)
  {
    TStreamHelper.WriteString(MS, FPackage);
    MS.Write(FRoot, 4);
    TStreamHelper.WriteString(MS, FFormName);
    MS.Write(FInstance, 4);
    MS.Write(FPageIndex, 4);
    MS.Write(FEndlessRow, 4);
    MS.Write(FFieldNum, 4);
    TStreamHelper.WriteString(MS, FGroup);
    TStreamHelper.WriteString(MS, FEndless);
    TStreamHelper.WriteString(MS, FAttr);
  }
  /// <summary>
  /// Overwrites every part with values read from the stream's current position.
  /// </summary>
  public void FromBin([In]TStream MS)
  {
    FPackage = TStreamHelper.ReadString(MS);
    MS.Read(ref FRoot, 4);
    FFormName = TStreamHelper.ReadString(MS);
    MS.Read(ref FInstance, 4);
    MS.Read(ref FPageIndex, 4);
    MS.Read(ref FEndlessRow, 4);
    MS.Read(ref FFieldNum, 4);
    FGroup = TStreamHelper.ReadString(MS);
    FEndless = TStreamHelper.ReadString(MS);
    FAttr = TStreamHelper.ReadString(MS);
  }

[Browsable(false)]
public String Package
  {
  get { return FPackage; }
  set { FPackage = value; }
  }
[Browsable(false)]
public Int32 Root
  {
  get { return FRoot; }
  set { FRoot = value; }
  }
[Browsable(false)]
public String FormName
  {
  get { return FFormName; }
  set { FFormName = value; }
  }
[Browsable(false)]
public Int32 Instance
  {
  get { return FInstance; }
  set { FInstance = value; }
  }
[Browsable(false)]
public Int32 PageIndex
  {
  get { return FPageIndex; }
  set { FPageIndex = value; }
  }
[Browsable(false)]
public Int32 EndlessRow
  {
  get { return FEndlessRow; }
  set { FEndlessRow = value; }
  }
[Browsable(false)]
public Int32 FieldNum
  {
  get { return FFieldNum; }
  set { FFieldNum = value; }
  }
[Browsable(false)]
public String Group
  {
  get { return FGroup; }
  set { FGroup = value; }
  }
[Browsable(false)]
public String Endless
  {
  get { return FEndless; }
  set { FEndless = value; }
  }
[Browsable(false)]
public String Attr
  {
  get { return FAttr; }
  set { FAttr = value; }
  }
/// <summary>
/// These are the same forwarding members as on TBinTypeObj.
/// </summary>
public void Free() { TObjectHelper.Free(this); }
[return: TAliasType(typeof(Borland.Delphi.__na21253d601aa31a4612b438b))]
public Borland.Delphi.__na21253d601aa31a4612b438b ClassType() {  return TObjectHelper.ClassType(this); }
public object FieldAddress([In]String AName) {  return TObjectHelper.FieldAddress(this, AName); }
public void Dispatch(ref object Message) {  TObjectHelper.Dispatch(this, ref Message); }
}

}
