/*
 * Provides the class-reference object for TCompData: a shared fz instance in bnf and a
 * parameterless factory that returns a new TCompData typed as object.
 */
namespace CompDataUnit {
	using System;
	using Borland.Vcl;
	using Borland.Delphi;

	using AccountsManagerUnit;

	[Borland.Delphi.TUnitNameAttribute("CompDataUnit")]
	public partial class TCompData
	{
		[System.CLSCompliant(false)]
		[System.Runtime.InteropServices.ComVisible(false)]
		public new partial class fz : Borland.Delphi.__na21253d601aa31a4612b438b
		{

			public fz()
			{
				this.FInstanceTypeHandle = typeof(TCompData).TypeHandle;
			}
			static fz()
			{
				// Sets bnf before forcing TCompData's static constructor.
				TCompData.fz.bnf = new TCompData.fz();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TCompData).TypeHandle);
			}
			public virtual object __n44d8890f883820620ec58307()
			{
				return new TCompData();
			}
		}
	}
}
