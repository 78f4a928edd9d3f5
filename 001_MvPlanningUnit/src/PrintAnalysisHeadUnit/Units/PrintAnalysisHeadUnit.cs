using System.Runtime.CompilerServices;

using Borland.Delphi;
using Borland.Delphi.Units;
using Borland.Vcl.Units;
using CyveviaSystemTypes.Units;
using CyveviaSystemTypes;
namespace PrintAnalysisHeadUnit.Units { //file: AuditAnalysis/PrintAnalysisHeadUnit.pas
	/// <summary>
	/// <para>new</para>
	/// </summary>
	public sealed class PrintAnalysisHeadUnit { //PrintAnalysisHeadUnit
		/// <summary>
		/// The print units share the same initialization sequence; only their final model unit
		/// differs. Here that is MvAnalysisHeadUnit, followed by AlreVia.
		/// </summary>
		static PrintAnalysisHeadUnit() { //PrintAnalysisHeadUnit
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
			RuntimeHelpers.RunClassConstructor(typeof(MvAnalysisHeadUnit.Units.MvAnalysisHeadUnit).TypeHandle);
			// AlreVia comes after the model units and appears only in this print unit's
			// list.
			RuntimeHelpers.RunClassConstructor(typeof(AlreVia.Units.AlreVia).TypeHandle);
			// Initialize is called only after every dependency listed above has run.
			Initialize();
		}
		
		public static void Initialize() { //PrintAnalysisHeadUnit
		}
		
		#region PrintAnalysisHeadUnit
		/// <summary>
		/// This field only keeps the print type referenced and is never used.
		/// </summary>
		private static class TypeReferences { //PrintAnalysisHeadUnit
			private static TPrintAnalysisHead TPrintAnalysisHead;
		}
		#endregion PrintAnalysisHeadUnit
	} //PrintAnalysisHeadUnit
} //file: .
