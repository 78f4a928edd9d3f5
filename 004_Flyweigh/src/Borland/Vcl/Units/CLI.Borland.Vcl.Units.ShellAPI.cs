using System.Runtime.CompilerServices;
using Borland.Delphi;
using Borland.Vcl;

namespace Borland.Vcl.Units
{
	/// <summary>
	/// Unit ShellAPI
	/// </summary>
	internal sealed class ShellAPI
	{
				
		// If this class has an initialization section, it will call the method
		// "initialization_section" during its static constructor.
		static ShellAPI()
		{
			// Windows and Types are initialized before this unit's empty initialization section
			// runs.
			RuntimeHelpers.RunClassConstructor(typeof(ShellAPI).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Windows).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Types).TypeHandle);
			initialization_section();
		}

		internal static void initialization_section()
		{
		}
	}
}
