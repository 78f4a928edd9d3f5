/*
 * Ties this unit's start-up and shutdown to the shared unit machinery. The static constructor runs
 * the class constructors of the listed model, view, storage and navigation units in order,
 * registers Finalization as an exit procedure, and calls init. Finalization later releases the
 * list held in TAuditMvView.FRegisterdGUIs through FreeAndNil and stores the result back in that
 * field.
 */
#pragma warning disable 1591

namespace AuditMvViewUnit
{
	namespace Units
	{
		using System.Runtime.CompilerServices;
		using Borland.Delphi;
		using System.Windows.Forms;
		using Borland.Vcl;

		public sealed class AuditMvViewUnit
		{
			#region AuditMvViewUnit static constructor
			
			/// <summary>
			/// The exit procedure is registered here, so it is added once, when this class is first
			/// initialized, and only after all listed units have initialized.
			/// </summary>
			static AuditMvViewUnit()
			{
				RuntimeHelpers.RunClassConstructor(typeof(AuditMvViewUnit).TypeHandle);
				RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
				RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Windows).TypeHandle);
				RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Messages).TypeHandle);
				RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
				RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Variants).TypeHandle);
				RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
				RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Graphics).TypeHandle);
				RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Controls).TypeHandle);
				RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Forms).TypeHandle);
				RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Contnrs).TypeHandle);
				RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Dialogs).TypeHandle);
				RuntimeHelpers.RunClassConstructor(typeof(DataModelTypes.Units.DataModelTypes).TypeHandle);
				RuntimeHelpers.RunClassConstructor(typeof(RenmeNo.Units.RenmeNo).TypeHandle);
				RuntimeHelpers.RunClassConstructor(typeof(AuditMvModelUnit.Units.AuditMvModelUnit).TypeHandle);
				RuntimeHelpers.RunClassConstructor(typeof(MvNavigationTreeUnit.Units.MvNavigationTreeUnit).TypeHandle);
				RuntimeHelpers.RunClassConstructor(typeof(AuditFormMdUnit.Units.AuditFormMdUnit).TypeHandle);
				RuntimeHelpers.RunClassConstructor(typeof(BaseAppStorageUnit.Units.BaseAppStorageUnit).TypeHandle);
				RuntimeHelpers.RunClassConstructor(typeof(AuditAppUnit.Units.AuditAppUnit).TypeHandle);
				RuntimeHelpers.RunClassConstructor(typeof(AuditStorageUnit.Units.AuditStorageUnit).TypeHandle);
				RuntimeHelpers.RunClassConstructor(typeof(AuditViewNavigatorUnit.Units.AuditViewNavigatorUnit).TypeHandle);
				RuntimeHelpers.RunClassConstructor(typeof(AuditModelManagerUnit.Units.AuditModelManagerUnit).TypeHandle);
				RuntimeHelpers.RunClassConstructor(typeof(EnterPanel.Units.EnterPanel).TypeHandle);
				RuntimeHelpers.RunClassConstructor(typeof(LogNetUnit.Units.LogNetUnit).TypeHandle);
				RuntimeHelpers.RunClassConstructor(typeof(ViewUtils.Units.ViewUtils).TypeHandle);
				RuntimeHelpers.RunClassConstructor(typeof(AuditBasicUnit.Units.AuditBasicUnit).TypeHandle);
				RuntimeHelpers.RunClassConstructor(typeof(NavigationViewInterface.Units.NavigationViewInterface).TypeHandle);
				RuntimeHelpers.RunClassConstructor(typeof(MvModelUnit.Units.MvModelUnit).TypeHandle);
				RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.ExtCtrls).TypeHandle);
				RuntimeHelpers.RunClassConstructor(typeof(CYVEVIAModelUnit.Units.CYVEVIAModelUnit).TypeHandle);
				RuntimeHelpers.RunClassConstructor(typeof(TorvaVio.Units.TorvaVio).TypeHandle);
				RuntimeHelpers.RunClassConstructor(typeof(PelviZo.Units.PelviZo).TypeHandle);
				RuntimeHelpers.RunClassConstructor(typeof(AuditStorageUnitList.Units.AuditStorageUnitList).TypeHandle);
				// Finalization is not run here; AddExitProc stores it to be called through the
				// exit procedure list when the program shuts down.
				Borland.Delphi.Units.System.AddExitProc(Finalization);
				init();
			}
			
			/// <summary>
			/// Copies the field into an object local, passes that by ref to FreeAndNil, then writes
			/// the local back; without the write-back the field would keep referring to the
			/// released list.
			/// </summary>
			public static void Finalization()
			{
				object RegisteredGUIs = TAuditMvView.FRegisterdGUIs;
				Borland.Vcl.Units.SysUtils.FreeAndNil(ref RegisteredGUIs);
				// The as cast gives null when the local is null or not a TObjectList, so the field
				// cannot end up holding another type.
				TAuditMvView.FRegisterdGUIs = RegisteredGUIs as Borland.Vcl.TObjectList;
			}
			#endregion
			
			#region AuditMvViewUnit declarations
			
			#region AuditMvViewUnit init
			
			/// <summary>
			/// Runs last in the static constructor, before any exit procedure; its body is empty.
			/// </summary>
			public static void init()
			{
				
			}
			#endregion
			#endregion
		}
	}
	#pragma warning restore 1591
}
#pragma warning restore 1591
