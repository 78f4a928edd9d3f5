/*
 * Makes sure the Delphi System and VCL Classes units are initialized the first time this class is
 * used, then calls yh, which has an empty body.
 */
using System.Runtime.CompilerServices;
using Borland.Delphi;
using Borland.Delphi.Units;
using Borland.Vcl.Units;
namespace CustomConsolidatedImportUnit.Units
{
	public sealed class CustomConsolidatedImportUnit
	{
		static CustomConsolidatedImportUnit()
		{
			RuntimeHelpers.RunClassConstructor(typeof(CustomConsolidatedImportUnit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
			CustomConsolidatedImportUnit.yh();
		}

		public static void yh()
		{
		}

		private static class UnitTypes
		{
			private static TCustomConsolidatedImport TCustomConsolidatedImport;
		}
	}
}
