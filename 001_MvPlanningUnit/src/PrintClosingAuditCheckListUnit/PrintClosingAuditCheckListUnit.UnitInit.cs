/*
 * Holds no logic of its own: its static constructor initializes the system types, storage, print,
 * navigation, model, path, closing checklist and checklist frame units, in the listed order, then
 * calls the empty init.
 */
#pragma warning disable 1591

namespace PrintClosingAuditCheckListUnit
{
	namespace Units
	{
		using System.Runtime.CompilerServices;
		using Borland.Delphi;
		using System.Windows.Forms;
		using Borland.Vcl.Units;
		using Borland.Vcl;
		
		public sealed class PrintClosingAuditCheckListUnit
		{
			#region PrintClosingAuditCheckListUnit static constructor
			
			static PrintClosingAuditCheckListUnit()
			{
				RuntimeHelpers.RunClassConstructor(typeof(PrintClosingAuditCheckListUnit).TypeHandle);
				RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
				RuntimeHelpers.RunClassConstructor(typeof(CyveviaSystemTypes.Units.CyveviaSystemTypes).TypeHandle);
				RuntimeHelpers.RunClassConstructor(typeof(BaseAppStorageUnit.Units.BaseAppStorageUnit).TypeHandle);
				RuntimeHelpers.RunClassConstructor(typeof(AuditPrint.Units.AuditPrint).TypeHandle);
				RuntimeHelpers.RunClassConstructor(typeof(MvNavigationTreeUnit.Units.MvNavigationTreeUnit).TypeHandle);
				RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
				RuntimeHelpers.RunClassConstructor(typeof(MvModelUnit.Units.MvModelUnit).TypeHandle);
				RuntimeHelpers.RunClassConstructor(typeof(RePaths.Units.RePaths).TypeHandle);
				RuntimeHelpers.RunClassConstructor(typeof(MvClosingAuditCheckListUnit.Units.MvClosingAuditCheckListUnit).TypeHandle);
				// CheckListFrameUnit is initialized last, so its own long list of dependencies
				// runs only after the print and closing checklist units above.
				RuntimeHelpers.RunClassConstructor(typeof(CheckListFrameUnit.Units.CheckListFrameUnit).TypeHandle);
				init();
			}
			
			#endregion
			
			#region PrintClosingAuditCheckListUnit declarations
			
			#region PrintClosingAuditCheckListUnit init
			
			/// <summary>
			/// Runs only after every unit above has initialized; its body is empty.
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
