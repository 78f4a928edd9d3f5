/*
 * Provides the class object for the style selection form. Its __Fields singleton links to TForm's
 * class object and overrides both TForm creators, so code given a base form class object that
 * points here builds a TSelectDGDStyleForm.
 */
using Borland.Vcl;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Windows.Forms;
using Borland.VclRtl;
using Borland.VclXmlRtl;

namespace SelectDGDStyleFormUnit 
{
	using System;
	using System.Runtime.CompilerServices;
	using System.Runtime.InteropServices;
	using Borland.Delphi;
	using System.ComponentModel;
	using DGDStyleFrameUnit;
	using NjXMLStyleManagerUnit;
	using TorvaVio;


	[TUnitName("SelectDGDStyleFormUnit")]
	public partial class TSelectDGDStyleForm : TForm
	{
		#region __Fields
		[CLSCompliant(false), ComVisible(false)]
		public new partial class __Fields : TForm.__Fields
		{
			public __Fields()
				: base()
			{
				FInstanceTypeHandle = typeof(TSelectDGDStyleForm).TypeHandle;
				FClassParent = TForm.__Fields.__Instance;
			}
			static __Fields()
			{
				__Instance = new __Fields();
				// __Instance exists before the form type's static constructor is forced, so that
				// constructor can already use the class object.
				RuntimeHelpers.RunClassConstructor(typeof(TSelectDGDStyleForm).TypeHandle);
			}
			public override object __Create(Component AOwner)
			{
				return new TSelectDGDStyleForm(AOwner);
			}
			/// <summary>
			/// The extra parameters exist only to reach the matching constructor and are passed as
			/// received. A one-argument call still binds to the overload above.
			/// </summary>
			public override object __Create(Component AOwner, int Dummy = 0, TCustomForm.__CreateNewMarker Dummy1 = default(TCustomForm.__CreateNewMarker))
			{
				return new TSelectDGDStyleForm(AOwner, Dummy, Dummy1);
			}
		}
		#endregion __Fields
	}
}
