// CustomConsolidatedImportUnit: the class references (metaclasses) that the Delphi compiler generated and the first commit names
// without declaring: each stands for its class; a singleton field holds the instance that the code passes.
namespace ChooseRowZoneFormUnit
{
  partial class TChooseRowZoneForm {
    public class MetaTChooseRowZoneForm : Borland.Vcl.TForm.__n5b1e0a34e8ae09a62a0eb5a3 { public static MetaTChooseRowZoneForm Instance = new MetaTChooseRowZoneForm(); public MetaTChooseRowZoneForm() { FInstanceTypeHandle = typeof(TChooseRowZoneForm).TypeHandle; } } }
}
namespace ChooseRowZoneFormUnit
{
  /// <summary>The form's class reference under the names the tree frame and the visual row manager give it.</summary>
  partial class TChooseRowZoneForm {
    public static class MetaClass { public static MetaTChooseRowZoneForm Instance => MetaTChooseRowZoneForm.Instance; }
    public static class fe { public static MetaTChooseRowZoneForm tn => MetaTChooseRowZoneForm.Instance; } }
}
