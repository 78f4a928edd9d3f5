/*
 * Runs the type initializers of six units in a fixed order the first time this unit's class is
 * touched, then calls an empty Initialize hook.
 */
using System.Runtime.CompilerServices;

using Borland.Delphi;
using Borland.Delphi.Units;
namespace AuditStepTemplateUnit.Units { //file: AuditStepTemplateUnit.pas
	/// <summary>
	/// <para>new</para>
	/// </summary>
	public sealed class AuditStepTemplateUnit { //AuditStepTemplateUnit
		/// <summary>
		/// This class declares a static constructor, so the runtime runs it before the first access
		/// to any static member. Calling Initialize from elsewhere therefore runs the whole chain
		/// first.
		/// </summary>
		static AuditStepTemplateUnit() { //AuditStepTemplateUnit
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(BaseAppStorageUnit.Units.BaseAppStorageUnit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(AuditStorageUnit.Units.AuditStorageUnit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(TemplatesUnit.Units.TemplatesUnit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(MvAuditStepModelsUnit.Units.MvAuditStepModelsUnit).TypeHandle);
			Initialize();
		}
		
		public static void Initialize() { //AuditStepTemplateUnit
		}
		
		#region AuditStepTemplateUnit
		/// <summary>
		/// Holds a field typed as TAuditStepTemplate. Nothing assigns it, so it keeps its null
		/// default.
		/// </summary>
		private static class TypeReferences { //AuditStepTemplateUnit
			private static TAuditStepTemplate TAuditStepTemplate;
		}
		#endregion AuditStepTemplateUnit
	} //AuditStepTemplateUnit
} //file: .
