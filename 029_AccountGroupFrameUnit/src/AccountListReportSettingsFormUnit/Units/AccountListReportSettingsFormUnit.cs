/*
 * Declares an empty sealed class that has no members.
 */
namespace AccountListReportSettingsFormUnit.Units {
	public sealed class AccountListReportSettingsFormUnit {
	}
}
