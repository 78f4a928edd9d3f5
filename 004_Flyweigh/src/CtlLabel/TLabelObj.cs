/*
 * Holds a label's command settings (kind, command code, parameter text, modal result and link
 * flag) plus a width, and moves them to and from a TStream. WriteData and ReadData use one fixed
 * field order: 1 byte of kind, 2 bytes of command, the parameter string through TStreamHelper, 2
 * bytes of modal result and 1 byte of link flag. A reader must call ReadData on data that
 * WriteData produced. The object helpers at the end forward each call to TObjectHelper.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Vcl;
using CtlBtn;
using CyveviaSystemUtils;

namespace CtlLabel
{
  internal partial class TLabelObj : System.IDisposable
  {
    internal TButtonKind FCommandKind;
    internal ushort FCommand;
    internal string FCommandParam;
    /// <summary>
    /// Width is neither read nor written by ReadData or WriteData, so it keeps whatever value it
    /// had before a stream round trip.
    /// </summary>
    internal int FWidth;
    internal short FMResult;
    internal bool FIsLink;
    protected internal bool Disposed_;
    
    [TIdentifierAttribute("CreateWithParams")]
    public TLabelObj(TButtonKind aCommandKind, ushort aCommand, [In] ShortString aCommandParam, short aMResult, bool aIsLink, [In][DefaultParameterValue(TLabelObj.CtorMarker.Default)] TLabelObj.CtorMarker marker)
    {
      CommandKind = aCommandKind;
      Command = aCommand;
      // Turns the short string's bytes into a .NET string with the same helper that
      // line50.ToString uses.
      CommandParam = Borland.Delphi.Units.System.__n433a4fb8f6cf7cb9320e9275(aCommandParam.Data);
      MResult = aMResult;
      // Assigning the field directly has the same effect as going through IsLink, whose setter
      // only stores the value.
      FIsLink = aIsLink;
    }
    
    public TLabelObj()
    {
    }
    
    public virtual void Dispose()
    {
      // Disposed_ makes repeated calls harmless, because the second and later calls do nothing.
      if (! Disposed_)
      {
        CommandParam = "";
        Disposed_ = true;
      }
    }
    
    public void ReadData(TStream Stream)
    {
      // The kind is read into a one-byte buffer and then cast, which matches the single byte that
      // WriteData emits.
      byte[] a = new byte[1];
      Stream.ReadBuffer(a, 1);
      FCommandKind = (TButtonKind)a[0];
      // Reads two bytes into the ushort, then two into the short, then one into the bool, in the
      // same order WriteData writes them.
      Stream.ReadBuffer(ref FCommand, 2);
      {
        CommandParam = TStreamHelper.ReadString(Stream);
      }
      Stream.ReadBuffer(ref FMResult, 2);
      Stream.ReadBuffer(ref FIsLink, 1);
    }
    
    public void WriteData(TStream Stream)
    {
      {
        // StructureToBytes may return more bytes than one, but only the first is written, so
        // ReadData's 1-byte read stays aligned.
        byte[] Data = Borland.Vcl.Units.WinUtils.StructureToBytes(FCommandKind);
        Stream.WriteBuffer(Data, 1);
      }
      Stream.WriteBuffer(FCommand, 2);
      // The string sits between the fixed-size fields, so its encoding length decides where the
      // modal result starts.
      TStreamHelper.WriteString(Stream, CommandParam);
      Stream.WriteBuffer(FMResult, 2);
      Stream.WriteBuffer(FIsLink, 1);
    }
    
    [Browsable(false)]
    public TButtonKind CommandKind
    {
get { {
        return FCommandKind;
      } }
set { {
        FCommandKind = value;
      } }
    }
    
    [Browsable(false)]
    public ushort Command
    {
get { {
        return FCommand;
      } }
set { {
        FCommand = value;
      } }
    }
    
    [Browsable(false)]
    public string CommandParam
    {
get { {
        return FCommandParam;
      } }
set { {
        FCommandParam = value;
      } }
    }
    
    [Browsable(false)]
    public short MResult
    {
get { {
        return FMResult;
      } }
set { {
        FMResult = value;
      } }
    }
    
    [Browsable(false)]
    public int Width
    {
get { {
        return FWidth;
      } }
set { {
        FWidth = value;
      } }
    }
    
    [Browsable(false)]
    public bool IsLink
    {
get { {
        return FIsLink;
      } }
set { {
        FIsLink = value;
      } }
    }
    
    /// <summary>
    /// The actual release is done by TObjectHelper.Free, which receives this object.
    /// </summary>
    public void Free()
    {
      TObjectHelper.Free(this);
    }
    
    [return : TAliasTypeAttribute(typeof(TClass))]
    public TClass ClassType()
    {
      return TObjectHelper.ClassType(this);
    }
    
    /// <summary>
    /// The static class-level queries pass Self unchanged to TObjectHelper, while the instance
    /// members pass this.
    /// </summary>
    [TMethodAttribute(4u)]
    public static string ClassName(TLabelObj.eb Self)
    {
      return TObjectHelper.ClassName(Self);
    }
    
    [TMethodAttribute(4u)]
    public static bool ClassNameIs(TLabelObj.eb Self, [In] string Name)
    {
      return TObjectHelper.ClassNameIs(Self, Name);
    }
    
    [TMethodAttribute(4u)]
    [return : TAliasTypeAttribute(typeof(TClass))]
    public static TClass ClassParent(TLabelObj.eb Self)
    {
      return TObjectHelper.ClassParent(Self);
    }
    
    [TMethodAttribute(4u)]
    public static System.Type ClassInfo(TLabelObj.eb Self)
    {
      return TObjectHelper.ClassInfo(Self);
    }
    
    [TMethodAttribute(4u)]
    public static bool InheritsFrom(TLabelObj.eb Self, TClass AClass)
    {
      return TObjectHelper.InheritsFrom(Self, AClass);
    }
    
    [TMethodAttribute(4u)]
    public static System.Reflection.MemberInfo MethodAddress(TLabelObj.eb Self, [In] string AName)
    {
      return TObjectHelper.MethodAddress(Self, AName);
    }
    
    [TMethodAttribute(4u)]
    public static string MethodName(TLabelObj.eb Self, System.Reflection.MemberInfo ACode)
    {
      return TObjectHelper.MethodName(Self, ACode);
    }
    
    public object FieldAddress([In] string AName)
    {
      return TObjectHelper.FieldAddress(this, AName);
    }
    
    public void Dispatch(ref object Message)
    {
      TObjectHelper.Dispatch(this, ref Message);
    }
    
    /// <summary>
    /// CtorMarker.Default is the value the constructor's marker parameter takes when the caller
    /// leaves it out.
    /// </summary>
    internal enum CtorMarker : byte
    {
      Default = 0,
    }
  }
}
