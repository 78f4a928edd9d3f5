/*
 * Does only static setup: it forces System's class constructor before the empty Initialization,
 * and it keeps a default-valued TWpTemplateFiles field.
 */
using Borland.Delphi;

namespace WpTemplateFilesUnit.Units
{
	public sealed class WpTemplateFilesUnit
	{
		private static class TypeReferences
		{
			private readonly static TWpTemplateFiles TWpTemplateFiles;
		}

		static WpTemplateFilesUnit()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
			Initialization();
		}

		public static void Initialization()
		{
		}
	}
}
