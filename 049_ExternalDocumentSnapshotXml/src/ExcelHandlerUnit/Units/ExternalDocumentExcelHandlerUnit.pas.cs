/*
 * Holds one public numeric constant, plus a static constructor that makes sure the System,
 * SysUtils, Classes, ExternalDocumentInterfaceUnit, Variants and Windows units are initialized
 * before its empty Initialization hook runs.
 */
namespace ExcelHandlerUnit.Units
{
    using Borland.Delphi;
    using Borland.Vcl;
    using Borland.Vcl.Units;

    public sealed class ExcelHandlerUnit
    {
        public const ushort cSaveAsId = 748;

static ExcelHandlerUnit()
{
		// Requesting this type's own class constructor from inside it returns immediately, because
		// initialization is already under way on this thread.
		System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(ExcelHandlerUnit).TypeHandle);
    	System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
		System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(SysUtils).TypeHandle);
		System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Classes).TypeHandle);
		System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(ExternalDocumentInterfaceUnit.Units.ExternalDocumentInterfaceUnit).TypeHandle);
		System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Variants).TypeHandle);
		System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Windows).TypeHandle);
		Initialization();
}

        public static void Initialization()
        {
        }
    }
}
