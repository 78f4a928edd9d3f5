/*
 * Ensures four units' static initializers have run in the listed order, starting with the Delphi
 * System unit, before ServiceProviderUnit is used, then calls cvy. The first call names this class
 * itself and returns at once.
 */
namespace ServiceProviderUnit.Units;

using static global::System.Runtime.CompilerServices.RuntimeHelpers;
using Borland.Delphi;
using Borland.Delphi.Units;

public sealed class ServiceProviderUnit
{
	private static class ant
	{
		private static ITaServices ITaServices;
		private static TServiceProvider TServiceProvider;
	}
	static ServiceProviderUnit()
	{
		RunClassConstructor(typeof(ServiceProviderUnit).TypeHandle);
		RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
		RunClassConstructor(typeof(BaseAppStorageUnit.Units.BaseAppStorageUnit).TypeHandle);
		RunClassConstructor(typeof(TellanexTestTypesUnit.Units.TellanexTestTypesUnit).TypeHandle);
		RunClassConstructor(typeof(ISieImportControlServiceUnit.Units.ISieImportControlServiceUnit).TypeHandle);
		cvy();
	}
	public static void cvy()
	{
	}
}
