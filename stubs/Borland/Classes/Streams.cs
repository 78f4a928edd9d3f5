// Stand-in for VCL.NET's Classes unit (Borland.Vcl): TStream and its descendants. TStream derives
// from System.IO.Stream, so callers can hand one to .NET code that takes a Stream; the Delphi
// members (Read/Write of typed values, ReadBuffer/WriteBuffer, CopyFrom, Seek with TSeekOrigin) sit on top.
using System;
using System.IO;
using System.Text;

namespace Borland.Vcl
{
  public enum TSeekOrigin { soBeginning, soCurrent, soEnd, Begin = soBeginning }
  public class EStreamError : Exception { public EStreamError(string Msg) : base(Msg) { } }
  public class EReadError : EStreamError { public EReadError(string Msg) : base(Msg) { } }
  public class EWriteError : EStreamError { public EWriteError(string Msg) : base(Msg) { } }
  public class EFOpenError : EStreamError { public EFOpenError(string Msg) : base(Msg) { } }
  public class EFCreateError : EStreamError { public EFCreateError(string Msg) : base(Msg) { } }

  public abstract class TStream : Stream
  {
    public override bool CanRead => true;
    /// <summary>Reads a form resource (see Classes.ObjectTextToResource) into Instance.</summary>
    public System.ComponentModel.Component ReadComponentRes(System.ComponentModel.Component Instance) { var b = new byte[Size - Position]; ReadBuffer(b, b.Length); ObjectText.Read(System.Text.Encoding.Default.GetString(b), Instance); return Instance; }
    public override bool CanSeek => true;
    public override bool CanWrite => true;
    public override void Flush() { }
    /// <summary>Delphi destructor: Free/Dispose run it once; an override calls base.Destroy() to close the stream.</summary>
    protected internal bool Disposed_; bool FDestroying;
    public virtual void Destroy() { FDestroying = true; Dispose(); }
    protected override void Dispose(bool disposing) { if (disposing && !FDestroying) Destroy(); else base.Dispose(disposing); }
    public override long Length => Size;
    public virtual long Size { get { long p = Position; long s = Seek(0, TSeekOrigin.soEnd); Position = p; return s; } set => SetLength(value); }
    public override long Position { get => Seek(0, TSeekOrigin.soCurrent); set => Seek(value, TSeekOrigin.soBeginning); }
    public void SetSize(long NewSize) => SetLength(NewSize);
    public abstract long Seek(long Offset, TSeekOrigin Origin);
    public override long Seek(long offset, SeekOrigin origin) => Seek(offset, (TSeekOrigin)origin);
    public long Seek(int Offset, TSeekOrigin Origin) => Seek((long)Offset, Origin);
    public long Seek(int Offset, ushort Origin) => Seek((long)Offset, (TSeekOrigin)Origin);

    public int Read(byte[] Buffer, int Count) => Read(Buffer, 0, Count);
    public int Read(ref byte[] Buffer, int Count) => Read(Buffer, 0, Count);
    public int Read(ref byte[] Buffer, int Offset, int Count) => Read(Buffer, Offset, Count);
    public unsafe int Read<T>(ref T Buffer, int Count) where T : unmanaged
    {
      var b = new byte[System.Math.Min(Count, sizeof(T))];
      int n = Read(b, 0, b.Length);
      T v = Buffer; byte* p = (byte*)&v;
      for (int i = 0; i < n; i++) p[i] = b[i];
      Buffer = v;
      return n;
    }
    public int Write(byte[] Buffer, int Count) { Write(Buffer, 0, Count); return Count; }
    public unsafe int Write<T>(T Buffer, int Count) where T : unmanaged
    {
      var b = new byte[System.Math.Min(Count, sizeof(T))]; byte* p = (byte*)&Buffer;
      for (int i = 0; i < b.Length; i++) b[i] = p[i];
      Write(b, 0, b.Length);
      return b.Length;
    }
    public void ReadBuffer(byte[] Buffer, int Count) { if (Count != 0 && Read(Buffer, 0, Count) != Count) throw new EReadError("Stream read error"); }
    public void ReadBuffer(ref byte[] Buffer, int Count) => ReadBuffer(Buffer, Count);
    public void ReadBuffer<T>(ref T Buffer, int Count) where T : unmanaged { if (Count != 0 && Read(ref Buffer, Count) != Count) throw new EReadError("Stream read error"); }
    public void ReadBuffer<T>(ref T Buffer) where T : unmanaged => ReadBuffer(ref Buffer, System.Runtime.InteropServices.Marshal.SizeOf<T>());
    public void WriteBuffer(byte[] Buffer, int Count) => Write(Buffer, 0, Count);
    public void WriteBuffer<T>(T Buffer, int Count) where T : unmanaged => Write(Buffer, Count);
    /// <summary>Component streaming: the class name, then each published (Browsable(true)) property of the
    /// component as name and value (a persistent object's own properties nested as a list), then the
    /// DefineProperties data, closed by an end of list. ReadComponent reads it back into Instance.</summary>
    public void WriteComponent(System.ComponentModel.Component Instance) { if (ComponentStreaming.DefinesOwnProperties(Instance)) { new TWriter(this, 4096).WriteComponent(Instance); return; } var w = new TWriter(this, 4096); w.WriteString(Instance.GetType().Name); WriteProps(w, Instance); }
    static System.Collections.Generic.IEnumerable<System.Reflection.PropertyInfo> Published(object o)
    {
      foreach (var p in o.GetType().GetProperties())
        if (p.CanRead && p.GetIndexParameters().Length == 0 && ((System.ComponentModel.BrowsableAttribute)Attribute.GetCustomAttribute(p, typeof(System.ComponentModel.BrowsableAttribute)))?.Browsable == true) yield return p;
    }
    static void WriteProps(TWriter w, object o)
    {
      foreach (var p in Published(o))
      {
        object v = p.GetValue(o);
        if (v is string || v is int || v is bool || v is double) w.WriteString(p.Name);
        if (v is string s) w.WriteString(s); else if (v is int i) w.WriteInteger(i); else if (v is bool b) w.WriteBoolean(b); else if (v is double d) w.WriteFloat(d);
        else if (v is __n55dcf512b8b3d981086a5e3e) { w.WriteString(p.Name); w.WriteListBegin(); WriteProps(w, v); }
      }
      (o as __n55dcf512b8b3d981086a5e3e)?.DefineProperties(w);
      w.WriteListEnd();
    }
    public System.ComponentModel.Component ReadComponent(System.ComponentModel.Component Instance)
    {
      if (Instance == null || ComponentStreaming.DefinesOwnProperties(Instance)) return new TReader(this, 4096).ReadComponent(Instance);
      var r = new TReader(this, 4096);
      if (r.ReadString() != Instance.GetType().Name) throw new EReadError("Invalid stream format");
      ReadProps(r, Instance);
      return Instance;
    }
    void ReadProps(TReader r, object o)
    {
      while (!r.EndOfList())
      {
        long at = Position;
        var p = o.GetType().GetProperty(r.ReadString());
        if (p == null) { Position = at; (o as __n55dcf512b8b3d981086a5e3e)?.DefineProperties(r); if (Position == at) throw new EReadError("Error reading property"); continue; }
        switch (r.NextValue())
        {
          case TValueType.vaUTF8String: p.SetValue(o, r.ReadString()); break;
          case TValueType.vaTrue: case TValueType.vaFalse: p.SetValue(o, r.ReadBoolean()); break;
          case TValueType.vaExtended: p.SetValue(o, r.ReadFloat()); break;
          case TValueType.vaList: r.ReadListBegin(); ReadProps(r, p.GetValue(o)); break;
          default: p.SetValue(o, r.ReadInteger()); break;
        }
      }
      r.ReadListEnd();
    }
    /// <summary>Copies Count bytes from Source (all of it from its start when Count is 0).</summary>
    public long CopyFrom(Stream Source, long Count)
    {
      if (Count == 0) { Source.Position = 0; Count = Source.Length; }
      var buf = new byte[System.Math.Min(Count, 61440)]; long left = Count;
      while (left > 0)
      {
        int n = (int)System.Math.Min(left, buf.Length);
        if (Source.Read(buf, 0, n) != n) throw new EReadError("Stream read error");
        Write(buf, 0, n); left -= n;
      }
      return Count;
    }
  }

  public class TCustomMemoryStream : TStream
  {
    protected byte[] FMemory = new byte[0];
    protected long FSize, FPosition;
    public byte[] Memory => FMemory;
    public override long Size { get => FSize; set => SetLength(value); }
    public override long Position { get => FPosition; set => FPosition = value; }
    public override long Seek(long Offset, TSeekOrigin Origin)
    {
      FPosition = Origin == TSeekOrigin.soBeginning ? Offset : Origin == TSeekOrigin.soCurrent ? FPosition + Offset : FSize + Offset;
      return FPosition;
    }
    public override int Read(byte[] buffer, int offset, int count)
    {
      if (FPosition < 0 || count <= 0) return 0;
      int n = (int)System.Math.Max(0, System.Math.Min(count, FSize - FPosition));
      Array.Copy(FMemory, FPosition, buffer, offset, n);
      FPosition += n; return n;
    }
    public override void Write(byte[] buffer, int offset, int count)
    {
      if (FPosition < 0 || count <= 0) return;
      long end = FPosition + count;
      if (end > FSize) SetLength(end);
      Array.Copy(buffer, offset, FMemory, FPosition, count);
      FPosition = end;
    }
    public override void SetLength(long value)
    {
      if (value > FMemory.Length) Array.Resize(ref FMemory, (int)System.Math.Max(value, FMemory.Length * 2L));
      FSize = value; if (FPosition > value) FPosition = value;
    }
    public void SaveToStream(Stream Stream) { if (FSize > 0) Stream.Write(FMemory, 0, (int)FSize); }
    public void SaveToFile(string FileName) { using (var f = new FileStream(FileName, FileMode.Create)) SaveToStream(f); }
    public byte[] ToArray() { var a = new byte[FSize]; Array.Copy(FMemory, a, FSize); return a; }
  }

  public class TMemoryStream : TCustomMemoryStream
  {
    public TMemoryStream() { }
    public void Clear() { FMemory = new byte[0]; FSize = 0; FPosition = 0; }
    public void LoadFromStream(Stream Stream)
    {
      Stream.Position = 0; long n = Stream.Length;
      SetLength(n); Stream.Read(FMemory, 0, (int)n); FPosition = 0;
    }
    public void LoadFromFile(string FileName) { using (var f = new FileStream(FileName, FileMode.Open, FileAccess.Read, FileShare.ReadWrite)) LoadFromStream(f); }
  }

  public class TBytesStream : TMemoryStream
  {
    public TBytesStream(byte[] ABytes) { if (ABytes != null) { FMemory = ABytes; FSize = ABytes.Length; } }
    public byte[] Bytes => FMemory;
  }

  public class TStringStream : TMemoryStream
  {
    readonly Encoding FEncoding;
    public TStringStream(string AString) : this(AString, Encoding.Default) { }
    public TStringStream(string AString, Encoding AEncoding)
    {
      FEncoding = AEncoding; var b = FEncoding.GetBytes(AString ?? "");
      SetLength(b.Length); Array.Copy(b, FMemory, b.Length);
    }
    public string DataString => FEncoding.GetString(FMemory, 0, (int)FSize);
    public string ReadString(int Count) { var b = new byte[System.Math.Max(0, System.Math.Min(Count, FSize - FPosition))]; Read(b, 0, b.Length); return FEncoding.GetString(b); }
    public void WriteString(string AString) { var b = FEncoding.GetBytes(AString ?? ""); Write(b, 0, b.Length); }
  }

  /// <summary>THandleStream over a .NET stream (VCL.NET kept a FileStream as the handle).</summary>
  public class THandleStream : TStream
  {
    protected Stream FHandle;
    public THandleStream(Stream AHandle) { FHandle = AHandle; }
    public Stream Handle => FHandle;
    public override long Seek(long Offset, TSeekOrigin Origin) => FHandle.Seek(Offset, (SeekOrigin)Origin);
    public override int Read(byte[] buffer, int offset, int count) => FHandle.Read(buffer, offset, count);
    public override void Write(byte[] buffer, int offset, int count) => FHandle.Write(buffer, offset, count);
    public override void SetLength(long value) => FHandle.SetLength(value);
    public override long Size { get => FHandle.Length; set => FHandle.SetLength(value); }
    public override void Flush() => FHandle.Flush();
    protected override void Dispose(bool disposing) { if (disposing) FHandle?.Dispose(); FHandle = null; base.Dispose(disposing); }
  }

  /// <summary>TFileStream: Mode is fmCreate ($FFFF) or fmOpenRead/Write/ReadWrite (0..2) or'ed with a share mode ($10..$40).</summary>
  public class TFileStream : THandleStream
  {
    public readonly string FileName;
    public TFileStream(string AFileName, ushort Mode) : base(Open(AFileName, Mode)) { FileName = AFileName; }
    public TFileStream(string AFileName, ushort Mode, uint Rights) : this(AFileName, Mode) { }
    static Stream Open(string name, ushort mode)
    {
      int share = mode & 0xF0;
      var fs = share == 0x10 ? FileShare.None : share == 0x20 ? FileShare.Read : share == 0x30 ? FileShare.Write : FileShare.ReadWrite;
      try
      {
        if ((mode & 0xFF00) == 0xFF00) return new FileStream(name, FileMode.Create, FileAccess.ReadWrite, share == 0 ? FileShare.Read : fs);
        var acc = (mode & 3) == 0 ? FileAccess.Read : (mode & 3) == 1 ? FileAccess.Write : FileAccess.ReadWrite;
        return new FileStream(name, FileMode.Open, acc, share == 0 ? (acc == FileAccess.Read ? FileShare.Read : FileShare.None) : fs);
      }
      catch (Exception e) when (e is IOException || e is UnauthorizedAccessException)
      {
        if ((mode & 0xFF00) == 0xFF00) throw new EFCreateError(string.Format("Cannot create file \"{0}\". {1}", name, e.Message));
        throw new EFOpenError(string.Format("Cannot open file \"{0}\". {1}", name, e.Message));
      }
    }
  }
}
