/*
 * Holds no logic of its own: the static constructor makes sure the data model, navigation, app,
 * storage, form and storage list units are initialized, in the listed order, before init runs.
 */
#pragma warning disable 1591

namespace AuditViewNavigatorUnit
{
	namespace Units
	{
		using System.Runtime.CompilerServices;
		using Borland.Delphi;
		using System.Windows.Forms;
		using Borland.Vcl;
		
		public sealed class AuditViewNavigatorUnit
		{
			#region AuditViewNavigatorUnit static constructor
			
			static AuditViewNavigatorUnit()
			{
				// A type whose class constructor already ran, or is running on this thread as this
				// one is, returns at once, so each line is cheap to repeat.
				RuntimeHelpers.RunClassConstructor(typeof(AuditViewNavigatorUnit).TypeHandle);
				RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
				RuntimeHelpers.RunClassConstructor(typeof(DataModelTypes.Units.DataModelTypes).TypeHandle);
				RuntimeHelpers.RunClassConstructor(typeof(CYVEVIANavigationUnit.Units.CYVEVIANavigationUnit).TypeHandle);
				RuntimeHelpers.RunClassConstructor(typeof(AuditAppUnit.Units.AuditAppUnit).TypeHandle);
				RuntimeHelpers.RunClassConstructor(typeof(AuditStorageUnit.Units.AuditStorageUnit).TypeHandle);
				RuntimeHelpers.RunClassConstructor(typeof(MvModelUnit.Units.MvModelUnit).TypeHandle);
				RuntimeHelpers.RunClassConstructor(typeof(AuditFormMdUnit.Units.AuditFormMdUnit).TypeHandle);
				RuntimeHelpers.RunClassConstructor(typeof(MvNavigationTreeUnit.Units.MvNavigationTreeUnit).TypeHandle);
				RuntimeHelpers.RunClassConstructor(typeof(AuditStorageUnitList.Units.AuditStorageUnitList).TypeHandle);
				init();
			}
			
			#endregion
			
			#region AuditViewNavigatorUnit declarations
			
			#region AuditViewNavigatorUnit init
			
			/// <summary>
			/// Empty; it is the last step of the static constructor.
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
