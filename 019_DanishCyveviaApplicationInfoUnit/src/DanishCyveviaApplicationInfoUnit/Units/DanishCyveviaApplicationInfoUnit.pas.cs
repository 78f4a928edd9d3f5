using static Borland.Delphi.Units.System;
using static PeriodDescriptionUnit.Units.PeriodDescriptionUnit;

namespace DanishCyveviaApplicationInfoUnit.Units
{
	using Classes = global::Borland.Vcl.Units.Classes;
	using DateUtils = global::Borland.Vcl.Units.DateUtils;
	using Registry = global::Borland.Vcl.Units.Registry;
	using SysUtils = global::Borland.Vcl.Units.SysUtils;
	using Windows = global::Borland.Vcl.Units.Windows;
	using static Borland.Delphi.Units.System;
	using static Borland.Vcl.Units.Types;
	using static global::ApplicationConnectionStrings.Units.ApplicationConnectionStrings;
	using static global::FsLibExe.Units.FsLibExe;
	
	/// <summary>
	/// Unit describing the Danish applications and how they are located.
	/// </summary>
	public sealed class DanishCyveviaApplicationInfoUnit
	{
		/// <summary>
		/// Same start-up order as the other country units; the period description unit must be
		/// ready before ResolveSkatNovaVersionFromFiscalYear parses a fiscal year.
		/// </summary>
		static DanishCyveviaApplicationInfoUnit()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(DanishCyveviaApplicationInfoUnit).TypeHandle);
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

		/// <summary>
		/// Returns the calendar year in which the given fiscal period ends, or 0 for an empty
		/// string. A period that ends in the following year resolves to that later year; for
		/// example, one running from July 2014 to June 2015 gives 2015.
		/// </summary>
		internal static int ResolveSkatNovaVersionFromFiscalYear([System.Runtime.InteropServices.In] string fiscalYear)
		{
			// Zero stays the result when the input is empty and parsing is skipped.
			int result = default;

			global::Borland.Delphi.TDateTime periodStart = default, periodEnd = default;

			if (__n5c13c701d68c16d38d30a747(fiscalYear, global::Borland.Vcl.Units.SysUtils.EmptyStr) != 0)
			{
				global::PeriodDescriptionUnit.TPeriodDescriptionHelper.FromPeriodDescription(fiscalYear, out periodStart, out periodEnd);
				// The end date, not the start, decides the version, so a split fiscal year maps to
				// the year it closes in.
				result = global::Borland.Vcl.Units.DateUtils.YearOf(periodEnd);
			}
			return result;
		}
		public static void Initialization()
		{
		}
	}
}
