using System.Runtime.CompilerServices;
using Borland.Delphi;
using Borland.Vcl;

namespace Borland.Vcl.Units
{
	/// <summary>
	/// Unit ActiveX
	/// </summary>
	internal sealed class ActiveX
	{
				
		// If this class has an initialization section, it will call the method
		// "initialization_section" during its static constructor.
		static ActiveX()
		{
			// Forces Messages, Windows and Types to initialize before this unit, matching the
			// Delphi uses order.
			RuntimeHelpers.RunClassConstructor(typeof(ActiveX).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Messages).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Windows).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Types).TypeHandle);
			initialization_section();
		}

		internal static void initialization_section()
		{
		}
	}
}
