using System;
using System.Windows.Forms;
using Borland.Delphi.Units;
using Borland.Delphi;

namespace jalmeRio
{
	/// <summary>
	/// Summary description for jalmeRioDownloadController.
	/// </summary>
	/// Workaroud needed to dispatch trigger the hosting TJalmeRio's progress event.
	/// another workaround this may aloow to implement more than one download in one exe
	/// but its not well tested and the download results my collide.
	[TUnitNameAttribute("jalmeRio")]
	public partial class THttpDownloadController : System.IDisposable
	{
		[System.Runtime.InteropServices.ComVisible(false)]
		[System.CLSCompliant(false)]
		public partial class g : Borland.Delphi.__na21253d601aa31a4612b438b
		{	
			public g() 
			{	FInstanceTypeHandle = typeof(THttpDownloadController).TypeHandle;
			}
			
			/// <summary>
			/// The static constructor creates the controller's class record and runs its class
			/// constructor once.
			/// </summary>
			static g()
			{
				y = new THttpDownloadController.g();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(THttpDownloadController).TypeHandle);
			}

			/// <summary>
			/// Each call creates a new controller. TJalmeRio makes its own controller in its
			/// constructor.
			/// </summary>
			public virtual object __n44d8890f883820620ec58307()
			{
				return new THttpDownloadController();
			}
		}
	}
}
