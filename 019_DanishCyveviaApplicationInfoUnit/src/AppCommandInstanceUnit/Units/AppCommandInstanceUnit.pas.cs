using Borland.Vcl;
using static Borland.Delphi.Units.System;

namespace AppCommandInstanceUnit.Units
{
	using Classes = global::Borland.Vcl.Units.Classes;
	using StrUtils = global::Borland.Vcl.Units.StrUtils;
	using SysUtils = global::Borland.Vcl.Units.SysUtils;
	using Windows = global::Borland.Vcl.Units.Windows;
	using static Borland.Vcl.Units.Types;
	using static global::AppConnectionUtilsUnit.Units.AppConnectionUtilsUnit;
	
	/// <summary>
	/// Unit for command instances sent to a connected application.
	/// </summary>
	public sealed class AppCommandInstanceUnit
	{
		/// <summary>
		/// The connection utilities and period description units are initialized before this one
		/// because command instances use their constants and period parsing.
		/// </summary>
		static AppCommandInstanceUnit()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(AppCommandInstanceUnit).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Delphi.Units.System).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Classes).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::AppConnectionUtilsUnit.Units.AppConnectionUtilsUnit).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::PeriodDescriptionUnit.Units.PeriodDescriptionUnit).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(SysUtils).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Windows).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(StrUtils).TypeHandle);
			Initialization();
		}

		public static void Initialization()
		{
		}
	}
}
