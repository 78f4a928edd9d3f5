/*
 * Does only static setup: it forces System's class constructor before the empty Initialization,
 * and it keeps a default-valued TColorStyle field.
 */
using Borland.Delphi;

namespace ColorStyleUnit.Units
{
	public sealed class ColorStyleUnit
	{
		private static class TypeReferences
		{
			private readonly static TColorStyle TColorStyle;
		}

		static ColorStyleUnit()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
			Initialization();
		}

		public static void Initialization()
		{
		}
	}
}
