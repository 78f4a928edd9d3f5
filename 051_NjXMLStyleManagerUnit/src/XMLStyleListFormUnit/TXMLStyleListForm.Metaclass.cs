/*
 * Provides the class object for the style list form. Its singleton __Fields records the type
 * handle, points FClassParent at TForm's class object, and overrides both owner-taking creators.
 */
using Borland.Vcl;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Windows.Forms;
using Borland.VclRtl;
using Borland.VclXmlRtl;

namespace XMLStyleListFormUnit 
{
	using System;
	using System.Runtime.CompilerServices;
	using System.Runtime.InteropServices;
	using Borland.Delphi;
	using NjXMLStyleManagerUnit;
	using TorvaVio;

	[TUnitName("XMLStyleListFormUnit")]
	public partial class TXMLStyleListForm : TForm
	{
		#region __Fields
		[CLSCompliant(false), ComVisible(false)]
		public new partial class __Fields : TForm.__Fields
		{
			public __Fields()
				: base()
			{
				FInstanceTypeHandle = typeof(TXMLStyleListForm).TypeHandle;
				FClassParent = TForm.__Fields.__Instance;
			}
			static __Fields()
			{
				__Instance = new __Fields();
				RuntimeHelpers.RunClassConstructor(typeof(TXMLStyleListForm).TypeHandle);
			}
			public override object __Create(Component AOwner)
			{
				return new TXMLStyleListForm(AOwner);
			}
			/// <summary>
			/// Reached only when Dummy is supplied, since a one-argument call prefers the overload
			/// that needs no default values. Both extra values pass through unchanged.
			/// </summary>
			public override object __Create(Component AOwner, int Dummy = 0, TCustomForm.__CreateNewMarker Dummy1 = default(TCustomForm.__CreateNewMarker))
			{
				return new TXMLStyleListForm(AOwner, Dummy, Dummy1);
			}
		}
		#endregion __Fields
	}
}
