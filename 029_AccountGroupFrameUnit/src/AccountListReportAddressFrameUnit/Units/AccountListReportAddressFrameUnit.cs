/*
 * Declares an empty sealed class that has no members.
 */
namespace AccountListReportAddressFrameUnit.Units {
	public sealed class AccountListReportAddressFrameUnit {
	}
}
