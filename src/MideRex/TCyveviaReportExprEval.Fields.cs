// MideRex: the fields, the clipboard read and the class references of TCyveviaReportExprEval that the first
// commit's TCyveviaReportExprEval.cs uses and does not declare.
using System;
using System.Runtime.InteropServices;
using Borland.Vcl;
using CyveviaExprEvalUnit;
using DataProviderInterfaceUnit;

namespace MideRex
{
  public partial class TCyveviaReportExprEval
  {
    /// <summary>The clipboard format "CYVEVIA TCyveviaReportExprEval", registered by the unit.</summary>
    public static ushort CF_Expression;
    internal TCyveviaExprEval FCyveviaExprEval;
    internal TStringList FAddrList;
    internal IDataProvider FDataProvider;
    protected internal bool Disposed_;

    /// <summary>Takes the formula and its addresses from the clipboard when it holds one (AddToClipBoard's
    /// component stream); false when it holds none.</summary>
    public bool SetFromClipBoard()
    {
      var Clipboard = Borland.Vcl.Units.Clipbrd.Clipboard();
      if (!Clipboard.HasFormat(CF_Expression)) return false;
      IntPtr Handle = (IntPtr)Clipboard.GetAsHandle(CF_Expression);
      byte[] Buffer = new byte[(int)Borland.Vcl.Units.Windows.GlobalSize(Handle)];
      Marshal.Copy(Borland.Vcl.Units.Windows.GlobalLock(Handle), Buffer, 0, Buffer.Length);
      Borland.Vcl.Units.Windows.GlobalUnlock(Handle);
      TMemoryStream Stream = new TMemoryStream();
      TCB_Component Component = new TCB_Component(null);
      try
      {
        Stream.Write(Buffer, 0, Buffer.Length);
        Stream.Position = 0;
        Stream.ReadComponent(Component);
        AssignFrom(Component.Expression);
      }
      finally { Stream.Free(); Component.Free(); }
      return true;
    }

    public partial class TCyveviaReportExprEvalClass { internal static TCyveviaReportExprEvalClass cd; }

    internal partial class TCB_Component
    {
      internal TCyveviaReportExprEval FExpression;
      protected internal bool Disposed_;
      public partial class TCB_ComponentClass { internal static TCB_ComponentClass cj; }
      public class MetaClass : Borland.Delphi.TMetaClass
      {
        public static readonly MetaClass Instance = new MetaClass();
        public MetaClass() { FInstanceTypeHandle = typeof(TCB_Component).TypeHandle; }
      }
    }
  }
}
