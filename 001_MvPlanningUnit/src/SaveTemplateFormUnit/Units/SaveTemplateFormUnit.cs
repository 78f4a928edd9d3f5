/*
 * Does only static setup: it forces System's class constructor before the empty Initialization,
 * and it keeps a default-valued TSaveTemplateForm field.
 */
using Borland.Delphi;

namespace SaveTemplateFormUnit.Units
{
	public sealed class SaveTemplateFormUnit
	{
		private static class TypeReferences
		{
			private readonly static TSaveTemplateForm TSaveTemplateForm;
		}

		static SaveTemplateFormUnit()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
			Initialization();
		}

		public static void Initialization()
		{
		}
	}
}
