using Borland.Vcl;
using static Borland.Delphi.Units.System;

namespace AppCommandsUnit.Units
{
	using AppEvnts = global::Borland.Vcl.Units.AppEvnts;
	using Classes = global::Borland.Vcl.Units.Classes;
	using Contnrs = global::Borland.Vcl.Units.Contnrs;
	using Controls = global::Borland.Vcl.Units.Controls;
	using Forms = global::Borland.Vcl.Units.Forms;
	using StrUtils = global::Borland.Vcl.Units.StrUtils;
	using SysUtils = global::Borland.Vcl.Units.SysUtils;
	using Windows = global::Borland.Vcl.Units.Windows;
	using static Borland.Delphi.Units.System;
	using static Borland.Vcl.Units.Types;
	using static global::AppConnectionUtilsUnit.Units.AppConnectionUtilsUnit;
	using static global::ApplicationConnectionStrings.Units.ApplicationConnectionStrings;
	using static global::tiTigerConnectionUnit.Units.tiTigerConnectionUnit;
	
	/// <summary>
	/// Unit that dispatches commands to connected applications.
	/// </summary>
	public sealed class AppCommandsUnit
	{
		/// <summary>
		/// Start-up order matters: command instances, the connection unit, the message strings and
		/// the VCL form units must all be initialized before commands can be built or their errors
		/// reported. Keep this list in step with the unit's dependencies when one is added.
		/// </summary>
		static AppCommandsUnit()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(AppCommandsUnit).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Delphi.Units.System).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Contnrs).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(AppEvnts).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::AppCommandInstanceUnit.Units.AppCommandInstanceUnit).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Windows).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(SysUtils).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Forms).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::AppConnectionUtilsUnit.Units.AppConnectionUtilsUnit).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::tiTigerConnectionUnit.Units.tiTigerConnectionUnit).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::CYVEVIAMessagesUnit.Units.CYVEVIAMessagesUnit).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::ApplicationConnectionStrings.Units.ApplicationConnectionStrings).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Classes).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Controls).TypeHandle);
			Initialization();
		}

		public static void Initialization()
		{
		}
	}
}
