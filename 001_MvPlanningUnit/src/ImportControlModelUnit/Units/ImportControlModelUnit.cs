/*
 * Makes sure the runtime, model, data-type and audit storage units are initialized, in that order,
 * before this one, then calls the empty EnterModule hook.
 */
namespace ImportControlModelUnit.Units
{
	public sealed class ImportControlModelUnit
	{
		private static class TypeReferences
		{
			private static TImportControlModel TImportControlModel;
		}

		static ImportControlModelUnit()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(CYVEVIAModelUnit.Units.CYVEVIAModelUnit).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(DataModelTypes.Units.DataModelTypes).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(AuditStorageUnit.Units.AuditStorageUnit).TypeHandle);
EnterModule();
		}

		public static void EnterModule()
		{
		}
	}
}
