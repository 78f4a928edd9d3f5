/*
 * Does only static setup: it forces System's class constructor before the empty Initialization,
 * and it keeps a default-valued TWpSelectionList field.
 */
using Borland.Delphi;

namespace WpSelectionListUnit.Units
{
	public sealed class WpSelectionListUnit
	{
		private static class TypeReferences
		{
			private readonly static TWpSelectionList TWpSelectionList;
		}

		static WpSelectionListUnit()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
			Initialization();
		}

		public static void Initialization()
		{
		}
	}
}
