/*
 * Runs the static initializers of a fixed list of units, one after another in the listed order,
 * the first time this class is used. RuntimeHelpers.RunClassConstructor does no work for a type
 * whose initializer has already completed, so only units not yet set up do anything here. After
 * every call has returned, cvt is called.
 */
namespace BasicFunctionsUnit.Units;

using static global::System.Runtime.CompilerServices.RuntimeHelpers;
using Borland.Delphi.Units;
using Borland.Delphi;

public sealed class BasicFunctionsUnit
{
	/// <summary>
	/// C# allows the single private static field to share its type's name.
	/// </summary>
	private static class ano
	{
		private static TBasicFunction TBasicFunction;
	}
	/// <summary>
	/// If any listed initializer throws, RunClassConstructor raises TypeInitializationException,
	/// which escapes this constructor. The class is then marked as failed, and every later use of
	/// it rethrows that exception.
	/// </summary>
	static BasicFunctionsUnit()
	{
		// This call is made while this very constructor is running, so the runtime treats the type
		// as already being initialized on this thread and returns at once.
		RunClassConstructor(typeof(BasicFunctionsUnit).TypeHandle);
		RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
		RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
		RunClassConstructor(typeof(Borland.Vcl.Units.Windows).TypeHandle);
		RunClassConstructor(typeof(Borland.Vcl.Units.Registry).TypeHandle);
		RunClassConstructor(typeof(AuditStorageUnit.Units.AuditStorageUnit).TypeHandle);
		RunClassConstructor(typeof(WorkPageRowAttributeUnit.Units.WorkPageRowAttributeUnit).TypeHandle);
		RunClassConstructor(typeof(AuditAppUnit.Units.AuditAppUnit).TypeHandle);
		RunClassConstructor(typeof(MvModelUnit.Units.MvModelUnit).TypeHandle);
		RunClassConstructor(typeof(PostConnectionUnit.Units.PostConnectionUnit).TypeHandle);
		RunClassConstructor(typeof(MvCompanyDescriptionUnit.Units.MvCompanyDescriptionUnit).TypeHandle);
		RunClassConstructor(typeof(MvUtilsUnit.Units.MvUtilsUnit).TypeHandle);
		RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
		RunClassConstructor(typeof(CyveviaSystemTypes.Units.CyveviaSystemTypes).TypeHandle);
		RunClassConstructor(typeof(MvAuditStepModelsUnit.Units.MvAuditStepModelsUnit).TypeHandle);
		RunClassConstructor(typeof(MvNavigationTreeUnit.Units.MvNavigationTreeUnit).TypeHandle);
		RunClassConstructor(typeof(NavigationViewTypesUnit.Units.NavigationViewTypesUnit).TypeHandle);
		RunClassConstructor(typeof(CountrySpecificBaseUnit.Units.CountrySpecificBaseUnit).TypeHandle);
		RunClassConstructor(typeof(ReTypes.Units.ReTypes).TypeHandle);
		RunClassConstructor(typeof(RiskFrameUnit.Units.RiskFrameUnit).TypeHandle);
		RunClassConstructor(typeof(Borland.Vcl.Units.Contnrs).TypeHandle);
		RunClassConstructor(typeof(StorageTypes.Units.StorageTypes).TypeHandle);
		RunClassConstructor(typeof(AccountsManagerInterfaceUnit.Units.AccountsManagerInterfaceUnit).TypeHandle);
		RunClassConstructor(typeof(StorageXmlIndexUnit.Units.StorageXmlIndexUnit).TypeHandle);
		RunClassConstructor(typeof(FinancialYearsManagerUnit.Units.FinancialYearsManagerUnit).TypeHandle);
		RunClassConstructor(typeof(ScreenCursorStackUnit.Units.ScreenCursorStackUnit).TypeHandle);
		RunClassConstructor(typeof(Borland.Vcl.Units.Controls).TypeHandle);
		RunClassConstructor(typeof(CompDataUnit.Units.CompDataUnit).TypeHandle);
		RunClassConstructor(typeof(CYVEVIAMessagesUnit.Units.CYVEVIAMessagesUnit).TypeHandle);
		RunClassConstructor(typeof(StorageManagerUnit.Units.StorageManagerUnit).TypeHandle);
		RunClassConstructor(typeof(AccountsManagerUnit.Units.AccountsManagerUnit).TypeHandle);
		// This line is reached only after every call above has returned without throwing, and the
		// body of cvt is empty.
		cvt();
	}
	public static void cvt()
	{
	}
}
