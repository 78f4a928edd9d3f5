using static Borland.Delphi.Units.System;

namespace NorwegianCyveviaApplicationInfoUnit.Units
{
	using Classes = global::Borland.Vcl.Units.Classes;
	using DateUtils = global::Borland.Vcl.Units.DateUtils;
	using Registry = global::Borland.Vcl.Units.Registry;
	using SysUtils = global::Borland.Vcl.Units.SysUtils;
	using Windows = global::Borland.Vcl.Units.Windows;
	using static global::ApplicationConnectionStrings.Units.ApplicationConnectionStrings;
	
	/// <summary>
	/// Unit describing the Norwegian applications and how they are located.
	/// </summary>
	public sealed class NorwegianCyveviaApplicationInfoUnit
	{
		/// <summary>
		/// Registry, date and period units are initialized before this one because application
		/// lookup reads installation data and works with fiscal periods. WelveDor and this unit
		/// reference each other; the runtime runs each class constructor only once, so the cycle
		/// ends.
		/// </summary>
		static NorwegianCyveviaApplicationInfoUnit()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(NorwegianCyveviaApplicationInfoUnit).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Delphi.Units.System).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Windows).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::WelveDor.Units.WelveDor).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::AppCommandInstanceUnit.Units.AppCommandInstanceUnit).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(SysUtils).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Registry).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(DateUtils).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::FsLibExe.Units.FsLibExe).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::PeriodDescriptionUnit.Units.PeriodDescriptionUnit).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Classes).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::AppConnectionUtilsUnit.Units.AppConnectionUtilsUnit).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::ApplicationConnectionStrings.Units.ApplicationConnectionStrings).TypeHandle);
			Initialization();
		}

		public static void Initialization()
		{
		}
	}
}
