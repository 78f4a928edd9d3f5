/*
 * Does only static setup: it forces System's class constructor before the empty Initialization,
 * and it keeps a default-valued TWpFile field.
 */
namespace WpFileUnit.Units
{
	public sealed class WpFileUnit
	{
		private static class TypeReferences
		{
			private readonly static TWpFile TWpFile;
		}

		static WpFileUnit()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
			Initialization();
		}

		public static void Initialization()
		{
		}
	}
}
