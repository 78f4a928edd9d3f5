/*
 * Provides the class-reference object for TServiceProvider: a shared fu instance in bna and a
 * parameterless factory that returns a new provider typed as object.
 */
namespace ServiceProviderUnit {
	using System;
	using System.Runtime.InteropServices;
	using Borland.Delphi;
	using AccountsManagerUnit;

	[Borland.Delphi.TUnitNameAttribute("ServiceProviderUnit")]
	public partial class TServiceProvider
	{
		#region / / /     D e s i g n e d   C l a s s   M e t a d a t a     / / / 
		[System.CLSCompliant(false)]
		[System.Runtime.InteropServices.ComVisible(false)]
		public new partial class fu : Borland.Delphi.__na21253d601aa31a4612b438b
		{
			public fu()
			{
				// Records TServiceProvider's TypeHandle; no parent metaclass is set.
				this.FInstanceTypeHandle = typeof(TServiceProvider).TypeHandle;
			}
			static fu()
			{
				// bna is assigned before TServiceProvider's static constructor is forced, in the
				// same order as the other metaclasses.
				TServiceProvider.fu.bna = new TServiceProvider.fu();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TServiceProvider).TypeHandle);
			}
			public virtual object __n44d8890f883820620ec58307()
			{
				// Returns a new provider typed as object.
				return new TServiceProvider();
			}
		}
		#endregion / / /     D e s i g n e d   C l a s s   M e t a d a t a     / / / 
	}
}
