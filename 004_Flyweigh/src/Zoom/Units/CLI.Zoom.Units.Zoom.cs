using System.Runtime.CompilerServices;
using Borland.Delphi;
using Borland.Vcl;

namespace Zoom.Units
{
	/// <summary>
	/// Unit Zoom
	/// </summary>
	public sealed class Zoom
	{
		
		/// <summary>
		/// Registered with AddFinalization below; has no cleanup to do.
		/// </summary>
		public static void Finalization()
		{
		}

		/// <summary>
		/// Unit initialization
		/// </summary>
		public static void initialization_section()
		{
			// Every zoom dialog uses the VIF zoom mode from the moment this unit loads.
			TZoomDlg.UseVIFZoom = true;
		}
		
		private static class TDataStatics
		{
			 private static TZoomDlg TZoomDlg;

		}

		// If this class has an initialization section, it will call the method
		// "initialization_section" during its static constructor.
		static Zoom()
		{
			// Settings from CYVEVIASettingsUnit are initialized before the zoom flag is set, so
			// anything reading settings at that point is ready.
			RuntimeHelpers.RunClassConstructor(typeof(Zoom).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Windows).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Graphics).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Forms).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Controls).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Buttons).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.StdCtrls).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Spin).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(CYVEVIASettingsUnit.Units.CYVEVIASettingsUnit).TypeHandle);
			// The finalizer is registered before initialization so it runs at shutdown even if
			// initialization throws.
			Borland.Delphi.Units.System.AddFinalization(new _FinalizeHandler(Finalization));
			initialization_section();
		}
	}
}
