/*
 * Makes sure eleven units, from System through MvAssesmTopUnit, have run their type initializers
 * in the order listed before this print unit's class is used. It then calls the empty Initialize.
 * The private TypeReferences class names TPrintAssesmTop.
 */
using System.Runtime.CompilerServices;

using Borland.Delphi;
using Borland.Delphi.Units;
using Borland.Vcl.Units;
using CyveviaSystemTypes.Units;
using CyveviaSystemTypes;
namespace PrintAssesmTopUnit.Units { //file: AuditAssesm/PrintAssesmTopUnit.pas
	/// <summary>
	/// <para>new</para>
	/// </summary>
	public sealed class PrintAssesmTopUnit { //PrintAssesmTopUnit
		/// <summary>
		/// The first ten entries are the same, in the same order, as in the other print units. Only
		/// the last entry, MvAssesmTopUnit, belongs to this unit alone. Moving an entry changes
		/// which units are ready when its initializer runs.
		/// </summary>
		static PrintAssesmTopUnit() { //PrintAssesmTopUnit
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
			RuntimeHelpers.RunClassConstructor(typeof(MvAssesmTopUnit.Units.MvAssesmTopUnit).TypeHandle);
			// Initialize is empty. It runs only once MvAssesmTopUnit, the last entry, has been
			// initialized.
			Initialize();
		}
		
		public static void Initialize() { //PrintAssesmTopUnit
		}
		
		#region PrintAssesmTopUnit
		/// <summary>
		/// The field only names TPrintAssesmTop here and keeps its null default.
		/// </summary>
		private static class TypeReferences { //PrintAssesmTopUnit
			private static TPrintAssesmTop TPrintAssesmTop;
		}
		#endregion PrintAssesmTopUnit
	} //PrintAssesmTopUnit
} //file: .
