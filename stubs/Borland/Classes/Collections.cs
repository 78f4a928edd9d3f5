// Stand-in for VCL.NET's Classes unit (Borland.Vcl): TCollection/TCollectionItem/TOwnedCollection and
// TFiler/TReader/TWriter (a small typed binary format for the properties that DefineProperties streams).
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.ComponentModel;
using Borland.Delphi;

namespace Borland.Vcl
{
  /// <summary>IStreamPersist: an object that loads and saves itself through a stream.</summary>
  public interface IStreamPersist { void LoadFromStream(TStream Stream); void SaveToStream(TStream Stream); }

  public enum TCollectionNotification { cnAdded, cnExtracting, cnDeleting }

  public class TCollectionItem : MarshalByRefObject, IDisposable
  {
    /// <summary>Metaclass of TCollectionItem (class of TCollectionItem).</summary>
    public class __n60825413b35711fca7359582 : __na21253d601aa31a4612b438b
    {
      public __n60825413b35711fca7359582() { FInstanceTypeHandle = typeof(TCollectionItem).TypeHandle; }
      public __n60825413b35711fca7359582(Type t) { FInstanceTypeHandle = t.TypeHandle; }
    }
    TCollection FCollection;
    public TCollectionItem(TCollection Collection) { if (Collection != null) Collection.InsertItem(this); }
    protected TCollectionItem() { }
    public TCollection Collection { get => FCollection; set { if (FCollection == value) return; FCollection?.RemoveItem(this); value?.InsertItem(this); } }
    internal void SetCollectionField(TCollection c) => FCollection = c;
    public int ID { get; internal set; }
    public int Index { get => FCollection == null ? -1 : FCollection.FItems.IndexOf(this); set { int i = Index; if (i >= 0 && i != value) { FCollection.FItems.RemoveAt(i); FCollection.FItems.Insert(value, this); Changed(true); } } }
    public virtual string DisplayName { get => GetType().Name; set { } }
    protected void Changed(bool AllItems) { if (FCollection != null && FCollection.UpdateCount == 0) FCollection.Update(AllItems ? null : this); }
    protected internal virtual MarshalByRefObject GetOwner() => FCollection;
    protected internal virtual string GetDisplayName() => DisplayName;
    protected internal virtual void AssignTo(MarshalByRefObject Dest) => TPersistentHelper.AssignTo(this, Dest);
    public virtual void Assign(MarshalByRefObject Source) => TPersistentHelper.Assign(this, Source);
    public virtual void Dispose() { var c = FCollection; if (c != null) { c.Notify(this, TCollectionNotification.cnDeleting); c.RemoveItem(this); } }
  }

  public class TCollection : MarshalByRefObject, IDisposable, System.Collections.IEnumerable
  {
    internal readonly List<TCollectionItem> FItems = new List<TCollectionItem>();
    readonly Type FItemType; readonly __na21253d601aa31a4612b438b FItemClass; int FNextID;
    protected internal int UpdateCount;
    protected TCollection() : this(null) { }
    public TCollection(__na21253d601aa31a4612b438b ItemClass) { FItemClass = ItemClass; FItemType = ItemClass?.InstanceType ?? typeof(TCollectionItem); }
    public __na21253d601aa31a4612b438b ItemClass => FItemClass;
    public int Count => FItems.Count;
    public int GetCount() => FItems.Count;
    public TCollectionItem this[int Index] { get => GetItem(Index); set => SetItem(Index, value); }
    public TCollectionItem get_Items(int Index) => GetItem(Index);
    public void set_Items(int Index, TCollectionItem Value) => SetItem(Index, Value);
    protected TCollectionItem GetItem(int Index) { if (Index < 0 || Index >= FItems.Count) throw new EListError(string.Format("List index out of bounds ({0})", Index)); return FItems[Index]; }
    protected void SetItem(int Index, TCollectionItem Value) => GetItem(Index).Assign(Value);
    public TCollectionItem Add() { var item = (TCollectionItem)Activator.CreateInstance(FItemType, new object[] { this }); Added(item); return item; }
    public TCollectionItem Insert(int Index) { var item = Add(); item.Index = Index; return item; }
    public void Delete(int Index) { Notify(GetItem(Index), TCollectionNotification.cnDeleting); GetItem(Index).Dispose(); }
    public void Clear() { if (FItems.Count == 0) return; BeginUpdate(); try { while (FItems.Count > 0) FItems[FItems.Count - 1].Dispose(); } finally { EndUpdate(); } }
    public TCollectionItem FindItemID(int ID) { foreach (var i in FItems) if (i.ID == ID) return i; return null; }
    internal void InsertItem(TCollectionItem Item) { FItems.Add(Item); Item.SetCollectionField(this); Item.ID = FNextID++; Notify(Item, TCollectionNotification.cnAdded); Changed(); }
    internal void RemoveItem(TCollectionItem Item) { if (FItems.Remove(Item)) { Item.SetCollectionField(null); Changed(); } }
    protected virtual void Added(TCollectionItem Item) { }
    protected internal virtual void Notify(TCollectionItem Item, TCollectionNotification Action) { }
    public virtual void BeginUpdate() => UpdateCount++;
    public virtual void EndUpdate() { if (--UpdateCount == 0) Changed(); }
    protected void Changed() { if (UpdateCount == 0) Update(null); }
    protected internal virtual void Update(TCollectionItem Item) { }
    protected internal virtual MarshalByRefObject GetOwner() => null;
    protected internal virtual int GetAttrCount() => 0;
    protected internal virtual string GetAttr(int Index) => "";
    protected internal virtual string GetItemAttr(int Index, int ItemIndex) => "";
    public virtual void Assign(MarshalByRefObject Source)
    {
      if (!(Source is TCollection c)) { TPersistentHelper.Assign(this, Source); return; }
      BeginUpdate();
      try { Clear(); foreach (var i in c.FItems) Add().Assign(i); } finally { EndUpdate(); }
    }
    public System.Collections.IEnumerator GetEnumerator() => FItems.GetEnumerator();
    public virtual void Dispose() { UpdateCount = 1; Clear(); }
  }

  public class TOwnedCollection : TCollection
  {
    readonly MarshalByRefObject FOwner;
    public TOwnedCollection(MarshalByRefObject AOwner, __na21253d601aa31a4612b438b ItemClass) : base(ItemClass) { FOwner = AOwner; }
    protected internal override MarshalByRefObject GetOwner() => FOwner;
    public MarshalByRefObject Owner => FOwner;
  }

  public delegate void TReaderProc(TReader Reader);
  public delegate void TWriterProc(TWriter Writer);
  public delegate void TStreamProc(TStream Stream);

  /// <summary>Value tags as in Delphi's binary property format.</summary>
  public enum TValueType { vaNull, vaList, vaInt8, vaInt16, vaInt32, vaExtended, vaString, vaIdent, vaFalse, vaTrue, vaBinary, vaSet, vaLString, vaNil, vaCollection, vaSingle, vaCurrency, vaDate, vaWString, vaInt64, vaUTF8String }

  public abstract class TFiler : IDisposable
  {
    protected readonly Stream FStream;
    protected TFiler(Stream Stream, int BufSize) { FStream = Stream; }
    public Component Root { get; set; }
    public Component LookupRoot { get; set; }
    public object Ancestor { get; set; }
    public bool IgnoreChildren { get; set; }
    public abstract void DefineProperty(string Name, TReaderProc ReadData, TWriterProc WriteData, bool HasData);
    public abstract void DefineBinaryProperty(string Name, TStreamProc ReadData, TStreamProc WriteData, bool HasData);
    public virtual void FlushBuffer() { }
    public void Dispose() => FlushBuffer();
  }

  public partial class TWriter : TFiler
  {
    public TWriter(Stream Stream, int BufSize) : base(Stream, BufSize) { }
    public string PropName { get; private set; }
    void Tag(TValueType t) => FStream.WriteByte((byte)t);
    void Bytes(byte[] b) => FStream.Write(b, 0, b.Length);
    public void WriteValue(TValueType Value) => Tag(Value);
    public void WriteListBegin() => Tag(TValueType.vaList);
    public void WriteListEnd() => Tag(TValueType.vaNull);
    public void WriteBoolean(bool Value) => Tag(Value ? TValueType.vaTrue : TValueType.vaFalse);
    public void WriteInteger(int Value) { Tag(TValueType.vaInt32); Bytes(BitConverter.GetBytes(Value)); }
    public void WriteInteger(long Value) { Tag(TValueType.vaInt64); Bytes(BitConverter.GetBytes(Value)); }
    public void WriteFloat(double Value) { Tag(TValueType.vaExtended); Bytes(BitConverter.GetBytes(Value)); }
    public void WriteString(string Value) { var b = Encoding.UTF8.GetBytes(Value ?? ""); Tag(TValueType.vaUTF8String); Bytes(BitConverter.GetBytes(b.Length)); Bytes(b); }
    public void WriteIdent(string Ident) => WriteString(Ident);
    public override void DefineProperty(string Name, TReaderProc ReadData, TWriterProc WriteData, bool HasData)
    {
      if (!HasData || WriteData == null) return;
      PropName = Name; WriteString(Name); WriteData(this);
    }
    public override void DefineBinaryProperty(string Name, TStreamProc ReadData, TStreamProc WriteData, bool HasData)
    {
      if (!HasData || WriteData == null) return;
      WriteString(Name);
      var ms = new TMemoryStream(); WriteData(ms);
      Tag(TValueType.vaBinary); Bytes(BitConverter.GetBytes((int)ms.Size)); ms.SaveToStream(FStream);
    }
  }

  public partial class TReader : TFiler
  {
    public TReader(Stream Stream, int BufSize) : base(Stream, BufSize) { }
    public Component Owner { get; set; }
    public Component Parent { get; set; }
    byte[] Bytes(int n) { var b = new byte[n]; if (FStream.Read(b, 0, n) != n) throw new EReadError("Stream read error"); return b; }
    public TValueType NextValue() { var t = ReadValue(); FStream.Seek(-1, SeekOrigin.Current); return t; }
    public TValueType ReadValue() { int b = FStream.ReadByte(); if (b < 0) throw new EReadError("Stream read error"); return (TValueType)b; }
    void Expect(TValueType t) { if (ReadValue() != t) throw new EReadError("Invalid property value"); }
    public bool EndOfList() => NextValue() == TValueType.vaNull;
    public void ReadListBegin() => Expect(TValueType.vaList);
    public void ReadListEnd() => Expect(TValueType.vaNull);
    public bool ReadBoolean() { var t = ReadValue(); if (t == TValueType.vaTrue) return true; if (t == TValueType.vaFalse) return false; throw new EReadError("Invalid property value"); }
    public int ReadInteger()
    {
      switch (ReadValue())
      {
        case TValueType.vaInt8: return (sbyte)Bytes(1)[0];
        case TValueType.vaInt16: return BitConverter.ToInt16(Bytes(2), 0);
        case TValueType.vaInt32: return BitConverter.ToInt32(Bytes(4), 0);
        default: throw new EReadError("Invalid property value");
      }
    }
    public long ReadInt64() { var t = NextValue(); if (t != TValueType.vaInt64) return ReadInteger(); ReadValue(); return BitConverter.ToInt64(Bytes(8), 0); }
    public double ReadFloat() { Expect(TValueType.vaExtended); return BitConverter.ToDouble(Bytes(8), 0); }
    public string ReadString() { Expect(TValueType.vaUTF8String); int n = BitConverter.ToInt32(Bytes(4), 0); return Encoding.UTF8.GetString(Bytes(n)); }
    public string ReadIdent() => ReadString();
    public override void DefineProperty(string Name, TReaderProc ReadData, TWriterProc WriteData, bool HasData)
    {
      if (ReadData == null || FStream.Position >= FStream.Length || NextValue() != TValueType.vaUTF8String) return;
      long p = FStream.Position;
      if (ReadString() == Name) ReadData(this); else FStream.Position = p;
    }
    public override void DefineBinaryProperty(string Name, TStreamProc ReadData, TStreamProc WriteData, bool HasData)
    {
      if (ReadData == null || FStream.Position >= FStream.Length || NextValue() != TValueType.vaUTF8String) return;
      long p = FStream.Position;
      if (ReadString() != Name) { FStream.Position = p; return; }
      Expect(TValueType.vaBinary);
      var ms = new TMemoryStream(); var b = Bytes(BitConverter.ToInt32(Bytes(4), 0)); ms.Write(b, 0, b.Length); ms.Position = 0;
      ReadData(ms);
    }
  }
}
