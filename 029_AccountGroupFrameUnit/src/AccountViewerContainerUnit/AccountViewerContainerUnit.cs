/*
 * When this type is first accessed, sets up the static state of several units in order: the
 * runtime, the VCL container and form units, the viewer and frame units for account groups, ledger
 * entries and journal entries, and the settings and constants units. It holds no other members, so
 * naming it is enough to prepare all of them.
 */
using System.Runtime.CompilerServices;
using Borland.Vcl;
using Borland.Delphi;

namespace AccountViewerContainerUnit
{
namespace Units
{
	public sealed class AccountViewerContainerUnit
	{
		static AccountViewerContainerUnit()
		{
			RuntimeHelpers.RunClassConstructor(typeof(AccountViewerContainerUnit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Controls).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.ExtCtrls).TypeHandle);
			// The viewer units are initialized before the frame units that follow. Reordering
			// these lines changes which static state already exists when a later unit's
			// initializer runs.
			RuntimeHelpers.RunClassConstructor(typeof(AccountGroupViewerUnit.Units.AccountGroupViewerUnit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(AccountLedgerEntryViewerUnit.Units.AccountLedgerEntryViewerUnit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(JournalEntriesViewerUnit.Units.JournalEntriesViewerUnit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(AccountsManagerInterfaceUnit.Units.AccountsManagerInterfaceUnit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(AccountGroupFrameUnit.Units.AccountGroupFrameUnit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(AccountLedgerEntryFrameUnit.Units.AccountLedgerEntryFrameUnit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(DataProviderInterfaceUnit.Units.DataProviderInterfaceUnit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(UnknownLedgerEntriesViewUnit.Units.UnknownLedgerEntriesViewUnit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Forms).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(AMConstantsUnit.Units.AMConstantsUnit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(CYVEVIASettingsUnit.Units.CYVEVIASettingsUnit).TypeHandle);
		}
	}
}
}
