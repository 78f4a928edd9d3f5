/*
 * Runs the class constructors of the units this form unit depends on, then calls its empty
 * Initialization hook. The nested UnitTypes class names TChangeFormAddressesForm through a private
 * field set to its default. DGDStreamUnit and this unit each run the other's class constructor.
 * Whichever of the two is touched first therefore runs the other while its own constructor is
 * still in progress.
 */
namespace ChangeFormAddressesFormUnit.Units {
	public sealed class ChangeFormAddressesFormUnit {
		private sealed class UnitTypes {
			#pragma warning disable 169, 414
			private TChangeFormAddressesForm TChangeFormAddressesForm = default(TChangeFormAddressesForm);
		}
		/// <summary>
		/// Touching any static member triggers this body once. Each RunClassConstructor call runs a
		/// dependency's constructor if it has not run yet. It returns at once for a type that is
		/// already initialized, or that is already initializing on this thread, as this class
		/// itself is at the first call.
		/// </summary>
		static ChangeFormAddressesFormUnit() {
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(ChangeFormAddressesFormUnit).TypeHandle);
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
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.ActnList).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(DGDStreamUnit.Units.DGDStreamUnit).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(NjXMLAddressManagerUnit.Units.NjXMLAddressManagerUnit).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.ExtCtrls).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IxreVo.Units.IxreVo).TypeHandle);
			// Runs last, so every unit listed above has been started before it.
			Initialization();
		}
		//****************************************
		// Initial
		//****************************************
		public static void Initialization() {
		}
	}
}
