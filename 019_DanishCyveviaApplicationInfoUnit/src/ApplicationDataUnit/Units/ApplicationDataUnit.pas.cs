using static Borland.Delphi.Units.System;

namespace ApplicationDataUnit.Units
{
	using Classes = global::Borland.Vcl.Units.Classes;
	using Contnrs = global::Borland.Vcl.Units.Contnrs;
	using SysUtils = global::Borland.Vcl.Units.SysUtils;
	using Windows = global::Borland.Vcl.Units.Windows;
	using static global::AppConnectionUtilsUnit.Units.AppConnectionUtilsUnit;
	
	/// <summary>
	/// Unit holding per-application data used when listing installed applications.
	/// </summary>
	public sealed class ApplicationDataUnit
	{
		/// <summary>
		/// Container, system and Windows units are initialized first so list types and path helpers
		/// are ready.
		/// </summary>
		static ApplicationDataUnit()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(ApplicationDataUnit).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Delphi.Units.System).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Contnrs).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(SysUtils).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Windows).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Classes).TypeHandle);
			Initialization();
		}

		public static void Initialization()
		{
		}
	}
}
