/*
 * Wraps a single IJournalList reference in an assembly-internal, automatically laid-out value
 * type.
 */
using Borland.Delphi;
using System.Runtime.InteropServices;
using AccountsManagerInterfaceUnit;

namespace PreserveAppJournalEntryInfoUnit
{
	[StructLayout(LayoutKind.Auto)]
	internal struct JournalInfo
	{
		public IJournalList Journals;
	}
}
