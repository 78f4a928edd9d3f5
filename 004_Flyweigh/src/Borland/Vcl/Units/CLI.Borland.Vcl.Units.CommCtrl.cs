using System.Runtime.CompilerServices;
using Borland.Delphi;
using Borland.Vcl;

namespace Borland.Vcl.Units
{
	/// <summary>
	/// Unit CommCtrl
	/// </summary>
	internal sealed class CommCtrl
	{
				
		// If this class has an initialization section, it will call the method
		// "initialization_section" during its static constructor.
		static CommCtrl()
		{
			// Dependency units are initialized in uses-clause order before this unit's own
			// initialization runs.
			RuntimeHelpers.RunClassConstructor(typeof(CommCtrl).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Types).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Windows).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Messages).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.ActiveX).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.WinUtils).TypeHandle);
			// The initialization section is empty, so the constructor only enforces dependency
			// order.
			initialization_section();
		}

		internal static void initialization_section()
		{
		}
	}
}
