using Borland.Vcl;
using Borland.Vcl.Units;
using static Borland.Delphi.Units.System;

namespace AppConnectionUtilsUnit.Units
{
	using StrUtils = global::Borland.Vcl.Units.StrUtils;
	using SysUtils = global::Borland.Vcl.Units.SysUtils;
	using Variants = global::Borland.Vcl.Units.Variants;
	using Windows = global::Borland.Vcl.Units.Windows;
	using static global::Borland.Vcl.Units.SysUtils;
	using static Borland.Vcl.Units.Types;
	
	/// <summary>
	/// Shared constants for locating and attaching to a running server application.
	/// </summary>
	public sealed class AppConnectionUtilsUnit
	{
		/// <summary>
		/// A server reporting any other version string is treated as the wrong version; the
		/// comparison is against this exact text.
		/// </summary>
		public const string cExpectedServerVersion = "2015.2";

		/// <summary>
		/// Outcome codes for choosing a process; they start at 1, so a zero byte matches none of
		/// them.
		/// </summary>
		public const byte
			cNoDefinedProcess = 1,
			cUseProcess = 2,
			cCreateNewProcess = 3,
			cProcessFoundWrongServerVersion = 4,
			cUseProcessBringToFrontOnly = 5
		;

		/// <summary>
		/// Runs the class constructors of every unit this one depends on before its own
		/// Initialization, so shared state exists first.
		/// </summary>
		static AppConnectionUtilsUnit()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(AppConnectionUtilsUnit).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Delphi.Units.System).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Classes).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(SHFolder).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Variants).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(SysUtils).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(StrUtils).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Windows).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::CyveviaSystemUtils.Units.CyveviaSystemUtils).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::LoggerUnit.Units.LoggerUnit).TypeHandle);
			Initialization();
		}

		public static void Initialization()
		{
		}
	}
}
