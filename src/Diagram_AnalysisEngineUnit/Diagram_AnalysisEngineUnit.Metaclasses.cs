// Diagram_AnalysisEngineUnit: the class references (metaclasses) and constructor-marker enums that the first commit names without declaring.
namespace Diagram_AnalysisEngineUnit
{
  partial class TDiagramAnalysEngine
  {
    public class xz : Borland.Delphi.__na21253d601aa31a4612b438b { public xz() { FInstanceTypeHandle = typeof(TDiagramAnalysEngine).TypeHandle; } public static readonly xz cex = new xz(); }
  }
}
namespace Diagram_AnalysisEngineUnit
{
  // the shared locals (frames) of the three data readers and their nested routines
  partial class TDiagramAnalysEngine
  {
    public struct cr { public Borland.Vcl.TObjectList Result; public AccountsManagerInterfaceUnit.IAccountList AccountList; }
    public struct cs { public Borland.Vcl.TObjectList Result; public AccountsManagerInterfaceUnit.IAccountList AccountList; }
    public struct ct { public Borland.Vcl.TObjectList Result; public AccountsManagerInterfaceUnit.IAccountList AccountList; }
  }
}
