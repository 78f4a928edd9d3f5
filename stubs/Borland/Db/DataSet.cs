// Stand-in for VCL.NET's Db unit: TDataSet, TField and its descendants, TFields. TDataSet keeps one active
// record buffer and drives the descendant's cursor through the record-buffer methods that descendants
// override (InternalOpen, InternalFirst, GetRecord, GetFieldData...), as 020's ADODB port and the ADO
// table stand-in do. Field values travel through native buffers in the layout each field type names.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Text;

namespace Borland.Vcl
{
  /// <summary>A native OLE VARIANT as the ADO field buffers hold it.</summary>
  [StructLayout(LayoutKind.Explicit, Size = 24)]
  public struct TOleVarData
  {
    [FieldOffset(0)] public ushort VT;
    [FieldOffset(8)] public byte bVal; [FieldOffset(8)] public sbyte cVal; [FieldOffset(8)] public short iVal; [FieldOffset(8)] public ushort uiVal;
    [FieldOffset(8)] public int lVal; [FieldOffset(8)] public long dblVal; [FieldOffset(8)] public long cyVal; [FieldOffset(8)] public long vDate;
    [FieldOffset(8)] public short vBool; [FieldOffset(8)] public long int64Val; [FieldOffset(8)] public IntPtr bStrVal; [FieldOffset(8)] public IntPtr pArray;
  }

  public class TDataSet : TComponent
  {
    public TDataSet(Component AOwner) : base(AOwner) { FFields = new TFields(this); FFieldDefs = new TFieldDefs(this); }
    TDataSetState FState; readonly TFields FFields; TFieldDefs FFieldDefs;
    IntPtr FBuffer, FTemp; bool FEof, FBof, FFiltered, FDefaultFields; string FFilterText = ""; TFilterOptions FFilterOptions;
    int FBlockReadSize; TDataSetField FDataSetField;
    /// <summary>The class of nested datasets (dataset fields).</summary>
    public __n43478d742292de702d139db6 NestedDataSetClass;
    public class __n43478d742292de702d139db6 : Borland.Delphi.__na21253d601aa31a4612b438b { }
    public object Reserved;
    public TDataSetNotifyEvent BeforeOpen, AfterOpen, BeforeClose, AfterClose, BeforeInsert, AfterInsert, BeforeEdit, AfterEdit,
      BeforePost, AfterPost, BeforeCancel, AfterCancel, BeforeDelete, AfterDelete, BeforeScroll, AfterScroll, BeforeRefresh, AfterRefresh,
      OnCalcFields, OnNewRecord;
    public TDataSetErrorEvent OnDeleteError, OnEditError, OnPostError;
    public TFilterRecordEvent OnFilterRecord;

    public bool AutoCalcFields = true, Found;
    public int BookmarkSize, CalcFieldsSize, BufferCount = 1;
    public IntPtr TempBuffer() => FTemp;
    public IntPtr CalcBuffer() => FBuffer;
    protected internal void SetFound(bool Value) => Found = Value;
    protected internal void DoBeforeScroll() => BeforeScroll?.Invoke(this);
    protected internal void DoAfterScroll() => AfterScroll?.Invoke(this);
    protected internal TDataSetState SetTempState(TDataSetState Value) { var s = FState; FState = Value; return s; }
    protected internal void RestoreState(TDataSetState Value) => FState = Value;
    protected internal void CursorPosChanged() { }
    protected internal void UpdateCursorPos() { if (FState != TDataSetState.dsInactive) InternalSetToRecord(FBuffer); }
    protected internal void InitRecord(IntPtr Buffer) { InternalInitRecord(Buffer); ClearCalcFields(Buffer); SetBookmarkFlag(Buffer, TBookmarkFlag.bfInserted); }
    protected internal void SetUniDirectional(bool Value) { }
    protected internal void OpenParentDataSet(TDataSet ParentDataSet) { if (!ParentDataSet.Active) ParentDataSet.Open(); }
    protected internal void CalculateFields(IntPtr Buffer) { ClearCalcFields(Buffer); if (AutoCalcFields) OnCalcFields?.Invoke(this); }
    protected internal void GetCalcFields(IntPtr Buffer) { if (OnCalcFields != null) CalculateFields(Buffer); }
    protected internal void InitFieldDefsFromFields()
    { FFieldDefs.Clear(); foreach (var f in FFields.FList) if (f.FieldKind == TFieldKind.fkData) FFieldDefs.Add(f.FieldName, f.DataType, f.Size, f.Required); }
    public bool IsLinkedTo(TDataSource DataSource) => DataSource != null && DataSource.DataSet == this;
    public TDataSetState State => FState;
    public bool Active { get => FState != TDataSetState.dsInactive && FState != TDataSetState.dsOpening; set { if (value) Open(); else Close(); } }
    public bool Eof => FEof;
    public bool Bof => FBof;
    public TFields Fields => FFields;
    public int FieldCount => FFields.Count;
    public TFieldDefs FieldDefs { get => FFieldDefs; set => FFieldDefs.Assign(value); }
    public bool DefaultFields => FDefaultFields;
    public int RecordCount => GetRecordCount();
    public int RecNo { get => GetRecNo(); set => SetRecNo(value); }
    public bool IsEmpty() => !Active || (FEof && FBof);
    public bool CanModify => GetCanModify();
    public bool Modified;
    public bool Filtered { get => FFiltered; set => SetFiltered(value); }
    public string Filter { get => FFilterText; set => SetFilterText(value); }
    public TFilterOptions FilterOptions { get => FFilterOptions; set => SetFilterOptions(value); }
    public int BlockReadSize { get => FBlockReadSize; set => SetBlockReadSize(value); }
    public TDataSetField DataSetField { get => FDataSetField; set => SetDataSetField(value); }
    public TDataSource DataSource => GetDataSource();
    public IntPtr ActiveBuffer() => FBuffer;
    public object get_FieldValues(string FieldName) => FieldByName(FieldName).Value;
    public void set_FieldValues(string FieldName, object Value) => FieldByName(FieldName).Value = Value;

    public void Open()
    {
      if (Active) return;
      BeforeOpen?.Invoke(this);
      FState = TDataSetState.dsOpening;
      try { OpenCursor(false); OpenCursorComplete(); }
      catch { FState = TDataSetState.dsInactive; CloseCursor(); throw; }
      AfterOpen?.Invoke(this);
    }
    public void Close()
    {
      if (!Active) return;
      BeforeClose?.Invoke(this);
      if (FState == TDataSetState.dsEdit || FState == TDataSetState.dsInsert) InternalCancel();
      FState = TDataSetState.dsInactive;
      CloseCursor();
      AfterClose?.Invoke(this);
    }
    protected internal virtual void OpenCursor(bool InfoQuery) { if (InfoQuery) InternalInitFieldDefs(); else InternalOpen(); }
    protected internal virtual void OpenCursorComplete()
    {
      FBuffer = AllocRecordBuffer(); FTemp = AllocRecordBuffer();
      FState = TDataSetState.dsBrowse;
      First();
    }
    protected internal virtual void CloseCursor()
    {
      if (IsCursorOpen()) InternalClose();
      if (FBuffer != IntPtr.Zero) FreeRecordBuffer(ref FBuffer);
      if (FTemp != IntPtr.Zero) FreeRecordBuffer(ref FTemp);
      FBuffer = FTemp = IntPtr.Zero;
      if (FDefaultFields) DestroyFields();
    }
    public void Refresh() { CheckBrowseMode(); BeforeRefresh?.Invoke(this); InternalRefresh(); First(); AfterRefresh?.Invoke(this); }
    public void First()
    {
      CheckActive(); BeforeScroll?.Invoke(this);
      InternalFirst();
      FBof = true; FEof = !Fetch(TGetMode.gmNext);
      AfterScroll?.Invoke(this);
    }
    public void Last()
    {
      CheckActive(); BeforeScroll?.Invoke(this);
      InternalLast();
      FEof = true; FBof = !Fetch(TGetMode.gmPrior);
      AfterScroll?.Invoke(this);
    }
    public void Next() { CheckBrowseMode(); if (FEof) return; BeforeScroll?.Invoke(this); if (Fetch(TGetMode.gmNext)) FBof = false; else FEof = true; AfterScroll?.Invoke(this); }
    public void Prior() { CheckBrowseMode(); if (FBof) return; BeforeScroll?.Invoke(this); if (Fetch(TGetMode.gmPrior)) FEof = false; else FBof = true; AfterScroll?.Invoke(this); }
    public int MoveBy(int Distance) { int n = 0; while (Distance > 0 && !FEof) { Next(); if (!FEof) { n++; Distance--; } } while (Distance < 0 && !FBof) { Prior(); if (!FBof) { n--; Distance++; } } return n; }
    /// <summary>Reads the next (or prior) record that the filter accepts into the active buffer.</summary>
    bool Fetch(TGetMode Mode)
    {
      for (;;)
      {
        if (GetRecord(FTemp, Mode, true) != TGetResult.grOK) { if (!FEof && !FBof) InternalSetToRecord(FBuffer); return false; }
        var t = FBuffer; FBuffer = FTemp; FTemp = t;
        if (!FFiltered || OnFilterRecord == null) return true;
        bool accept = true; OnFilterRecord(this, ref accept);
        if (accept) return true;
      }
    }
    public void Edit()
    {
      if (FState == TDataSetState.dsEdit || FState == TDataSetState.dsInsert) return;
      CheckBrowseMode(); if (!CanModify) throw new EDatabaseError("Cannot modify a read-only dataset");
      BeforeEdit?.Invoke(this); InternalEdit(); FState = TDataSetState.dsEdit; AfterEdit?.Invoke(this);
    }
    public void Insert() => DoInsert(false);
    public void Append() => DoInsert(true);
    void DoInsert(bool Append)
    {
      CheckBrowseMode(); if (!CanModify) throw new EDatabaseError("Cannot modify a read-only dataset");
      BeforeInsert?.Invoke(this);
      if (Append) InternalLast();
      InternalInsert(); InternalInitRecord(FBuffer); SetBookmarkFlag(FBuffer, Append ? TBookmarkFlag.bfEOF : TBookmarkFlag.bfInserted);
      FState = TDataSetState.dsInsert; DoOnNewRecord(); Modified = false; AfterInsert?.Invoke(this);
    }
    public void Post()
    {
      if (FState != TDataSetState.dsEdit && FState != TDataSetState.dsInsert) return;
      BeforePost?.Invoke(this); InternalPost(); FState = TDataSetState.dsBrowse; Modified = false; Resync(); AfterPost?.Invoke(this);
    }
    public void Cancel()
    {
      if (FState != TDataSetState.dsEdit && FState != TDataSetState.dsInsert) return;
      BeforeCancel?.Invoke(this); InternalCancel(); FState = TDataSetState.dsBrowse; Modified = false; Resync(); AfterCancel?.Invoke(this);
    }
    public void Delete()
    {
      CheckActive(); if (FState == TDataSetState.dsInsert) { Cancel(); return; }
      if (IsEmpty()) throw new EDatabaseError("Cannot perform this operation on an empty dataset");
      BeforeDelete?.Invoke(this); InternalDelete(); FState = TDataSetState.dsBrowse; Resync(); AfterDelete?.Invoke(this);
    }
    /// <summary>Re-reads the current record, or the next one when it has gone.</summary>
    public virtual void Resync()
    {
      if (GetRecord(FBuffer, TGetMode.gmCurrent, false) == TGetResult.grOK) { FEof = FBof = false; return; }
      if (!Fetch(TGetMode.gmNext)) { FEof = true; FBof = !Fetch(TGetMode.gmPrior); if (!FBof) FEof = false; }
    }
    public void CheckBrowseMode() { CheckActive(); if (FState == TDataSetState.dsEdit || FState == TDataSetState.dsInsert) Post(); }
    public void DisableControls() { }
    public void EnableControls() { }
    public bool ControlsDisabled() => false;
    public void UpdateRecord() { }
    protected internal void SetState(TDataSetState Value) => FState = Value;
    protected internal void CheckInactive() { if (Active) throw new EDatabaseError("Cannot perform this operation on an open dataset"); }

    public TField FindField(string FieldName) => FFields.FindField(FieldName);
    public TField FieldByName(string FieldName) => FFields.FieldByName(FieldName);
    public TField FieldByNumber(int FieldNo) { foreach (TField f in FFields.FList) if (f.FieldNo == FieldNo) return f; return null; }
    public void GetFieldNames(TStrings List) { List.Clear(); foreach (var f in FFields.FList) List.Add(f.FieldName); }
    public void GetFieldList(TList List, string FieldNames)
    { foreach (var n in (FieldNames ?? "").Split(';')) if (n.Trim() != "") List.Add(FieldByName(n.Trim())); }
    protected internal virtual void CreateFields()
    { for (int i = 0; i < FFieldDefs.Count; i++) { var d = FFieldDefs.get_Items(i); if (FindField(d.Name) == null) { var f = d.CreateField(this); f.DataSet = this; } } }
    protected internal virtual void DestroyFields() { foreach (var f in FFields.FList.ToArray()) if (f.Owner == this || f.Owner == null) { FFields.Remove(f); f.Free(); } }
    protected internal virtual void BindFields(bool Binding)
    { foreach (var f in FFields.FList) { int i = FFieldDefs.IndexOf(f.FieldName); f.FFieldNo = Binding && f.FieldKind == TFieldKind.fkData && i >= 0 ? i + 1 : 0; } }
    /// <summary>Fields from the field definitions when the dataset has no persistent fields.</summary>
    protected internal void InitFieldsFromDefs() { FDefaultFields = FFields.Count == 0; if (FDefaultFields) CreateFields(); BindFields(true); }
    protected internal TIndexDefs GetIndexDefs(TIndexDefs IndexDefs, TIndexOptions IndexTypes) => IndexDefs;

    protected internal virtual void DataEvent(TDataEvent Event, object Info) { if (Event == TDataEvent.deFieldChange && (FState == TDataSetState.dsEdit || FState == TDataSetState.dsInsert)) Modified = true; }
    protected internal virtual void DefChanged(object Sender) { }
    protected internal virtual void DoOnNewRecord() => OnNewRecord?.Invoke(this);
    protected internal virtual void CheckActive() { if (!Active) throw new EDatabaseError("Cannot perform this operation on a closed dataset"); }
    protected internal virtual void CheckFieldCompatibility(TField Field, TFieldDef FieldDef)
    { if (Field.DataType != FieldDef.DataType) throw new EDatabaseError("Type mismatch for field '" + Field.FieldName + "'"); }
    protected internal virtual void ClearCalcFields(IntPtr Buffer) { }
    protected internal virtual IntPtr AllocRecordBuffer() => IntPtr.Zero;
    protected internal virtual void FreeRecordBuffer(ref IntPtr Buffer) { Buffer = IntPtr.Zero; }
    protected internal virtual void GetBookmarkData(IntPtr Buffer, ref IntPtr Data) { }
    protected internal virtual TBookmarkFlag GetBookmarkFlag(IntPtr Buffer) => TBookmarkFlag.bfCurrent;
    protected internal virtual void SetBookmarkFlag(IntPtr Buffer, TBookmarkFlag Value) { }
    protected internal virtual void SetBookmarkData(IntPtr Buffer, IntPtr Data) { }
    protected internal virtual bool GetCanModify() => true;
    protected internal virtual TDataSource GetDataSource() => null;
    protected internal virtual int GetRecNo() => -1;
    protected internal virtual void SetRecNo(int Value) { }
    protected internal virtual TGetResult GetRecord(IntPtr Buffer, TGetMode GetMode, bool DoCheck) => TGetResult.grEOF;
    protected internal virtual int GetRecordCount() => -1;
    protected internal virtual ushort GetRecordSize() => 0;
    protected internal virtual object GetStateFieldValue(TDataSetState State, TField Field)
    { var s = FState; FState = State; try { return Field.Value; } finally { FState = s; } }
    protected internal virtual void InternalAddRecord(IntPtr Buffer, bool Append) { }
    protected internal virtual void InternalCancel() { }
    protected internal virtual void InternalClose() { }
    protected internal virtual void InternalDelete() { }
    protected internal virtual void InternalEdit() { }
    protected internal virtual void InternalFirst() { }
    protected internal virtual void InternalLast() { }
    protected internal virtual void InternalGotoBookmark(IntPtr Bookmark) { }
    protected internal virtual void InternalHandleException() { }
    protected internal virtual void InternalInitFieldDefs() { }
    protected internal virtual void InternalInitRecord(IntPtr Buffer) { }
    protected internal virtual void InternalInsert() { }
    protected internal virtual void InternalOpen() { }
    protected internal virtual void InternalPost() { }
    protected internal virtual void InternalRefresh() { }
    protected internal virtual void InternalSetToRecord(IntPtr Buffer) { }
    protected internal virtual bool IsCursorOpen() => false;
    protected internal virtual void SetBlockReadSize(int Value) { FBlockReadSize = Value; }
    protected internal virtual void SetFieldData(TField Field, IntPtr Buffer) => SetFieldData(Field, Buffer, true);
    protected internal virtual void SetFieldData(TField Field, IntPtr Buffer, bool NativeFormat) { }
    protected internal virtual void SetFiltered(bool Value) { FFiltered = Value; if (Active) First(); }
    protected internal virtual void SetFilterOptions(TFilterOptions Value) { FFilterOptions = Value; }
    protected internal virtual void SetFilterText(string Value) { FFilterText = Value ?? ""; }
    protected internal virtual void SetDataSetField(TDataSetField Value) { FDataSetField = Value; }
    protected internal virtual void UpdateIndexDefs() { }
    protected internal virtual bool FindRecord(bool Restart, bool GoForward) => false;
    /// <summary>Converts between a field's native buffer and the layout TField reads; both are the same here.</summary>
    protected internal virtual void DataConvert(TField Field, IntPtr Source, IntPtr Dest, bool ToNative)
    { var b = new byte[Field.DataSize]; Marshal.Copy(Source, b, 0, System.Math.Min(b.Length, 8)); Marshal.Copy(b, 0, Dest, System.Math.Min(b.Length, 8)); }
    public virtual TUpdateStatus UpdateStatus() => TUpdateStatus.usUnmodified;
    public virtual bool BookmarkValid(IntPtr Bookmark) => false;
    public virtual int CompareBookmarks(IntPtr Bookmark1, IntPtr Bookmark2) => 0;
    public virtual TStream CreateBlobStream(TField Field, TBlobStreamMode Mode) => null;
    public virtual int GetBlobFieldData(int FieldNo, ref byte[] Buffer) => 0;
    public virtual bool GetFieldData(TField Field, IntPtr Buffer) => GetFieldData(Field, Buffer, true);
    public virtual bool GetFieldData(TField Field, IntPtr Buffer, bool NativeFormat) => false;
    public virtual bool GetFieldData(int FieldNo, IntPtr Buffer) => GetFieldData(FieldByNumber(FieldNo), Buffer);
    public virtual bool IsSequenced() => true;
    public virtual void GetDetailLinkFields(TObjectList MasterFields, TObjectList DetailFields) { }
    /// <summary>Moves to the first record whose key fields equal KeyValues (an array for several fields).</summary>
    public virtual bool Locate(string KeyFields, object KeyValues, TLocateOptions Options)
    {
      CheckBrowseMode();
      var fields = new TList(); GetFieldList(fields, KeyFields);
      var values = fields.Count > 1 && KeyValues is object[] a ? a : new[] { KeyValues };
      for (First(); !FEof; Next())
      {
        bool ok = true;
        for (int i = 0; i < fields.Count && ok; i++)
        {
          string v = ((TField)fields[i]).AsString, k = Convert.ToString(values[i]);
          var cmp = (Options & TLocateOptions.loCaseInsensitive) != 0 ? StringComparison.OrdinalIgnoreCase : StringComparison.Ordinal;
          ok = (Options & TLocateOptions.loPartialKey) != 0 ? v.StartsWith(k, cmp) : string.Equals(v, k, cmp);
        }
        if (ok) return true;
      }
      return false;
    }
    public virtual object Lookup(string KeyFields, object KeyValues, string ResultFields) => Locate(KeyFields, KeyValues, 0) ? FieldByName(ResultFields).Value : null;
    // IProviderSupport: what a provider asks of the dataset.
    protected internal virtual bool PSInTransaction() => false;
    protected internal virtual bool PSIsSQLSupported() => false;
    protected internal virtual bool PSIsSQLBased() => false;
    protected internal virtual void PSReset() { }
    protected internal virtual void PSExecute() { }
    protected internal virtual int PSExecuteStatement(string ASQL, TParams AParams, ref object ResultSet) => 0;
    protected internal virtual string PSGetQuoteChar() => "";
    protected internal virtual void PSGetAttributes(TList List) { }
    protected internal virtual TIndexDef PSGetDefaultOrder() => null;
    protected internal virtual string PSGetKeyFields() => "";
    protected internal virtual TParams PSGetParams() => null;
    protected internal virtual string PSGetTableName() => "";
    protected internal virtual TIndexDefs PSGetIndexDefs(TIndexOptions IndexTypes) => null;
    protected internal virtual EUpdateError PSGetUpdateException(Exception E, EUpdateError Prev) => E as EUpdateError ?? new EUpdateError(E.Message, "", 0, 0, E);
    protected internal virtual void PSSetParams(TParams AParams) { }
    protected internal virtual void PSSetCommandText(string CommandText) { }
    protected internal virtual void PSStartTransaction() { }
    protected internal virtual void PSEndTransaction(bool Commit) { }
    protected internal virtual bool PSUpdateRecord(TUpdateKind UpdateKind, TDataSet Delta) => false;
    protected internal virtual string PSGetCommandText() => "";
    protected internal virtual TPSCommandType PSGetCommandType() => TPSCommandType.ctUnknown;
  }

  /// <summary>The dataset's fields, in order.</summary>
  public class TFields : System.Collections.IEnumerable
  {
    public TFields(TDataSet DataSet) { this.DataSet = DataSet; }
    public readonly TDataSet DataSet;
    internal readonly List<TField> FList = new List<TField>();
    public int Count => FList.Count;
    public TField this[int Index] { get => FList[Index]; }
    public TField get_Fields(int Index) => FList[Index];
    public void Add(TField Field) { if (!FList.Contains(Field)) FList.Add(Field); }
    public void Remove(TField Field) => FList.Remove(Field);
    public void Clear() => FList.Clear();
    public int IndexOf(TField Field) => FList.IndexOf(Field);
    public TField FindField(string FieldName) => FList.Find(f => string.Equals(f.FieldName, FieldName, StringComparison.OrdinalIgnoreCase));
    public TField FieldByName(string FieldName) => FindField(FieldName) ?? throw new EDatabaseError((DataSet?.Name ?? "") + ": Field '" + FieldName + "' not found");
    public TField FieldByNumber(int FieldNo) => FList.Find(f => f.FieldNo == FieldNo);
    public System.Collections.IEnumerator GetEnumerator() => FList.GetEnumerator();
  }

  /// <summary>A dataset column. The value is read from and written to the dataset's active record through
  /// a native buffer in the layout of the field's DataType.</summary>
  public class TField : TComponent
  {
    public TField(Component AOwner) : base(AOwner) { }
    TDataSet FDataSet; internal int FFieldNo; string FFieldName = "";
    public TFieldType DataType = TFieldType.ftUnknown;
    public TFieldKind FieldKind = TFieldKind.fkData;
    public int Size;
    public bool Required, ReadOnly, Visible = true;
    public string DisplayLabel, DisplayFormat, EditMask, KeyFields, LookupKeyFields, LookupResultField;
    public int DisplayWidth;
    public TDataSet LookupDataSet;
    public TFieldNotifyEvent OnChange, OnValidate;
    public string FieldName { get => FFieldName; set => FFieldName = value ?? ""; }
    public int FieldNo => FFieldNo;
    public int Index => FDataSet == null ? -1 : FDataSet.Fields.IndexOf(this);
    public bool Calculated => FieldKind == TFieldKind.fkCalculated;
    public bool Lookup => FieldKind == TFieldKind.fkLookup;
    public TDataSet DataSet
    {
      get => FDataSet;
      set { if (FDataSet == value) return; FDataSet?.Fields.Remove(this); FDataSet = value; value?.Fields.Add(this); }
    }
    /// <summary>Size in bytes of the field's native buffer.</summary>
    public virtual int DataSize
    {
      get
      {
        switch (DataType)
        {
          case TFieldType.ftString: case TFieldType.ftFixedChar: case TFieldType.ftGuid: return Size + 1;
          case TFieldType.ftWideString: case TFieldType.ftFixedWideChar: return (Size + 1) * 2;
          case TFieldType.ftSmallint: case TFieldType.ftWord: case TFieldType.ftBoolean: return 2;
          case TFieldType.ftInteger: case TFieldType.ftAutoInc: return 4;
          case TFieldType.ftBytes: case TFieldType.ftVarBytes: return Size;
          case TFieldType.ftFloat: case TFieldType.ftCurrency: case TFieldType.ftBCD: case TFieldType.ftDate: case TFieldType.ftTime:
          case TFieldType.ftDateTime: case TFieldType.ftLargeint: return 8;
          case TFieldType.ftUnknown: return 0;
          default: return Marshal.SizeOf(typeof(TOleVarData));
        }
      }
    }
    public bool IsBlob => DataType == TFieldType.ftBlob || DataType == TFieldType.ftMemo || DataType == TFieldType.ftGraphic || DataType == TFieldType.ftWideMemo || DataType == TFieldType.ftFmtMemo;

    /// <summary>The field of the given type, as the dataset creates it from a field definition.</summary>
    public static TField Create(Component Owner, TFieldType DataType, string Name, int Size)
    {
      TField f;
      switch (DataType)
      {
        case TFieldType.ftString: case TFieldType.ftFixedChar: case TFieldType.ftWideString: case TFieldType.ftFixedWideChar: case TFieldType.ftGuid: f = new TStringField(Owner); break;
        case TFieldType.ftSmallint: f = new TSmallintField(Owner); break;
        case TFieldType.ftInteger: case TFieldType.ftAutoInc: case TFieldType.ftWord: f = new TIntegerField(Owner); break;
        case TFieldType.ftFloat: f = new TFloatField(Owner); break;
        case TFieldType.ftCurrency: case TFieldType.ftBCD: f = new TCurrencyField(Owner); break;
        case TFieldType.ftBoolean: f = new TBooleanField(Owner); break;
        case TFieldType.ftDate: case TFieldType.ftTime: case TFieldType.ftDateTime: f = new TDateTimeField(Owner); break;
        default: f = new TField(Owner); break;
      }
      f.DataType = DataType; f.FieldName = Name; f.Size = Size;
      return f;
    }

    public bool GetData(IntPtr Buffer, bool NativeFormat = true) => FDataSet != null && FDataSet.Active && FDataSet.GetFieldData(this, Buffer, NativeFormat);
    public void SetData(IntPtr Buffer, bool NativeFormat = true)
    {
      if (FDataSet == null) throw new EDatabaseError("Field '" + FieldName + "' has no dataset");
      if (FDataSet.State != TDataSetState.dsEdit && FDataSet.State != TDataSetState.dsInsert) throw new EDatabaseError("Dataset not in edit or insert mode");
      FDataSet.SetFieldData(this, Buffer, NativeFormat); FDataSet.DataEvent(TDataEvent.deFieldChange, this); OnChange?.Invoke(this);
    }
    public bool IsNull => !GetData(IntPtr.Zero);
    public void Clear() => SetData(IntPtr.Zero);

    /// <summary>The value of the active record (null when the field is null).</summary>
    public virtual object Value
    {
      get
      {
        if (FDataSet == null || !FDataSet.Active) return null;
        IntPtr b = Marshal.AllocHGlobal(System.Math.Max(DataSize, Marshal.SizeOf(typeof(TOleVarData))));
        try
        {
          if (!FDataSet.GetFieldData(this, b, true)) return null;
          switch (DataType)
          {
            case TFieldType.ftString: case TFieldType.ftFixedChar: case TFieldType.ftGuid:
              { var s = new byte[DataSize]; Marshal.Copy(b, s, 0, s.Length); int n = Array.IndexOf(s, (byte)0); return Encoding.Default.GetString(s, 0, n < 0 ? s.Length : n); }
            case TFieldType.ftWideString: case TFieldType.ftFixedWideChar: return Marshal.PtrToStringUni(b);
            case TFieldType.ftSmallint: return Marshal.ReadInt16(b);
            case TFieldType.ftWord: return (int)(ushort)Marshal.ReadInt16(b);
            case TFieldType.ftBoolean: return Marshal.ReadInt16(b) != 0;
            case TFieldType.ftInteger: case TFieldType.ftAutoInc: return Marshal.ReadInt32(b);
            case TFieldType.ftLargeint: return Marshal.ReadInt64(b);
            case TFieldType.ftFloat: return BitConverter.Int64BitsToDouble(Marshal.ReadInt64(b));
            case TFieldType.ftCurrency: return (decimal)BitConverter.Int64BitsToDouble(Marshal.ReadInt64(b));
            case TFieldType.ftBCD: return decimal.FromOACurrency(Marshal.ReadInt64(b));
            case TFieldType.ftDate: case TFieldType.ftTime: case TFieldType.ftDateTime: return DateTime.FromOADate(BitConverter.Int64BitsToDouble(Marshal.ReadInt64(b)));
            case TFieldType.ftBytes: case TFieldType.ftVarBytes: { var s = new byte[DataSize]; Marshal.Copy(b, s, 0, s.Length); return s; }
            default: return Marshal.GetObjectForNativeVariant(b);
          }
        }
        finally { Marshal.FreeHGlobal(b); }
      }
      set
      {
        if (value == null || value is DBNull) { Clear(); return; }
        IntPtr b = Marshal.AllocHGlobal(System.Math.Max(DataSize, Marshal.SizeOf(typeof(TOleVarData))));
        try
        {
          switch (DataType)
          {
            case TFieldType.ftString: case TFieldType.ftFixedChar: case TFieldType.ftGuid:
              { var s = Encoding.Default.GetBytes(Convert.ToString(value) + "\0"); Marshal.Copy(s, 0, b, System.Math.Min(s.Length, DataSize)); break; }
            case TFieldType.ftWideString: case TFieldType.ftFixedWideChar:
              { var s = Encoding.Unicode.GetBytes(Convert.ToString(value) + "\0"); Marshal.Copy(s, 0, b, System.Math.Min(s.Length, DataSize)); break; }
            case TFieldType.ftSmallint: case TFieldType.ftWord: Marshal.WriteInt16(b, (short)Convert.ToInt32(value)); break;
            case TFieldType.ftBoolean: Marshal.WriteInt16(b, (short)(Convert.ToBoolean(value) ? -1 : 0)); break;
            case TFieldType.ftInteger: case TFieldType.ftAutoInc: Marshal.WriteInt32(b, Convert.ToInt32(value)); break;
            case TFieldType.ftLargeint: Marshal.WriteInt64(b, Convert.ToInt64(value)); break;
            case TFieldType.ftFloat: case TFieldType.ftCurrency: Marshal.WriteInt64(b, BitConverter.DoubleToInt64Bits(Convert.ToDouble(value))); break;
            case TFieldType.ftBCD: Marshal.WriteInt64(b, decimal.ToOACurrency(Convert.ToDecimal(value))); break;
            case TFieldType.ftDate: case TFieldType.ftTime: case TFieldType.ftDateTime: Marshal.WriteInt64(b, BitConverter.DoubleToInt64Bits(Convert.ToDateTime(value).ToOADate())); break;
            case TFieldType.ftBytes: case TFieldType.ftVarBytes: { var s = (byte[])value; Marshal.Copy(s, 0, b, System.Math.Min(s.Length, DataSize)); break; }
            default: Marshal.GetNativeVariantForObject(value, b); break;
          }
          SetData(b);
        }
        finally { Marshal.FreeHGlobal(b); }
      }
    }
    public object AsVariant { get => Value; set => Value = value; }
    public virtual string AsString { get { var v = Value; return v == null ? "" : v is bool x ? (x ? "True" : "False") : Convert.ToString(v); } set => Value = value; }
    public virtual int AsInteger { get { var v = Value; return v == null ? 0 : Convert.ToInt32(v); } set => Value = value; }
    public virtual double AsFloat { get { var v = Value; return v == null ? 0 : Convert.ToDouble(v); } set => Value = value; }
    public virtual decimal AsCurrency { get { var v = Value; return v == null ? 0 : Convert.ToDecimal(v); } set => Value = value; }
    public virtual bool AsBoolean { get { var v = Value; return v != null && Convert.ToBoolean(v); } set => Value = value; }
    public virtual DateTime AsDateTime { get { var v = Value; return v == null ? DateTime.FromOADate(0) : Convert.ToDateTime(v); } set => Value = value; }
    public string DisplayName => string.IsNullOrEmpty(DisplayLabel) ? FieldName : DisplayLabel;
    public string Text { get => AsString; set => AsString = value; }
    public string DisplayText => AsString;
    public object OldValue => FDataSet?.GetStateFieldValue(TDataSetState.dsOldValue, this);
    public object NewValue => FDataSet?.GetStateFieldValue(TDataSetState.dsNewValue, this);
    public object CurValue => FDataSet?.GetStateFieldValue(TDataSetState.dsCurValue, this);
    public void FocusControl() { }
    public void Validate(IntPtr Buffer) => OnValidate?.Invoke(this);
  }
  public delegate void TFieldNotifyEvent(TField Sender);

  public class TStringField : TField { public TStringField(Component AOwner) : base(AOwner) { DataType = TFieldType.ftString; Size = 20; } public bool FixedChar; }
  public class TWideStringField : TStringField { public TWideStringField(Component AOwner) : base(AOwner) { DataType = TFieldType.ftWideString; } }
  public class TNumericField : TField { public TNumericField(Component AOwner) : base(AOwner) { } }
  public class TIntegerField : TNumericField { public TIntegerField(Component AOwner) : base(AOwner) { DataType = TFieldType.ftInteger; } }
  public class TSmallintField : TIntegerField { public TSmallintField(Component AOwner) : base(AOwner) { DataType = TFieldType.ftSmallint; } }
  public class TAutoIncField : TIntegerField { public TAutoIncField(Component AOwner) : base(AOwner) { DataType = TFieldType.ftAutoInc; } }
  public partial class TFloatField : TNumericField { public TFloatField(Component AOwner) : base(AOwner) { DataType = TFieldType.ftFloat; } public bool currency; public int Precision = 15; }
  public partial class TFloatField { public new double Value { get => AsFloat; set => AsFloat = value; } }
  public class TCurrencyField : TFloatField { public TCurrencyField(Component AOwner) : base(AOwner) { DataType = TFieldType.ftCurrency; } }
  public class TBooleanField : TField { public TBooleanField(Component AOwner) : base(AOwner) { DataType = TFieldType.ftBoolean; } }
  public class TDateTimeField : TField { public TDateTimeField(Component AOwner) : base(AOwner) { DataType = TFieldType.ftDateTime; } }
  public class TBlobField : TField { public TBlobField(Component AOwner) : base(AOwner) { DataType = TFieldType.ftBlob; } }
  public class TDataSetField : TField
  {
    public TDataSetField(Component AOwner) : base(AOwner) { DataType = TFieldType.ftDataSet; }
    public TDataSet NestedDataSet;
  }
}
