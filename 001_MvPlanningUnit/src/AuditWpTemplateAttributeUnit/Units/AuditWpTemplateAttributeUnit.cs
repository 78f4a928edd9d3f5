/*
 * Does only static setup: it forces System's class constructor to run, then calls the empty
 * Initialization. TypeReferences keeps default-valued fields typed TAuditWpTemplateAttribute and
 * TAuditWpTemplateAttributeCreator.
 */
using Borland.Delphi;

namespace AuditWpTemplateAttributeUnit.Units
{
	public sealed class AuditWpTemplateAttributeUnit
	{
		private static class TypeReferences
		{
			private readonly static TAuditWpTemplateAttribute TAuditWpTemplateAttribute;

			private readonly static TAuditWpTemplateAttributeCreator TAuditWpTemplateAttributeCreator;
		}

		static AuditWpTemplateAttributeUnit()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
			Initialization();
		}

		public static void Initialization()
		{
		}
	}
}
