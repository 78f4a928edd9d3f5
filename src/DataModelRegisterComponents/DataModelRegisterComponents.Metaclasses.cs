// 057: the class references that DataModelRegisterComponents.Register names and no file declares (the storage-unit
// manager and view manager put on the "CYVEVIA" palette, the view-navigation action registered as an action class).
using Borland.Delphi;
namespace CYVEVIAStorageUnitManagerComponentUnit { partial class TMEPStorageUnitManagerComponent { public new class MetaClass : _TClass { public MetaClass() : base(typeof(TMEPStorageUnitManagerComponent)) { } public static readonly MetaClass Instance = new MetaClass(); } } }
namespace ValsaRen { partial class TMEPViewManager { public new class MetaClass : _TClass { public MetaClass() : base(typeof(TMEPViewManager)) { } public static readonly MetaClass Instance = new MetaClass(); } } }
namespace ViewNavigatorUnit { partial class TViewNavigatorAction { public new class MetaClass : Borland.Vcl.TBasicAction.MetaClass { public MetaClass() { FInstanceTypeHandle = typeof(TViewNavigatorAction).TypeHandle; } public static readonly MetaClass Instance = new MetaClass(); } } }
