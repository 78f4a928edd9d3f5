/*
 * Provides the class object for the tab form. Its __Fields singleton records the form's type
 * handle, points FClassParent at TForm's class object, and overrides both owner-taking creators.
 */
using Borland.Vcl;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Windows.Forms;
using Borland.VclRtl;
using Borland.VclXmlRtl;

namespace NjXMLTabFormUnit 
{
	using System;
	using System.Runtime.CompilerServices;
	using System.Runtime.InteropServices;
	using Borland.Delphi;
    using NjXMLStyleManagerUnit;
	using TorvaVio;

	[TUnitName("NjXMLTabFormUnit")]
	public partial class TNjXMLTabForm : TForm
	{
		#region __Fields
		[CLSCompliant(false), ComVisible(false)]
		public new partial class __Fields : TForm.__Fields
		{
			public __Fields()
				: base()
			{
				FInstanceTypeHandle = typeof(TNjXMLTabForm).TypeHandle;
				FClassParent = TForm.__Fields.__Instance;
			}
			static __Fields()
			{
				__Instance = new __Fields();
				RuntimeHelpers.RunClassConstructor(typeof(TNjXMLTabForm).TypeHandle);
			}
			public override object __Create(Component AOwner)
			{
				return new TNjXMLTabForm(AOwner);
			}
			/// <summary>
			/// Selected only when the int argument is written out. A bare __Create(owner) resolves
			/// to the one-argument overload, since that needs no default values.
			/// </summary>
			public override object __Create(Component AOwner, int Dummy = 0, TCustomForm.__CreateNewMarker Dummy1 = default(TCustomForm.__CreateNewMarker))
			{
				return new TNjXMLTabForm(AOwner, Dummy, Dummy1);
			}
		}
		#endregion __Fields
	}
}
