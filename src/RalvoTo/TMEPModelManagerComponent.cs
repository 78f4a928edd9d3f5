// The product's model-manager component base (unit RalvoTo), written from its descendants (047, 004, 010, 025, 051): it names
// the model manager class it stands for and hands out that manager of the current storage unit.
using System;
using System.ComponentModel;
using Borland.Vcl;
using CYVEVIAStorageUnitManagerComponentUnit;
using DataModelTypes;
using PelviZo;

namespace RalvoTo
{
	public class TMEPModelManagerComponent : TComponent, IMEPModelManagerInitializator
	{
		/// <summary>Class reference of the component, that its descendants' class references derive from (010).</summary>
		public class __n59444464c7990d2ef4545e18 : Borland.Delphi.__na21253d601aa31a4612b438b
		{
			public static __n59444464c7990d2ef4545e18 __nb235c1e93c71e7796b98d39c = new __n59444464c7990d2ef4545e18();
			public __n59444464c7990d2ef4545e18() { FInstanceTypeHandle = typeof(TMEPModelManagerComponent).TypeHandle; }
			public virtual object __n44d8890f883820620ec58307(Component AOwner) => new TMEPModelManagerComponent(AOwner);
		}
		protected internal Type FModelManagerClass;
		internal TMEPStorageUnitManagerComponent FStorageUnitManager;

		public TMEPModelManagerComponent(Component AOwner) : base(AOwner) { }
		public TMEPModelManagerComponent() : this(null) { }

		/// <summary>The storage unit manager whose current unit holds the model manager; this component initialises the managers it creates.</summary>
		public TMEPStorageUnitManagerComponent StorageUnitManager
		{
			get { return FStorageUnitManager; }
			set
			{
				if (FStorageUnitManager != null) FStorageUnitManager.UnregisterInitializator(this);
				FStorageUnitManager = value;
				if (FStorageUnitManager != null) { FStorageUnitManager.RegisterInitializator(this); FStorageUnitManager.FreeNotification(this); }
			}
		}

		/// <summary>The view manager that shows this component's models.</summary>
		public IViewManager ViewManager { get; set; }

		protected internal virtual void InitModelManager(object Settings) { }
		void IMEPModelManagerInitializator.InitModelManager(object Settings) { InitModelManager(Settings); }

		protected internal override void Notification(Component AComponent, TOperation Operation)
		{
			base.Notification(AComponent, Operation);
			if (Operation == TOperation.opRemove && ReferenceEquals(AComponent, FStorageUnitManager)) FStorageUnitManager = null;
		}

		/// <summary>The model manager of the current storage unit, inserted there when missing and CreateIfNotExists; else null.</summary>
		public object GetCurrentModelManager(bool CreateIfNotExists)
		{
			TMEPStorageUnit unit = FStorageUnitManager == null ? null : FStorageUnitManager.GetCurrentStorageUnit(CreateIfNotExists);
			if (unit == null) return null;
			object result = unit.FindModelManager(FModelManagerClass);
			return result == null && CreateIfNotExists ? unit.InsertModelManager(FModelManagerClass) : result;
		}
	}
}
