/*
 * Runs the type initializers of eleven units in a fixed order the first time this print unit's
 * class is touched, then calls the empty Initialize. The order goes from System and the shared VCL
 * and print units through MvModelUnit, and ends with MvGeneralActionsTopUnit. The TypeReferences
 * class names TPrintGeneralActionsTop.
 */
using System.Runtime.CompilerServices;

using Borland.Delphi;
using Borland.Delphi.Units;
using Borland.Vcl.Units;
using CyveviaSystemTypes.Units;
using CyveviaSystemTypes;
namespace PrintGeneralActionsTopUnit.Units { //file: AuditGeneralActions/PrintGeneralActionsTopUnit.pas
	/// <summary>
	/// <para>new</para>
	/// </summary>
	public sealed class PrintGeneralActionsTopUnit { //PrintGeneralActionsTopUnit
		/// <summary>
		/// If any of these initializers throws, this constructor fails with a
		/// TypeInitializationException. The class cannot be used afterwards, because the runtime
		/// does not run a failed type initializer again.
		/// </summary>
		static PrintGeneralActionsTopUnit() { //PrintGeneralActionsTopUnit
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(CyveviaSystemTypes.Units.CyveviaSystemTypes).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(MvNavigationTreeUnit.Units.MvNavigationTreeUnit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(AuditPrint.Units.AuditPrint).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(ReportTypesUnit.Units.ReportTypesUnit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(BaseAppStorageUnit.Units.BaseAppStorageUnit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(SelvoLia.Units.SelvoLia).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(DataProviderInterfaceUnit.Units.DataProviderInterfaceUnit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(MvModelUnit.Units.MvModelUnit).TypeHandle);
			// The unit's own model entry comes after MvModelUnit, so the shared model unit is
			// always initialized first.
			RuntimeHelpers.RunClassConstructor(typeof(MvGeneralActionsTopUnit.Units.MvGeneralActionsTopUnit).TypeHandle);
			Initialize();
		}
		
		public static void Initialize() { //PrintGeneralActionsTopUnit
		}
		
		#region PrintGeneralActionsTopUnit
		/// <summary>
		/// Holds a TPrintGeneralActionsTop field that nothing assigns, so it stays null.
		/// </summary>
		private static class TypeReferences { //PrintGeneralActionsTopUnit
			private static TPrintGeneralActionsTop TPrintGeneralActionsTop;
		}
		#endregion PrintGeneralActionsTopUnit
	} //PrintGeneralActionsTopUnit
} //file: .
