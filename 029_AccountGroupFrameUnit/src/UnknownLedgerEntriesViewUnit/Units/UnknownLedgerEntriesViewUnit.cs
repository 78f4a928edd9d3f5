/*
 * Forces the VCL, accounts, data-provider and unknown-ledger-entries frame units to initialize in
 * the order listed before calling an empty UnitInit. TypeReferences refers to
 * TUnknownLedgerEntriesViewer through one private field.
 */
using Borland.Vcl;
using Borland.Vcl.Units;
using Borland.Vcl.Design;
using Borland.Delphi;
using Borland.Delphi.Units;
using System.Runtime.CompilerServices;
using AccountsManagerInterfaceUnit;
using DataProviderInterfaceUnit;
using UnknownLedgerEntriesFrameUnit;

namespace UnknownLedgerEntriesViewUnit.Units
{
	public sealed class UnknownLedgerEntriesViewUnit
	{
		/// <summary>
		/// The frame unit's initializer runs before Forms and before UnitInit, so the frame unit's
		/// dependencies are ready first.
		/// </summary>
		static UnknownLedgerEntriesViewUnit()
		{
			RuntimeHelpers.RunClassConstructor(typeof(UnknownLedgerEntriesViewUnit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Controls).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.ExtCtrls).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(AccountsManagerInterfaceUnit.Units.AccountsManagerInterfaceUnit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(DataProviderInterfaceUnit.Units.DataProviderInterfaceUnit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(UnknownLedgerEntriesFrameUnit.Units.UnknownLedgerEntriesFrameUnit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Forms).TypeHandle);
			UnitInit();
		}
		
		public static void UnitInit()
		{
		}
		
		/// <summary>
		/// Its single field is typed as the viewer class, which links that type to this unit class.
		/// </summary>
		private sealed class TypeReferences
		{
			private TUnknownLedgerEntriesViewer TUnknownLedgerEntriesViewer;
		}
	}
}
