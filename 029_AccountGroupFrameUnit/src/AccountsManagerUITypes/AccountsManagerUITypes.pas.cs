/*
 * Declares TJEFormLedgerEntry, a plain class that has no members.
 */
namespace AccountsManagerUITypes
{
	using Borland.Delphi.System;

	using JournalEntriesAddressUnit;

	using AccountsManagerInterfaceUnit;

	using IxreVo;













	public class TJEFormLedgerEntry
	{
	}
}
