/*
 * Provides the class-reference object for TObserverHandler: a shared fs instance in bmy and a
 * parameterless factory.
 */
namespace ReObserverUnit
{
	using System;
	using System.Runtime.InteropServices;
	using Borland.Vcl;
	using Borland.Delphi;


	[Borland.Delphi.TUnitNameAttribute("ReObserverUnit")]
	public partial class TObserverHandler : System.IDisposable
	{
		#region D e s i g n e d   C l a s s   M e t a d a t a
		[System.CLSCompliant(false)]
		[System.Runtime.InteropServices.ComVisible(false)]
		public new partial class fs : Borland.Delphi.__na21253d601aa31a4612b438b
		{
			public fs()
			{
				this.FInstanceTypeHandle = typeof(TObserverHandler).TypeHandle;
			}
			static fs()
			{
				// Sets bmy, then forces TObserverHandler's static constructor.
				TObserverHandler.fs.bmy = new TObserverHandler.fs();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TObserverHandler).TypeHandle);
			}
			public virtual object __n44d8890f883820620ec58307()
			{
				// The caller owns the returned handler and, since TObserverHandler implements
				// IDisposable, is the one to dispose it.
				return new TObserverHandler();
			}
		}
		#endregion D e s i g n e d   C l a s s   M e t a d a t a
	}
}
