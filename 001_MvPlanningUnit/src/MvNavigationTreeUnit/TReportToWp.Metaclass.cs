/*
 * Gives TReportToWp, a TItemMd, a metaobject ro. ro links to the parent stored in TItemMd.fl.bmr
 * and creates items either from a TReportId or from an XML model element with its file version and
 * options.
 */
using System;
using Borland.Delphi;
using MvModelUnit;

namespace MvNavigationTreeUnit
{
	#region TReportToWp
	[Borland.Delphi.TUnitName("MvNavigationTreeUnit")]
	public partial class TReportToWp : TItemMd
	{
		#region ro
		[System.CLSCompliant(false)]
		[System.Runtime.InteropServices.ComVisible(false)]
		public new partial class ro : fl
		{
			static ro()
			{
				bym = new ro();
				// bym is assigned first, so TReportToWp's static constructor can already reach
				// this metaobject when this call forces it.
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TReportToWp).TypeHandle);
			}
			public ro()
			{
				FInstanceTypeHandle = typeof(TReportToWp).TypeHandle;
				FClassParent = TItemMd.fl.bmr;
			}
			/// <summary>
			/// This method is declared virtual, not override, so it adds a new overload that takes
			/// a TReportId. Only a reference typed as ro, or as a class derived from it, can call
			/// it.
			/// </summary>
			public virtual object __n44d8890f883820620ec58307(TReportId ReportId)
			{
				return new TReportToWp(ReportId);
			}
			public override object __n566f5a29dca06cb94da5635f(Borland.Vcl.IXMLNode ModelElement, string FileVersion, [System.Runtime.InteropServices.In] TMd.__n61fe8b8c67aa6043a72eb7fa Options = 0)
			{
				return new TReportToWp(ModelElement, FileVersion, Options);
			}
		}
		#endregion
	}
	#endregion
}
