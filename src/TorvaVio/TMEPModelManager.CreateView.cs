// TorvaVio.TMEPModelManager's view factory method, which TMEPModelManager.cs lacks: every manager (001, 004, 010,
// 025, 027, 047, 051...) overrides it and TMEPViewManager.ShowView calls it through IMEPModelManager.
namespace TorvaVio
{
  public abstract partial class TMEPModelManager
  {
    protected internal abstract DataModelTypes.IMEPView CreateView(System.ComponentModel.Component AOwner, DataModelTypes.IMEPModel Model, object Options, DataModelTypes.IMEPView CurrentView);
    DataModelTypes.IMEPView DataModelTypes.IMEPModelManager.CreateView(System.ComponentModel.Component AOwner, DataModelTypes.IMEPModel Model, object Options, DataModelTypes.IMEPView CurrentView) { return CreateView(AOwner, Model, Options, CurrentView); }
  }
}
