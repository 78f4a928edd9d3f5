/*
 * Keeps an indexed record file: a 12-byte header, record bodies written by the subclass, then a
 * sorted index of key and offset entries. In write mode Init writes a first header, AddData
 * appends each record and notes its key and start offset, and EndAdd writes the sorted index after
 * the data and rewrites the header with the count and index offset. In read mode Init reads the
 * header and loads that many entries from the index offset. FindData then looks up a key, seeks to
 * its offset and lets the subclass read the record. Open and Close open the file on demand unless
 * the stream is kept open.
 */
using Borland.Delphi;
using Borland.Delphi.System;
using System;
using System.Runtime.InteropServices;
using MessageRecordStreamHackUnit.Units;

namespace MessageRecordStreamHackUnit
{
  [TUnitName("MessageRecordStreamHackUnit")]
  public abstract partial class TRecordStreamHack : IDisposable
  {
    /// <summary>
    /// Index entries, gathered by AddData or loaded by Init from the file's index section.
    /// </summary>
    internal SortedObjectListUnit.TSortedObjectList FIndexList;
    /// <summary>
    /// File offset of the index section, written into the header; EndAdd writes the entries there
    /// and Init reads them from there.
    /// </summary>
    internal int FIndexListPos;
    internal TRsOpenState FRsOpenState;
    internal Borland.Vcl.TStream FStream;
    internal string FFileName;
    internal bool FKeepOpen;
    /// <summary>
    /// Entry count from the header; Init reads exactly this many index entries.
    /// </summary>
    internal int FReadItemsCount;
    protected internal bool Disposed_ = false;

    protected internal abstract string GetIndexKey(ref object Data);

    protected internal abstract bool ReadData(Borland.Vcl.TStream S, ref MessageRecordStreamHackUnit.TStoredMessage StoredMessage);

    protected internal abstract bool WriteData(Borland.Vcl.TStream S, ref object Data);

    /// <summary>
    /// Frees the stream and clears it so the next Open creates a new one; while FKeepOpen is set
    /// the stream stays open across calls.
    /// </summary>
    internal void Close()
    {
      if (FKeepOpen)
        return;
      FStream.Free();
      FStream = null;
    }

    internal void DoReadHeader()
    {
      Open();
      try
      {
        ReadHeader(FStream);
      }
      finally
      {
        Close();
      }
    }

    internal void DoWriteHeader()
    {
      Open();
      try
      {
        WriteHeader(FStream);
      }
      finally
      {
        Close();
      }
    }

    internal void Init(Borland.Vcl.TStream Stream, string FileName, bool KeepOpen, MessageRecordStreamHackUnit.TRsOpenState RsOpenState)
    {
      FIndexList = new SortedObjectListUnit.TSortedObjectList(new SortedObjectListUnit.TCompareEvent(MessageRecordStreamHackUnit.Units.MessageRecordStreamHackUnit.IndexListCompare));
      FIndexList.Sorted = true;
      FIndexList.Duplicates = Borland.Vcl.TDuplicates.dupError;
      FStream = Stream;
      FFileName = FileName;
      FRsOpenState = RsOpenState;
      // Write mode always keeps the stream open, so after each record the position stays where
      // AddData appends the next one.
      this.FKeepOpen = KeepOpen || RsOpenState == MessageRecordStreamHackUnit.TRsOpenState.rsOpenWrite;
      if (RsOpenState != MessageRecordStreamHackUnit.TRsOpenState.rsOpenRead)
      {
        // The index is still empty and the offset is zero, so this writes count 0 and offset 0 and
        // leaves the stream at byte 12, where the first record goes.
        DoWriteHeader();
      }
      else
      {
        DoReadHeader();
        // Reopened because DoReadHeader closes the stream when it isn't kept open.
        Open();
        try
        {
          FStream.Position = FIndexListPos;
          Borland.Vcl.TMemoryStream TempStream = new Borland.Vcl.TMemoryStream();
          try
          {
            // Copies everything from the index offset to the end into memory, so the entries are
            // parsed without further file reads.
            TempStream.CopyFrom(FStream, FStream.Size - FStream.Position);
            TempStream.Position = 0L;
            int num = 1;
            int FReadItemsCount = this.FReadItemsCount;
            int index = num;
            // The loop runs from 1 to the count inclusive; a count of zero or less reads no
            // entries.
            if (FReadItemsCount >= index)
            {
              int num1 = FReadItemsCount + 1;
              do
              {
                TRecordData TempIndex = new TRecordData("", 0);
                TempIndex.ReadData(TempStream);
                FIndexList.Add(TempIndex);
                ++index;
              }
              while (index != num1);
            }
            FIndexList.Sort();
          }
          finally
          {
            TempStream.Free();
          }
        }
        finally
        {
          Close();
        }
      }
    }

    internal void Open()
    {
      // Reuses a stream that is already open; otherwise opens the named file, choosing the mode by
      // read state versus any other state.
      if (FStream != null)
        return;
      if (FRsOpenState == MessageRecordStreamHackUnit.TRsOpenState.rsOpenRead)
        FStream = new Borland.Vcl.TFileStream(FFileName, 64);
      else
        FStream = new Borland.Vcl.TFileStream(FFileName, 65535);
    }

    protected internal virtual void ReadHeader(Borland.Vcl.TStream S)
    {
      S.Position = 0L;
      int Result = 0;
      // The first header field is read into a local and discarded.
      S.ReadBuffer(ref Result, 4);
      S.ReadBuffer(ref FReadItemsCount, 4);
      S.ReadBuffer(ref FIndexListPos, 4);
    }

    protected internal virtual void WriteHeader(Borland.Vcl.TStream S)
    {
      S.Position = 0L;
      // The header is three four-byte ints: the value 2, the entry count and the index offset, 12
      // bytes in all.
      int Buffer = 2;
      S.WriteBuffer(Buffer, 4);
      int Count = FIndexList.Count;
      S.WriteBuffer(Count, 4);
      S.WriteBuffer(FIndexListPos, 4);
    }

    public void AddData(ref object Data)
    {
      if (FRsOpenState != MessageRecordStreamHackUnit.TRsOpenState.rsOpenWrite)
        return;
      // The entry takes the position before WriteData runs, so it points at the start of the
      // record written next.
      FIndexList.Add(new MessageRecordStreamHackUnit.TRecordData(GetIndexKey(ref Data), (int) FStream.Position));
      WriteData(FStream, ref Data);
    }

    public TRecordStreamHack(string FileName, bool KeepOpen, MessageRecordStreamHackUnit.TRsOpenState RsOpenState) => Init(null, FileName, KeepOpen, RsOpenState);

    /// <summary>
    /// A supplied stream is kept open across calls, yet Dispose still frees it.
    /// </summary>
    public TRecordStreamHack(Borland.Vcl.TStream Stream, MessageRecordStreamHackUnit.TRsOpenState RsOpenState) => Init(Stream, "", true, RsOpenState);

    public virtual void Dispose()
    {
      if (Disposed_)
        return;
      // Cleared so that Close really frees the stream, including one passed to the stream
      // constructor.
      FKeepOpen = false;
      Close();
      FIndexList.Free();
      Disposed_ = true;
    }

    public void EndAdd()
    {
      if (FRsOpenState != MessageRecordStreamHackUnit.TRsOpenState.rsOpenWrite)
        return;
      Open();
      try
      {
        // The data ends here, so the index starts at this offset; with records ending at 500 the
        // header becomes 2, count, 500.
        FIndexListPos = (int) FStream.Position;
        DoWriteHeader();
        // Rewriting the header left the position at byte 12, so seek back to append the entries
        // after the data.
        FStream.Position = FIndexListPos;
        FIndexList.Sort();
        int num1 = 0;
        int num2 = FIndexList.Count - 1;
        int index = num1;
        // With no entries the return still runs the finally block, which calls Close.
        if (num2 < index)
          return;
        int num3 = num2 + 1;
        do
        {
          (FIndexList.get_Items(index) as MessageRecordStreamHackUnit.TRecordData).WriteData(FStream);
          ++index;
        }
        while (index != num3);
      }
      finally
      {
        Close();
      }
    }

    public bool FindData(string IndexKey, ref MessageRecordStreamHackUnit.TStoredMessage StoredMessage)
    {
      bool Result = false;
      int Index = 0;
      try
      {
        // Probe entry that carries only the key for the lookup.
        MessageRecordStreamHackUnit.TRecordData MsgRecordInfo = new MessageRecordStreamHackUnit.TRecordData(IndexKey, 0);
        try
        {
          // On a match Index receives the entry's position in the list, and that entry's stored
          // offset is where ReadData starts.
          Result = FIndexList.Search(MsgRecordInfo, ref Index);
          if (Result)
          {
            Open();
            try
            {
              FStream.Position = (FIndexList.get_Items(Index) as MessageRecordStreamHackUnit.TRecordData).StreamPos;
              // The subclass's ReadData result becomes the return value.
              Result = ReadData(FStream, ref StoredMessage);
            }
            finally
            {
              Close();
            }
          }
        }
        finally
        {
          MsgRecordInfo.Free();
        }
      }
      catch (Exception ex)
      {
        Borland.Vcl.Units.Forms.Application.ShowException(ex);
      }
      return Result;
    }

    public void Free() => TObjectHelper.Free(this);

    [return: TAliasType(typeof (TClass))]
    public TClass ClassType() => TObjectHelper.ClassType(this);

    [TMethod(4u)]
    public static string ClassName(TRecordStreamHack.fb Self) => TObjectHelper.ClassName(Self);

    [TMethod(4u)]
    public static bool ClassNameIs(TRecordStreamHack.fb Self, [In] string Name) => TObjectHelper.ClassNameIs(Self, Name);

    [TMethod(4u)]
    [return: TAliasType(typeof (TClass))]
    public static TClass ClassParent(TRecordStreamHack.fb Self) => TObjectHelper.ClassParent(Self);

    [TMethod(4u)]
    public static Type ClassInfo(TRecordStreamHack.fb Self) => TObjectHelper.ClassInfo(Self);

    [TMethod(4u)]
    public static bool InheritsFrom(TRecordStreamHack.fb Self, TClass AClass) => TObjectHelper.InheritsFrom(Self, AClass);

    [TMethod(4u)]
    public static System.Reflection.MemberInfo MethodAddress(TRecordStreamHack.fb Self, [In] string AName) => TObjectHelper.MethodAddress(Self, AName);

    [TMethod(4u)]
    public static string MethodName(TRecordStreamHack.fb Self, System.Reflection.MemberInfo ACode) => TObjectHelper.MethodName(Self, ACode);

    public object FieldAddress([In] string AName) => TObjectHelper.FieldAddress(this, AName);

    public void Dispatch(ref object Message) => TObjectHelper.Dispatch(this, ref Message);

    /// <summary>
    /// Leaves every field at its default because Init isn't called.
    /// </summary>
    public TRecordStreamHack()
    {
    }
  }
}
