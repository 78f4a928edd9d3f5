/*
 * Does only static setup: it forces System's class constructor, then calls the empty
 * Initialization. TypeReferences keeps default-valued fields typed TAuditWpAttribute and
 * TAuditWpAttributeCreator.
 */
using Borland.Delphi;

namespace AuditWpAttributeUnit.Units
{
	public sealed class AuditWpAttributeUnit
	{
		private static class TypeReferences
		{
			private readonly static TAuditWpAttribute TAuditWpAttribute;

			private readonly static TAuditWpAttributeCreator TAuditWpAttributeCreator;
		}

		static AuditWpAttributeUnit()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
			Initialization();
		}

		public static void Initialization()
		{
		}
	}
}
