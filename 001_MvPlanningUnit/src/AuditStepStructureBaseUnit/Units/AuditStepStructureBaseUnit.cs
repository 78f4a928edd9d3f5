/*
 * Forces a set of runtime, VCL and audit units to finish their static initialization before
 * AuditStepStructureBaseUnit is used. The first use of this class runs its static constructor.
 * That constructor calls RunClassConstructor on each listed unit in the written order, then calls
 * the empty dal. A unit that is already initialized returns at once.
 */
using System.Runtime.CompilerServices;
using Borland.Vcl; 
using MvAuditStepModelsUnit;

namespace AuditStepStructureBaseUnit.Units
{
	public sealed class AuditStepStructureBaseUnit
	{
		private class TypeReferences
		{
			public TAuditStepStructureHandler TAuditStepStructureHandler;
		}

		public static void dal()
		{
		}

		static AuditStepStructureBaseUnit()
		{
			// Names this class itself while its initializer is already running, so the runtime
			// returns without re-entering it.
			RuntimeHelpers.RunClassConstructor(typeof(AuditStepStructureBaseUnit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Windows).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(global::MvModelUnit.Units.MvModelUnit).TypeHandle);
			// MvAuditStepModelsUnit's initializer also runs this class's initializer, so whichever
			// of the two starts first on a thread finishes second.
			RuntimeHelpers.RunClassConstructor(typeof(MvAuditStepModelsUnit.Units.MvAuditStepModelsUnit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(BaseAppStorageUnit.Units.BaseAppStorageUnit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.SysUtils).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.Dialogs).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(AuditStorageUnit.Units.AuditStorageUnit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(MvAuditStep_Enu_Unit.Units.MvAuditStep_Enu_Unit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(MvAuditStep_Swe_Unit.Units.MvAuditStep_Swe_Unit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(MvAuditStep_NO_Unit.Units.MvAuditStep_NO_Unit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(AuditModelManagerUnit.Units.AuditModelManagerUnit).TypeHandle);
			dal();
		}
	}
}
