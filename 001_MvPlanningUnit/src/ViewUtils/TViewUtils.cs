/*
 * Provides the class-reference object for TViewUtils: a shared gh instance in bnn and a
 * parameterless factory for new instances.
 */
namespace ViewUtils
{
	using System;
	using System.Runtime.InteropServices;
	using Borland.Vcl;
	using Borland.Delphi;
	using AuditStorageUnit;

	[Borland.Delphi.TUnitNameAttribute("ViewUtils")]
	public partial class TViewUtils
	{
		#region / / /     D e s i g n e d   C l a s s   M e t a d a t a     / / / 
		[System.CLSCompliant(false)]
		[System.Runtime.InteropServices.ComVisible(false)]
		public new partial class gh : Borland.Delphi.__na21253d601aa31a4612b438b
		{
			public gh()
			{
				// Records TViewUtils' TypeHandle; no parent metaclass is set.
				this.FInstanceTypeHandle = typeof(TViewUtils).TypeHandle;
			}
			static gh()
			{
				// Sets bnn, then forces TViewUtils' static constructor.
				TViewUtils.gh.bnn = new TViewUtils.gh();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TViewUtils).TypeHandle);
			}
			public virtual object __n44d8890f883820620ec58307()
			{
				// Returns a new TViewUtils typed as object.
				return new TViewUtils();
			}
		}
		#endregion / / /     D e s i g n e d   C l a s s   M e t a d a t a     / / / 
	}
}
