/*
 * Initializes the units the row-account code depends on, in order, and then runs its empty
 * __init__. It first brings up the System, Classes, Contnrs, SysUtils and Math units. It then
 * covers the row-manager types and attributes, the main account list in both its XML and object
 * units, account intervals, the accounts manager interface, the row-manager strings and the event
 * observer.
 */
using System.Runtime.CompilerServices;
using Borland.Delphi;
using Borland.Vcl;
using AccountRowManagerTypes;
using AccountRowManagerTypes.Units;
using RowAttributeUnit;
using RowAttributeUnit.Units;
using MainAccountListXml;
using MainAccountListXml.Units;
using AccountIntervalUnit;
using AccountIntervalUnit.Units;
using AccountsManagerInterfaceUnit;
using AccountsManagerInterfaceUnit.Units;
using AccountRowManagerStrings;
using AccountRowManagerStrings.Units;
using MainAccountListUnit;
using MainAccountListUnit.Units;
using EventObserverUnit;
using EventObserverUnit.Units;

namespace RowAccountUnit.Units {
	/// <summary>
	/// Unit RowAccountUnit
	/// </summary>
	public sealed class RowAccountUnit {
		static RowAccountUnit()
		{
			// This type's own class constructor is already running, so this call returns at once.
			RuntimeHelpers.RunClassConstructor(typeof(RowAccountUnit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Contnrs).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(AccountRowManagerTypes.Units.AccountRowManagerTypes).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(RowAttributeUnit.Units.RowAttributeUnit).TypeHandle);
			// The main account list XML unit starts after the attribute unit and before the main
			// account list unit further down.
			RuntimeHelpers.RunClassConstructor(typeof(MainAccountListXml.Units.MainAccountListXml).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(AccountIntervalUnit.Units.AccountIntervalUnit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(AccountsManagerInterfaceUnit.Units.AccountsManagerInterfaceUnit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Math).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(AccountRowManagerStrings.Units.AccountRowManagerStrings).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(MainAccountListUnit.Units.MainAccountListUnit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(EventObserverUnit.Units.EventObserverUnit).TypeHandle);
			__init__();
		}
		/// <summary>Unit initialization.</summary>
		public static void __init__()
		{
		}
	}
}
