// RalvoTo.TMEPModelManagerComponent (missing from 057's RalvoTo unit): the component that ties one model-manager class
// to the storage unit manager (the open files) and a view manager. Written from its callers (004, 010, 025, 047, 051).
using System;
using System.ComponentModel;
using Borland.Vcl;
using CYVEVIAStorageUnitManagerComponentUnit;
using DataModelTypes;
using ValsaRen;

namespace RalvoTo
{
  public class TMEPModelManagerComponent : TComponent, IMEPModelManagerInitializator
  {
    protected internal Type FModelManagerClass;
    TMEPStorageUnitManagerComponent FStorageUnitManager;
    public TMEPModelManagerComponent() : base(null) { }
    public TMEPModelManagerComponent(Component AOwner) : base(AOwner) { }
    public TMEPViewManager ViewManager { get; set; }
    public TMEPStorageUnitManagerComponent StorageUnitManager
    {
      get => FStorageUnitManager;
      set { FStorageUnitManager?.UnregisterInitializator(this); FStorageUnitManager = value; value?.RegisterInitializator(this); }
    }
    // Called for every model manager the storage units create; overrides take the settings of their own kind.
    protected internal virtual void InitModelManager(object Settings) { }
    void IMEPModelManagerInitializator.InitModelManager(object Settings) => InitModelManager(Settings);
    // The manager of this component's class in the current file (created there on first use).
    public object GetCurrentModelManager(bool CreateIfNotExists)
    {
      var Unit = FStorageUnitManager?.GetCurrentStorageUnit(CreateIfNotExists);
      if (Unit == null) return null;
      return CreateIfNotExists ? Unit.InsertModelManager(FModelManagerClass) : Unit.FindModelManager(FModelManagerClass);
    }
  }
}
