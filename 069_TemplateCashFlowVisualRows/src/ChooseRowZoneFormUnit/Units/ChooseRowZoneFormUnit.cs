/*
 * Only prepares its dependencies: the static constructor forces the class constructors of the VCL
 * form and control units, CustomDataRows and AccountRowManagerTypes, and then calls an
 * Initialization that does nothing. No state is kept and nothing is registered.
 */
using Borland.Vcl;
using Borland.Vcl.Units;
using StorageTypes.Units;
using CustomDataRows.Units;
using ChooseRowZoneFormUnit.Units;
using AccountRowManagerTypes.Units;

namespace ChooseRowZoneFormUnit.Units
{
		public sealed class ChooseRowZoneFormUnit
			{
			static ChooseRowZoneFormUnit()
				{
				// The type's own constructor is already running, so this call returns at once. The
				// other calls start each listed unit only if it has not run yet.
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(ChooseRowZoneFormUnit).TypeHandle);
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Windows).TypeHandle);
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Messages).TypeHandle);
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Variants).TypeHandle);
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Graphics).TypeHandle);
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Controls).TypeHandle);
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Forms).TypeHandle);
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Dialogs).TypeHandle);
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.StdCtrls).TypeHandle);
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.ExtCtrls).TypeHandle);
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(CustomDataRows.Units.CustomDataRows).TypeHandle);
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(AccountRowManagerTypes.Units.AccountRowManagerTypes).TypeHandle);

				// Initialization is empty, so this call adds nothing beyond the dependency setup
				// above.
				Initialization();
				}
			public static void Initialization()
				{
				}
			}
}
