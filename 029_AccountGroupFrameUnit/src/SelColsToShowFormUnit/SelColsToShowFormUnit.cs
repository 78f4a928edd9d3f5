/*
 * On first access, initializes the runtime, Windows, VCL form and check-list units,
 * AccountsListFrameUnit and the help system unit. Each runs at most once, in the listed order. A
 * throwing initializer stops the sequence at its line.
 */
using System.Runtime.CompilerServices;
using Borland.Vcl;
using Borland.Delphi;

namespace SelColsToShowFormUnit
{
namespace Units
{
	public sealed class SelColsToShowFormUnit
	{
		static SelColsToShowFormUnit()
		{
			RuntimeHelpers.RunClassConstructor(typeof(SelColsToShowFormUnit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Windows).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Forms).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.CheckLst).TypeHandle);
			// AccountsListFrameUnit comes before Controls and StdCtrls here. Its own list already
			// covers those two, so the later calls find them initialized.
			RuntimeHelpers.RunClassConstructor(typeof(AccountsListFrameUnit.Units.AccountsListFrameUnit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Controls).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.StdCtrls).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.ExtCtrls).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(HelpSystemUnit.Units.HelpSystemUnit).TypeHandle);
		}
	}
}
}
