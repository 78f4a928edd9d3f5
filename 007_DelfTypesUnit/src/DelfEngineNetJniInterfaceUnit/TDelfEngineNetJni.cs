/*
 * Connects managed message objects to a native engine library through a fixed 10000-byte unmanaged
 * buffer, with larger payloads split into a main part and an overflow part. The constructor
 * registers NotifyApp, NotifyAppCnv and GetOwerflowBuffer as native callbacks, then allocates
 * FPtr, MS, FTmpBuf and MSOF. ExecuteDcCommand serializes a request into MS, sends it, and
 * deserializes the reply back into the same object. NotifyApp and NotifyAppCnv run that round trip
 * in reverse for calls coming from the native side. All of these share MS, MSOF and FTmpBuf as
 * staging space.
 */
using System;
using DelfInterfaceUnit;
using DelfTypesUnit;
using Borland.Vcl;
using Delphi = Borland.Delphi;
namespace DelfEngineNetJniInterfaceUnit
{
  [Delphi.TUnitName("DelfEngineNetJniInterfaceUnit")]
  public partial class TDelfEngineNetJni : DelfEngineInterfaceUnit.IDelfEngineInterface, System.IDisposable
  {
    /// <summary>
    /// Read only inside the constructor, so it must be set before an instance is created. A later
    /// change does not affect existing instances.
    /// </summary>
    internal static string FCustomJrePath;
    [System.ComponentModel.Browsable(false)]
    public static string CustomJrePath
    {
      get
      {
        return FCustomJrePath;
      }
      set
      {
        FCustomJrePath = value;
      }
    }

    /// <summary>
    /// Like the JRE path, it is passed to InitDelfEngine_dll only at construction time.
    /// </summary>
    internal static string FCustomArchivePath;
    [System.ComponentModel.Browsable(false)]
    public static string CustomArchivePath
    {
      get
      {
        return FCustomArchivePath;
      }
      set
      {
        FCustomArchivePath = value;
      }
    }

    /// <summary>
    /// Sets the size of FPtr, the initial size of MS and the size of FTmpBuf. It equals the literal
    /// 10000 split point used in HandleBufferOverflow.
    /// </summary>
    internal const ushort DefaultBuffSize = 10000;
    /// <summary>
    /// The delegates are kept in fields so they stay referenced for as long as the native side
    /// holds the callback pointers.
    /// </summary>
    internal TGetOwerflowBuffer FGetOwerflowBuffer;
    internal TNotifyAppCallback FNotifyAppCallback;
    internal TNotifyAppCnvCallback FNotifyAppCnvCallback;
    /// <summary>
    /// Splits MS at 10000 bytes, moving the tail into MSOF and returning both sizes. For example, a
    /// 12500-byte MS gives Count 10000 and BOFCount 2500, with bytes 10000 to 12499 copied to MSOF.
    /// An 800-byte MS gives Count 800 and BOFCount 0, and MSOF is left untouched.
    /// </summary>
    internal void HandleBufferOverflow (ref System.Int32 Count, ref System.Int32 BOFCount)
    {
      if (MS.Size > 10000)
        {
          MSOF.Clear();
          MS.Position = 10000;
          MSOF.CopyFrom(MS, MS.Size - 10000);
          Count = 10000;
          BOFCount = (int)(MS.Size - 10000);
        }
      else
        {
          Count = (int)MS.Size;
          BOFCount = 0;
        }
    }

    /// <summary>
    /// Pulls BufferOverflowCount extra bytes from the native side through a temporary unmanaged
    /// block and appends them at MS's current position. Callers run it right after writing the
    /// first Count bytes, so the overflow lands after them.
    /// </summary>
    internal void AddBufferOverflow (System.Int32 BufferOverflowCount)
    {
      System.IntPtr P = new System.IntPtr();
      byte[] s = new byte[BufferOverflowCount < 0 ? 0 : BufferOverflowCount];
      P = System.Runtime.InteropServices.Marshal.AllocHGlobal(BufferOverflowCount);
      DelfEngineNetJniInterfaceUnit.Units.DelfEngineNetJniInterfaceUnit.GetOwerflowBuffer_dll(P);
      System.Runtime.InteropServices.Marshal.Copy(P, s, 0, BufferOverflowCount);
      MS.Write(s, BufferOverflowCount);
      System.Runtime.InteropServices.Marshal.FreeHGlobal(P);
    }

    /// <summary>
    /// InitDelfEngine_dll runs before any buffer is allocated; if it returns false, the exception
    /// leaves no buffers allocated.
    /// </summary>
    public TDelfEngineNetJni ()
    {
      FGetOwerflowBuffer = new TGetOwerflowBuffer(GetOwerflowBuffer);
      FNotifyAppCallback = new TNotifyAppCallback(NotifyApp);
      FNotifyAppCnvCallback = new TNotifyAppCnvCallback(NotifyAppCnv);
      if (!DelfEngineNetJniInterfaceUnit.Units.DelfEngineNetJniInterfaceUnit.InitDelfEngine_dll(DefaultBuffSize, FNotifyAppCallback, FNotifyAppCnvCallback, FGetOwerflowBuffer, CustomJrePath, CustomArchivePath))
        throw new System.Exception("Error in InitDelfEngine");
      FPtr = System.Runtime.InteropServices.Marshal.AllocHGlobal(DefaultBuffSize);
      MS = new TMemoryStream();
      MS.SetSize(DefaultBuffSize);
      FTmpBuf = new byte[DefaultBuffSize];
      MSOF = new TMemoryStream();
    }

    /// <summary>
    /// A single buffer used for both the request and the reply of ExecuteDcCommand.
    /// </summary>
    internal System.IntPtr FPtr = new System.IntPtr();
    protected internal bool Disposed_;
    /// <summary>
    /// Disposed_ makes a repeated call a no-op, so FPtr is freed once.
    /// </summary>
    public virtual void Dispose ()
    {
      if (!Disposed_)
        {
          System.Runtime.InteropServices.Marshal.FreeHGlobal(FPtr);
          Disposed_ = true;
        }
    }

    /// <summary>
    /// Count and BOFCount carry the request sizes in and the reply sizes out, as set by the native
    /// call. MsgObj is overwritten with the reply, and the native result is returned.
    /// </summary>
    public System.Int32 ExecuteDcCommand (System.Int32 Command, TBinMsgArgObj MsgObj)
    {
      int Result;
      int BOFCount = 0;
      int Count = 0;
      MS.Clear();
      MsgObj.ToBin(MS);
      HandleBufferOverflow(ref Count, ref BOFCount);
      MS.Position = 0;
      // Only the first Count bytes (at most 10000) go into FPtr; the rest waits in MSOF until the
      // native side calls GetOwerflowBuffer.
      System.Runtime.InteropServices.Marshal.Copy(MS.Memory, 0, FPtr, Count);
      Result = DelfEngineNetJniInterfaceUnit.Units.DelfEngineNetJniInterfaceUnit.ExecuteDcCommand_dll(Command, FPtr, ref Count, ref BOFCount);
      MS.Clear();
      // The native Count must not exceed the 10000 bytes of FTmpBuf and FPtr.
      System.Runtime.InteropServices.Marshal.Copy(FPtr, FTmpBuf, 0, Count);
      MS.WriteBuffer(FTmpBuf, Count);
      if (BOFCount > 0)
        AddBufferOverflow(BOFCount);
      MS.Position = 0;
      MsgObj.FromBin(MS);
      return Result;
    }

    /// <summary>
    /// Same round trip as the other overload, but calls ExecuteStrToBinDcCommand_dll and reads the
    /// reply into a TStrToBinMsgArgObj.
    /// </summary>
    public System.Int32 ExecuteDcCommand (System.Int32 Command, TStrToBinMsgArgObj MsgObj)
    {
      int Result;
      int BOFCount = 0;
      int Count = 0;
      MS.Clear();
      MsgObj.ToBin(MS);
      HandleBufferOverflow(ref Count, ref BOFCount);
      MS.Position = 0;
      System.Runtime.InteropServices.Marshal.Copy(MS.Memory, 0, FPtr, Count);
      Result = DelfEngineNetJniInterfaceUnit.Units.DelfEngineNetJniInterfaceUnit.ExecuteStrToBinDcCommand_dll(Command, FPtr, ref Count, ref BOFCount);
      MS.Clear();
      System.Runtime.InteropServices.Marshal.Copy(FPtr, FTmpBuf, 0, Count);
      MS.WriteBuffer(FTmpBuf, Count);
      if (BOFCount > 0)
        AddBufferOverflow(BOFCount);
      MS.Position = 0;
      MsgObj.FromBin(MS);
      return Result;
    }

    /// <summary>
    /// The native side passes Count bytes in MsgArg plus a BufferOverflowCount still to be fetched.
    /// After dispatch, the possibly modified object is written back to MsgArg, and both sizes are
    /// updated by reference.
    /// </summary>
    public void NotifyApp (System.Int32 Command, System.IntPtr MsgArg, ref System.Int32 Count, ref System.Int32 BufferOverflowCount)
    {
      TBinMsgArgObj LBinMsgArgObj;
      MS.Clear();
      System.Runtime.InteropServices.Marshal.Copy(MsgArg, FTmpBuf, 0, Count);
      MS.WriteBuffer(FTmpBuf, Count);
      if (BufferOverflowCount > 0)
        AddBufferOverflow(BufferOverflowCount);
      MS.Position = 0;
      LBinMsgArgObj = new TBinMsgArgObj();
      LBinMsgArgObj.FromBin(MS);
      // Always dispatches to interface instance 0, after mapping the raw command number to its
      // enum.
      TDelfInterface.GetInstance(0).NotifyApp(TDelfInterface.MapDelfCommandToEnum(Command), LBinMsgArgObj);
      MS.Clear();
      LBinMsgArgObj.ToBin(MS);
      HandleBufferOverflow(ref Count, ref BufferOverflowCount);
      MS.Position = 0;
      // Writes up to 10000 bytes into MsgArg, so the native buffer behind it must be at least that
      // large.
      System.Runtime.InteropServices.Marshal.Copy(MS.Memory, 0, MsgArg, Count);
    }

    /// <summary>
    /// Mirrors NotifyApp but maps through the conversion command table and returns the handler's
    /// boolean result.
    /// </summary>
    public System.Boolean NotifyAppCnv (System.Int32 Command, System.IntPtr MsgArg, ref System.Int32 Count, ref System.Int32 BufferOverflowCount)
    {
      bool result;
      TBinMsgArgObj LBinMsgArgObj;
      MS.Clear();
      System.Runtime.InteropServices.Marshal.Copy(MsgArg, FTmpBuf, 0, Count);
      MS.WriteBuffer(FTmpBuf, Count);
      if (BufferOverflowCount > 0)
        AddBufferOverflow(BufferOverflowCount);
      MS.Position = 0;
      LBinMsgArgObj = new TBinMsgArgObj();
      LBinMsgArgObj.FromBin(MS);
      result = TDelfInterface.GetInstance(0).NotifyAppCnv(TDelfInterface.MapDelfConversionCommandToEnum(Command), LBinMsgArgObj);
      MS.Clear();
      LBinMsgArgObj.ToBin(MS);
      HandleBufferOverflow(ref Count, ref BufferOverflowCount);
      MS.Position = 0;
      System.Runtime.InteropServices.Marshal.Copy(MS.Memory, 0, MsgArg, Count);
      return result;
    }

    /// <summary>
    /// Copies all of MSOF to BuffPtr and then clears it, so each overflow is handed over once.
    /// BuffPtr must hold as many bytes as the BOFCount reported earlier.
    /// </summary>
    public void GetOwerflowBuffer (System.IntPtr BuffPtr)
    {
      System.Runtime.InteropServices.Marshal.Copy(MSOF.Memory, 0, BuffPtr, (int)MSOF.Size);
      MSOF.Clear();
    }

    /// <summary>
    /// Contents are valid only within a single call, since every method clears it first.
    /// </summary>
    internal TMemoryStream MS;
    internal TMemoryStream MSOF;
    internal byte[] FTmpBuf;
  }
}
