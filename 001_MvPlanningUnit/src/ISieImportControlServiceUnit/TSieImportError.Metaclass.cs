/*
 * Provides the class-reference object for the abstract TSieImportError; its parameterless factory
 * returns null because the class cannot be instantiated.
 */
namespace ISieImportControlServiceUnit {
	using System;
	using Borland.Vcl;
	using System.Windows.Forms;
	using Borland.Delphi;

	[Borland.Delphi.TUnitNameAttribute("ISieImportControlServiceUnit")]
	public abstract partial class TSieImportError
	{
		[System.Runtime.InteropServices.ComVisible(false)]
		[System.CLSCompliant(false)]
		public new partial class fv : Borland.Delphi.__na21253d601aa31a4612b438b
		{

			public fv()
			{
				this.FInstanceTypeHandle = typeof(TSieImportError).TypeHandle;

			}

			static fv()
			{
				// Creates the shared fv instance in bnb, then forces TSieImportError's static
				// constructor.
				TSieImportError.fv.bnb = new TSieImportError.fv();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TSieImportError).TypeHandle);
			}

			public virtual object __n44d8890f883820620ec58307()
			{
				// Returns null, so any caller must check the result before using it.
				return null;
			}
		}
	}
}
