/*
 * Forces eleven units through their type initializers in order before this print unit's class is
 * first used, ending with MvOtherInformationTopUnit, then calls the empty Initialize. The list
 * matches the other print units up to MvModelUnit. The TypeReferences class names
 * TPrintOtherInformationTop.
 */
using System.Runtime.CompilerServices;

using Borland.Delphi;
using Borland.Delphi.Units;
using Borland.Vcl.Units;
using CyveviaSystemTypes.Units;
using CyveviaSystemTypes;
namespace PrintOtherInformationTopUnit.Units { //file: AuditOtherInformation/PrintOtherInformationTopUnit.pas
	/// <summary>
	/// <para>new</para>
	/// </summary>
	public sealed class PrintOtherInformationTopUnit { //PrintOtherInformationTopUnit
		/// <summary>
		/// A type initializer runs at most once per application domain. Units that another print
		/// unit's list has already set up return at once here, so only the units not yet
		/// initialized do work.
		/// </summary>
		static PrintOtherInformationTopUnit() { //PrintOtherInformationTopUnit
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
			// Only this last entry is specific to this print unit. It runs after MvModelUnit,
			// which it follows in every print unit list.
			RuntimeHelpers.RunClassConstructor(typeof(MvOtherInformationTopUnit.Units.MvOtherInformationTopUnit).TypeHandle);
			Initialize();
		}
		
		public static void Initialize() { //PrintOtherInformationTopUnit
		}
		
		#region PrintOtherInformationTopUnit
		/// <summary>
		/// The field is only a typed reference to TPrintOtherInformationTop and keeps its null
		/// default.
		/// </summary>
		private static class TypeReferences { //PrintOtherInformationTopUnit
			private static TPrintOtherInformationTop TPrintOtherInformationTop;
		}
		#endregion PrintOtherInformationTopUnit
	} //PrintOtherInformationTopUnit
} //file: .
