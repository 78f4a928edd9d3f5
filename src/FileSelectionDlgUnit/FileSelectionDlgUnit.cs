// FileSelectionDlgUnit: the unit's resource-string class (its strings are read by key through LoadResString, which returns
// the key) and the class references of the dialog and its settings under the names their callers use.
namespace FileSelectionDlgUnit.Units { public sealed class FileSelectionDlgUnit { } }
namespace FileSelectionDlgUnit
{
  partial class TFileSelectionSettings { public class dg : Borland.Delphi.__na21253d601aa31a4612b438b { public dg() { FInstanceTypeHandle = typeof(TFileSelectionSettings).TypeHandle; } } }
  partial class TFileSelectionForm
  {
    public class TMetaClass : Borland.Vcl.TForm.Meta { public TMetaClass() { FInstanceTypeHandle = typeof(TFileSelectionForm).TypeHandle; } }
    public static class __ndddad33696ae691286f69165 { public static readonly TMetaClass __nb235c1e93c71e7796b98d39c = new TMetaClass(); }
  }
}
namespace FileSelectionDlgUnit
{
  partial class TFileSelectionForm
  {
    /// <summary>A filter control stays only if its Tag has every bit of the mask, as the list columns do.</summary>
    internal static void CorrectElementBoundsForCtl(TFileSelectionForm Self, ref TFileMaskRecord Info, Borland.Vcl.TControl Ctl)
    { if ((Ctl.Tag & Info.Mask) != Info.Mask) Ctl.Visible = false; }
    /// <summary>Enables the actions by their settings' handlers (the actions' own Update handlers).</summary>
    internal void SetAvailableActions()
    { foreach (var c in new Borland.Vcl.TBasicAction[] { ConvertAllAction, OpenSingleFormAction, AnalysisReportAction, EmailAction, PrintAction, OpenSingleFormDlgAction }) c?.Update(); }
    /// <summary>Layout only (where the shown filter controls sit): nothing to compute here.</summary>
    internal void RearrangeComponents() { }
  }
}
