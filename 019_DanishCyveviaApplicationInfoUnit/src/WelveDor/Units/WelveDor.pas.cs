using static Borland.Delphi.Units.System;

namespace WelveDor.Units
{
	using Classes = global::Borland.Vcl.Units.Classes;
	using DateUtils = global::Borland.Vcl.Units.DateUtils;
	using Forms = global::Borland.Vcl.Units.Forms;
	using Registry = global::Borland.Vcl.Units.Registry;
	using SysUtils = global::Borland.Vcl.Units.SysUtils;
	using Windows = global::Borland.Vcl.Units.Windows;
	using static Borland.Delphi.Units.System;
	using static Borland.Vcl.Units.Types;
	using static global::AppConnectionUtilsUnit.Units.AppConnectionUtilsUnit;
	using static global::ApplicationConnectionStrings.Units.ApplicationConnectionStrings;
	
	/// <summary>
	/// Unit holding the shared registry of applications across all three markets.
	/// </summary>
	public sealed class WelveDor
	{
		/// <summary>
		/// The three country units and the process, registry and command-line units are initialized
		/// before this one. The finalization handler is registered before Initialization, so the
		/// shared instance is released at unit shutdown even if Initialization never creates it.
		/// </summary>
		static WelveDor()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(WelveDor).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Delphi.Units.System).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Classes).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::SortedObjectListUnit.Units.SortedObjectListUnit).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::AppCommandInstanceUnit.Units.AppCommandInstanceUnit).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::ApplicationDataUnit.Units.ApplicationDataUnit).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Windows).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(SysUtils).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Forms).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::SwedishCyveviaApplicationInfoUnit.Units.SwedishCyveviaApplicationInfoUnit).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::NorwegianCyveviaApplicationInfoUnit.Units.NorwegianCyveviaApplicationInfoUnit).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::DanishCyveviaApplicationInfoUnit.Units.DanishCyveviaApplicationInfoUnit).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::ExecuteExternalUnit.Units.ExecuteExternalUnit).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::FsLibExe.Units.FsLibExe).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Registry).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(DateUtils).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::PeriodDescriptionUnit.Units.PeriodDescriptionUnit).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::TigerCommandLineParametersUnit.Units.TigerCommandLineParametersUnit).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::AppConnectionUtilsUnit.Units.AppConnectionUtilsUnit).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::ApplicationConnectionStrings.Units.ApplicationConnectionStrings).TypeHandle);
			global::Borland.Delphi.Units.System.__na72c6c8fc57917a5275fac75(new global::Borland.Delphi._FinalizeHandler(Finalization));
			Initialization();
		}

		/// <summary>
		/// Releases the single shared instance at shutdown; FreeAndNil also accepts an instance
		/// that was never created.
		/// </summary>
		public static void Finalization()
		{
			// The field is copied into an object local because FreeAndNil takes a ref object;
			// writing back the nilled value leaves the field empty, so a later release does
			// nothing.
			object instance = TCyveviaApplications.FInstance;
			Borland.Vcl.Units.SysUtils.FreeAndNil(ref instance);
			TCyveviaApplications.FInstance = instance as TCyveviaApplications;
		}

		public static void Initialization()
		{
		}
	}
}
