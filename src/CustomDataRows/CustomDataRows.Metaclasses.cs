// CustomDataRows: the class references (metaclasses) that the Delphi compiler generated and the first commit names
// without declaring: each stands for its class; a singleton field holds the instance that the code passes.
namespace CustomDataRows
{
  partial class TCustomDataRow {
    public class TCustomDataRowClass : Borland.Delphi.__na21253d601aa31a4612b438b { public static TCustomDataRowClass Instance = new TCustomDataRowClass(); public TCustomDataRowClass() { FInstanceTypeHandle = typeof(TCustomDataRow).TypeHandle; } public virtual object __n44d8890f883820620ec58307(RowUnit.TRowManager aRowManager) => System.Activator.CreateInstance(InstanceType, aRowManager); public object Create(RowUnit.TRowManager aRowManager) => __n44d8890f883820620ec58307(aRowManager); } }
  partial class TCustomDataRowManager {
    public class u : Borland.Delphi.__na21253d601aa31a4612b438b { public u() { FInstanceTypeHandle = typeof(TCustomDataRowManager).TypeHandle; } public virtual string GetRMKind() => ""; } }
}
namespace CustomDataRows
{
  partial class TCustomDataRowManager {
    /// <summary>Writes the row manager as SaveStream does, in the drmsSaveAsTemplate state (the template's data.xml).</summary>
    public void SaveAsTemplate(Borland.Vcl.TStream Stream)
    {
      FState |= AccountRowManagerTypes.TDataRowManagerStates.drmsSaveAsTemplate;
      try { SaveStream(Stream); }
      finally { FState &= ~AccountRowManagerTypes.TDataRowManagerStates.drmsSaveAsTemplate; }
    }
  }
}
