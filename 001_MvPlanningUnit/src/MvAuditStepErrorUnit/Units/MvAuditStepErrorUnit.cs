/*
 * Forces the static setup of the units listed below, from ErrorRegistrationUnit through ReTypes,
 * in a fixed order, and then calls the empty Initialization hook. TypeReferences names
 * TAuditStepErrorHandler as this unit's type.
 */
namespace MvAuditStepErrorUnit.Units
{
	public sealed class MvAuditStepErrorUnit
	{
		static MvAuditStepErrorUnit()
		{
			// Asking for this type's own class constructor while it is already running returns at
			// once rather than recursing.
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(MvAuditStepErrorUnit).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(ErrorRegistrationUnit.Units.ErrorRegistrationUnit).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(BaseAppStorageUnit.Units.BaseAppStorageUnit).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(MvModelUnit.Units.MvModelUnit).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(MvAuditStepModelsUnit.Units.MvAuditStepModelsUnit).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(NjFormActionUnit.Units.NjFormActionUnit).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(NavigationViewTypesUnit.Units.NavigationViewTypesUnit).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(MvWorkPaperUnit.Units.MvWorkPaperUnit).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(SignatureFrameUnit.Units.SignatureFrameUnit).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(AuditConstUnit.Units.AuditConstUnit).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(AuditStrings.Units.AuditStrings).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(AuditAppUnit.Units.AuditAppUnit).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(ReTypes.Units.ReTypes).TypeHandle);
			// If any listed static constructor throws, this line is never reached, and the
			// exception reaches the caller wrapped as a TypeInitializationException.
			Initialization();
		}
		
		public static void Initialization()
		{
			
		}
		
		private class TypeReferences
		{
			
			/// <summary>
			/// Ties TAuditStepErrorHandler to this unit through a field of that type.
			/// </summary>
			private TAuditStepErrorHandler TAuditStepErrorHandler;
		}
	}
}
