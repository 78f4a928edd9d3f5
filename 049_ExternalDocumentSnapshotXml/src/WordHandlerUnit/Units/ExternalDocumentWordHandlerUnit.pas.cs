/*
 * Holds no members of its own. Its static constructor, run on first use of the class, starts the
 * System, SysUtils, Classes, Variants, ExternalDocumentInterfaceUnit and Windows units before the
 * empty Initialization hook.
 */
namespace WordHandlerUnit.Units
{
    using Borland.Delphi;
    using Borland.Vcl;
    using Borland.Vcl.Units;

    public sealed class WordHandlerUnit
    {
static WordHandlerUnit()
{
// Requesting this type's own class constructor from inside it returns immediately, because
// initialization is already under way.
System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(WordHandlerUnit).TypeHandle);
    System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
		System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(SysUtils).TypeHandle);
		System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Classes).TypeHandle);
		System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Variants).TypeHandle);
		System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(ExternalDocumentInterfaceUnit.Units.ExternalDocumentInterfaceUnit).TypeHandle);
		System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Windows).TypeHandle);
		Initialization();
}

        public static void Initialization()
        {
        }
    }
}
