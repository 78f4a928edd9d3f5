/*
 * Declares two year limits and two import identifiers as constants. The first static method call
 * on the class forces a set of date, control, storage, accounts-manager and model units to
 * initialize. The static constructor runs those class constructors in the listed order and then
 * calls InitializationSection, which does nothing. Unlike the audit model manager unit, this unit
 * hands over no finalization callback.
 */
#pragma warning disable 1591
namespace CompDataUnit.Units
{
	using System.Runtime.CompilerServices;
	using Borland.Delphi;
	using ReTypes.Units;
	using WordProcessorModelUnit.Units;
	using StructuredInfoUnit.Units;
	using MvModelUnit.Units;
	using AuditModelManagerUnit.Units;
	using AccountsManagerInterfaceUnit.Units;
	using MvAccountReferenceModelUnit.Units;
	using PelviZo.Units;
	using AuditConstUnit.Units;
	using AccountsManagerUIInterfaceUnit.Units;
	using CountrySpecificBaseUnit.Units;
	using BaseAppStorageUnit.Units;
	using MvModelViewControlsUnit.Units;
	using AMUtilitiesUnit.Units;
	using KeyRatioModelManagerClassUnit.Units;
	using MvFundamentalDataUnit.Units;
	using MvUtilsUnit.Units;
	using SignatureFrameUnit.Units;
	using AMFinancialYearUnit.Units;
	using ReSimpleTypesUnit.Units;
	using ReRowManagerDocumentUnit.Units;
	using RowAttributeUnit.Units;
	using WorkPageRowAttributeUnit.Units;
	using MvNavigationTreeUnit.Units;
	using AuditStorageUnit.Units;
	using AuditStrings.Units;
	using ServiceProviderUnit.Units;
	using TigerConnectionUnit.Units;
	using CountrySpecificSveUnit.Units;
	using AccountsBalancesDocumentViewUnit.Units;
	using DelfModelManagerUnit.Units;

	public sealed class CompDataUnit
	{
		/// <summary>
		/// Runs once, before the first static method call. Reading one of the constants below never
		/// triggers it, since const values are fixed into the reading code.
		/// </summary>
		static CompDataUnit()
		{
			RuntimeHelpers.RunClassConstructor(typeof(global::CompDataUnit.Units.CompDataUnit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Delphi.Units.System).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.SysUtils).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.DateUtils).TypeHandle);
			// CYVEVIADateUnit and the Borland DateUtils and StdCtrls units have no using directive
			// here; their global-qualified names are enough.
			RuntimeHelpers.RunClassConstructor(typeof(global::CYVEVIADateUnit.Units.CYVEVIADateUnit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.StdCtrls).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(global::BaseAppStorageUnit.Units.BaseAppStorageUnit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(global::MvModelViewControlsUnit.Units.MvModelViewControlsUnit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(global::MvModelUnit.Units.MvModelUnit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(global::AMUtilitiesUnit.Units.AMUtilitiesUnit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(global::MvFundamentalDataUnit.Units.MvFundamentalDataUnit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(global::MvUtilsUnit.Units.MvUtilsUnit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(global::ReRowManagerDocumentUnit.Units.ReRowManagerDocumentUnit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(global::RowAttributeUnit.Units.RowAttributeUnit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(global::WorkPageRowAttributeUnit.Units.WorkPageRowAttributeUnit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(global::AccountsManagerInterfaceUnit.Units.AccountsManagerInterfaceUnit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(global::KeyRatioModelManagerClassUnit.Units.KeyRatioModelManagerClassUnit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(global::AMFinancialYearUnit.Units.AMFinancialYearUnit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(global::SignatureFrameUnit.Units.SignatureFrameUnit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(global::MvNavigationTreeUnit.Units.MvNavigationTreeUnit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(global::AuditStorageUnit.Units.AuditStorageUnit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(global::AuditStrings.Units.AuditStrings).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(global::AuditConstUnit.Units.AuditConstUnit).TypeHandle);
			InitializationSection();
		}
		
		/// <summary>
		/// As a byte, the value 6 widens to int without a cast wherever it is compared with a count
		/// or an index.
		/// </summary>
		public const byte MaxSavedAccountYears = 6;
		
		/// <summary>
		/// Set to 4, two fewer than MaxSavedAccountYears. Callers built against an older value of
		/// either limit keep that older value until they are rebuilt, because consts are copied
		/// into them.
		/// </summary>
		public const byte MaxSavedAuditStepYears = 4;
		
		/// <summary>
		/// Each import identifier's text equals its own constant name. The two differ only in the
		/// last three letters, SIE versus BKS.
		/// </summary>
		public const string cImportAccSIE = "ImportAccSIE";
		
		public const string cImportAccBKS = "ImportAccBKS";
		
		/// <summary>
		/// Empty, so using this unit has no effect beyond forcing its dependencies' class
		/// constructors.
		/// </summary>
		public static void InitializationSection()
		{
		}
	}
}
