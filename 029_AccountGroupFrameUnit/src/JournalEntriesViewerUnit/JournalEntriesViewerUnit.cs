/*
 * The first time this type is used, runs in order the static initializers of the runtime, the VCL
 * class, control and panel units, the ledger entry viewer and journal entries frame units, the
 * interface units, and graphics and forms.
 */
using System.Runtime.CompilerServices;
using Borland.Vcl;
using Borland.Delphi;

namespace JournalEntriesViewerUnit
{
namespace Units
{
	public sealed class JournalEntriesViewerUnit
	{
		static JournalEntriesViewerUnit()
		{
			RuntimeHelpers.RunClassConstructor(typeof(JournalEntriesViewerUnit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Controls).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.ExtCtrls).TypeHandle);
			// The ledger entry viewer unit is set up before the journal entries frame unit, so
			// that frame unit's initializer runs with it already in place.
			RuntimeHelpers.RunClassConstructor(typeof(AccountLedgerEntryViewerUnit.Units.AccountLedgerEntryViewerUnit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(JournalEntriesFrameUnit.Units.JournalEntriesFrameUnit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(AccountsManagerInterfaceUnit.Units.AccountsManagerInterfaceUnit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(DataProviderInterfaceUnit.Units.DataProviderInterfaceUnit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Graphics).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Forms).TypeHandle);
		}
	}
}
}
