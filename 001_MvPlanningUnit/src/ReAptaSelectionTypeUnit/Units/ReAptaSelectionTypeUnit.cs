/*
 * Declares the string constant cAptaQueryWpGuid and keeps default-valued TStepConnection,
 * TPostConnection and TAptaSelectionQueriesHandler fields. Its static setup forces System's class
 * constructor, then calls the empty Initialization.
 */
using Borland.Delphi;
using ReTellanexSelectionTypeUnit;

namespace ReAptaSelectionTypeUnit.Units
{
	public sealed class ReAptaSelectionTypeUnit
	{
		private static class TypeReferences
		{
			private readonly static TStepConnection TStepConnection;

			private readonly static TPostConnection TPostConnection;

			private readonly static TAptaSelectionQueriesHandler TAptaSelectionQueriesHandler;
		}

		public const string cAptaQueryWpGuid = "wp-guid";

		static ReAptaSelectionTypeUnit()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
			Initialization();
		}

		public static void Initialization()
		{
		}
	}
}
