/*
 * Runs the class constructors of the VCL units the excluded-document-kinds form builds on, then
 * calls the empty Initialization. UnitTypes names TExcludedDocumentKindsForm as a private field
 * set to its default. TreeNodeDataUnit reaches the form's ShowDlg through ShowExcludedList.
 */
namespace ExcludedDocumentKindsFormUnit.Units {
	public sealed class ExcludedDocumentKindsFormUnit {
		private sealed class UnitTypes {
			#pragma warning disable 169, 414
			private TExcludedDocumentKindsForm TExcludedDocumentKindsForm = default(TExcludedDocumentKindsForm);
		}
		static ExcludedDocumentKindsFormUnit() {
			// Returns at once, since this class's constructor is the one already running.
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(ExcludedDocumentKindsFormUnit).TypeHandle);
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
			// Called after every listed unit has been started; it does nothing here.
			Initialization();
		}
		//****************************************
		// Initial
		//****************************************
		public static void Initialization() {
		}
	}
}
