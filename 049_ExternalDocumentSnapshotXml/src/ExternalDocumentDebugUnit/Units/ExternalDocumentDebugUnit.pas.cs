/*
 * Has no members of its own. Its static constructor exists so that first use of the class brings
 * up the units it depends on, from the runtime and VCL form units through the Excel and Word
 * handler units, ShellAPI and the XML document units, and only after that calls the empty
 * Initialization hook.
 */
namespace ExternalDocumentDebugUnit.Units
{
    using Borland.Delphi;
    using Borland.Vcl;
    using Borland.Vcl.Units;

    public sealed class ExternalDocumentDebugUnit
    {
/// <summary>
/// Each call runs a dependency's class constructor at most once per application domain, so units
/// that were already initialized elsewhere, such as Windows or ShellAPI, return without running
/// again.
/// </summary>
static ExternalDocumentDebugUnit()
{
  System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(ExternalDocumentDebugUnit).TypeHandle);
    System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
		System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Windows).TypeHandle);
		System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Messages).TypeHandle);
		System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(SysUtils).TypeHandle);
		System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Variants).TypeHandle);
		System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Classes).TypeHandle);
		System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Graphics).TypeHandle);
		System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Controls).TypeHandle);
		System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Forms).TypeHandle);
		System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Dialogs).TypeHandle);
		System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(StdCtrls).TypeHandle);
		// Starting ExternalDocumentUnit here triggers its Initialization, which creates the
		// extension handler list and registers the manager and storage entries before the handler
		// units listed below are started.
		System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(ExternalDocumentUnit.Units.ExternalDocumentUnit).TypeHandle);
		System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(ExtCtrls).TypeHandle);
		System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(ShellAPI).TypeHandle);
		System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(ExcelHandlerUnit.Units.ExcelHandlerUnit).TypeHandle);
		System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(WordHandlerUnit.Units.WordHandlerUnit).TypeHandle);
		System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(XmlDoc).TypeHandle);
		System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(XmlIntf).TypeHandle);
		Initialization();
}

        public static void Initialization()
        {
        }
    }
}
