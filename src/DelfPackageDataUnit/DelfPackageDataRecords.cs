// The records of the Delf form package (<prefix>DelfData.dat: PgTabl.arr, Forms.Arr, Target.Arr, Endl.Arr) that
// TDelfPackageData reads and writes, each from a stream in the order its Write gives; and its metaclass.
// Written from the callers in 004 (TDelfPackageData, TDelfModel, TDelfViewBridge, TDelfModelManagerComponent) and 055.
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Vcl;
using CyveviaSystemUtils;
using MelneDex;

namespace DelfPackageDataUnit
{
  public partial class TDelfPackageData { public class __ClassType : _TClass { } }

  /// <summary>One form page: module and page number (the sort key), page id, default title, shown modally or not.</summary>
  public partial class TDelfPageData
  {
    internal TModuleTyp FModuleId; internal AnsiChar FPageNo;
    public string PageId = "", Caption = ""; public bool Modal;
    public TModuleTyp ModuleId { get => FModuleId; set => FModuleId = value; }
    public AnsiChar PageNo { get => FPageNo; set => FPageNo = value; }
    public TDelfPageData(TStream Stream)
    {
      if (Stream == null) return;
      byte b = 0; Stream.ReadBuffer(ref b, 1); FModuleId = (TModuleTyp)b; Stream.ReadBuffer(ref b, 1); FPageNo = (AnsiChar)b;
      PageId = TStreamHelper.ReadString(Stream); Caption = TStreamHelper.ReadString(Stream); Stream.ReadBuffer(ref b, 1); Modal = b != 0;
    }
    public void Write(TStream Stream)
    {
      Stream.WriteBuffer((byte)FModuleId, 1); Stream.WriteBuffer((byte)FPageNo, 1);
      TStreamHelper.WriteString(Stream, PageId); TStreamHelper.WriteString(Stream, Caption); Stream.WriteBuffer((byte)(Modal ? 1 : 0), 1);
    }
    public void Free() { }
  }

  /// <summary>One form: its id (the sort key), description and number of pages.</summary>
  public partial class TDelfFormData
  {
    internal string FFormId = "";
    public string FormDescription = ""; public int NumberOfPages;
    public string FormId { get => FFormId; set => FFormId = value; }
    public TDelfFormData(TStream Stream)
    {
      if (Stream == null) return;
      FFormId = TStreamHelper.ReadString(Stream); FormDescription = TStreamHelper.ReadString(Stream); Stream.ReadBuffer(ref NumberOfPages, 4);
    }
    public void Write(TStream Stream) { TStreamHelper.WriteString(Stream, FFormId); TStreamHelper.WriteString(Stream, FormDescription); Stream.WriteBuffer(NumberOfPages, 4); }
    public void Free() { }
  }

  /// <summary>One block of repeating ("endless") rows on a page: module, page, block number and the fields it holds.</summary>
  public partial class TDelfEndlessData
  {
    internal TModuleTyp FModuleId; internal AnsiChar FPageNo;
    public byte BlockNo; public ushort[] Fields = new ushort[0];
    public TModuleTyp ModuleId { get => FModuleId; set => FModuleId = value; }
    public AnsiChar PageNo { get => FPageNo; set => FPageNo = value; }
    public TDelfEndlessData(TStream Stream)
    {
      if (Stream == null) return;
      byte b = 0; int n = 0; Stream.ReadBuffer(ref b, 1); FModuleId = (TModuleTyp)b; Stream.ReadBuffer(ref b, 1); FPageNo = (AnsiChar)b;
      Stream.ReadBuffer(ref BlockNo, 1); Stream.ReadBuffer(ref n, 4); Fields = new ushort[n];
      for (int i = 0; i < n; i++) Stream.ReadBuffer(ref Fields[i], 2);
    }
    public void Write(TStream Stream)
    {
      Stream.WriteBuffer((byte)FModuleId, 1); Stream.WriteBuffer((byte)FPageNo, 1); Stream.WriteBuffer(BlockNo, 1); Stream.WriteBuffer(Fields.Length, 4);
      foreach (var f in Fields) Stream.WriteBuffer(f, 2);
    }
    public bool ContainsField(ushort FieldNo) => System.Array.IndexOf(Fields, FieldNo) >= 0;
    public void Free() { }
  }

  /// <summary>A target of the package (a fixed-size record in Target.Arr); no caller reads its fields.</summary>
  [StructLayout(LayoutKind.Sequential, Pack = 1)]
  public struct TDelfTargetData { }
}
