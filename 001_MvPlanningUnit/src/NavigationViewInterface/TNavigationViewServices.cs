/*
 * Provides the class-reference object for TNavigationViewServices: a shared gg instance in bnm and
 * a parameterless factory for new instances.
 */
namespace NavigationViewInterface
{
	using System;
	using Borland.Vcl;
	using MvNavigationTreeUnit;
	using Borland.Delphi;

	[Borland.Delphi.TUnitNameAttribute("NavigationViewInterface")]
	public partial class TNavigationViewServices
	{
		#region / / /     D e s i g n e d   C l a s s   M e t a d a t a     / / / 
		[System.CLSCompliant(false)]
		[System.Runtime.InteropServices.ComVisible(false)]
		public new partial class gg : Borland.Delphi.__na21253d601aa31a4612b438b
		{
			public gg()
			{
				// Records TNavigationViewServices' TypeHandle; no parent metaclass is set.
				this.FInstanceTypeHandle = typeof(TNavigationViewServices).TypeHandle;
			}
			static gg()
			{
				// bnm is set before TNavigationViewServices' static constructor is forced.
				TNavigationViewServices.gg.bnm = new TNavigationViewServices.gg();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TNavigationViewServices).TypeHandle);
			}
			public virtual object __n44d8890f883820620ec58307()
			{
				// Returns a new service object typed as object.
				return new TNavigationViewServices();
			}
		}
		#endregion / / /     D e s i g n e d   C l a s s   M e t a d a t a     / / / 
	}
}
