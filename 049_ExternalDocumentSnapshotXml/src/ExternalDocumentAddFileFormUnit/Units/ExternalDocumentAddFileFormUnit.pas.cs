/*
 * Has no members besides a static constructor, which on first use of the class runs the class
 * constructors of the runtime units, the VCL form and control units, ExternalDocumentUnit and
 * HelpSystemUnit in a fixed order, then calls the empty Initialization hook.
 */
namespace ExternalDocumentAddFileFormUnit.Units
{
    using Borland.Delphi;
    using Borland.Vcl;
    using Borland.Vcl.Units;

    public sealed class ExternalDocumentAddFileFormUnit
    {
/// <summary>
/// Dependencies are started one at a time in the listed order; ExternalDocumentUnit's constructor
/// in turn runs its Initialization, which creates the extension handler list and registers the
/// external document manager and its storage entries.
/// </summary>
static ExternalDocumentAddFileFormUnit()
{
		System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(ExternalDocumentAddFileFormUnit).TypeHandle);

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

		System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(ExtCtrls).TypeHandle);

		System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(ExternalDocumentUnit.Units.ExternalDocumentUnit).TypeHandle);

		System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(HelpSystemUnit.Units.HelpSystemUnit).TypeHandle);
		Initialization();
}

        /// <summary>
        /// Empty, so loading this unit adds no state of its own.
        /// </summary>
        public static void Initialization()
        {
        }

    }
}
