/*
 * Does only static setup: it forces System's class constructor to run, then calls the empty
 * Initialization. TypeReferences keeps a default-valued IWpItemMdTreeBuilder field.
 */
using Borland.Delphi;

namespace WpItemMdTreeBuilderInterfaceUnit.Units
{
	public sealed class WpItemMdTreeBuilderInterfaceUnit
	{
		private static class TypeReferences
		{
			private readonly static IWpItemMdTreeBuilder IWpItemMdTreeBuilder;
		}

		static WpItemMdTreeBuilderInterfaceUnit()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
			Initialization();
		}

		public static void Initialization()
		{
		}
	}
}
