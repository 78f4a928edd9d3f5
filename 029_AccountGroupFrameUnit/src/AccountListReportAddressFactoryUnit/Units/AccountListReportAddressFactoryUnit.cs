/*
 * Registers an account list report address factory with the singleton address manager when the
 * class is first initialized. Finalization removes it again by its factory id. NorvaTor's class
 * constructor is forced to run first.
 */
namespace AccountListReportAddressFactoryUnit.Units {
	public sealed class AccountListReportAddressFactoryUnit {
		static AccountListReportAddressFactoryUnit() {
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(NorvaTor.Units.NorvaTor).TypeHandle); // the used unit first: its initialization empties the address manager
			Initialization();
		}
		public static void Finalization() {
			NorvaTor.TCyveviaAddressManager.GetInstance().UnregisterAddressFactory(TAccountListReportAddressFactory.FactoryId());
		}
		public static void Initialization() {
			NorvaTor.TCyveviaAddressManager.GetInstance().RegisterAddressFactory(new TAccountListReportAddressFactory("Account list report"));
		}
	}
}
