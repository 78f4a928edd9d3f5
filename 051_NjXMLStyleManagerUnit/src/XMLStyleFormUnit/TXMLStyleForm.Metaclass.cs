/*
 * Provides the class object for the XML style form. Its __Fields singleton stores the form's type
 * handle, links to TForm's class object, and overrides both TForm creators, so a generic form
 * class object pointing here produces a TXMLStyleForm.
 */
using Borland.Vcl;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Windows.Forms;
using Borland.VclRtl;
using Borland.VclXmlRtl;

namespace XMLStyleFormUnit 
{
	using System;
	using System.Runtime.CompilerServices;
	using System.Runtime.InteropServices;
	using Borland.Delphi;
    using NjXMLTabFormUnit;
	using NjXMLCellStyleFormUnit;
	using NjXMLStyleManagerUnit;
	using NjXMLStyleParagraphFormUnit;
	using NjXMLStyleCharacterFormUnit;
	using TorvaVio;

	[TUnitName("XMLStyleFormUnit")]
	public partial class TXMLStyleForm : TForm
	{
		#region __Fields
		[CLSCompliant(false), ComVisible(false)]
		public new partial class __Fields : TForm.__Fields
		{
			public __Fields()
				: base()
			{
				FInstanceTypeHandle = typeof(TXMLStyleForm).TypeHandle;
				FClassParent = TForm.__Fields.__Instance;
			}
			static __Fields()
			{
				__Instance = new __Fields();
				// __Instance is set before the form's static constructor is forced, so that
				// constructor already sees a built class object.
				RuntimeHelpers.RunClassConstructor(typeof(TXMLStyleForm).TypeHandle);
			}
			public override object __Create(Component AOwner)
			{
				return new TXMLStyleForm(AOwner);
			}
			/// <summary>
			/// Defaults alone do not select this overload: __Create(owner) binds to the one above.
			/// Write the int argument, as in __Create(owner, 0), to reach this constructor.
			/// </summary>
			public override object __Create(Component AOwner, int Dummy = 0, TCustomForm.__CreateNewMarker Dummy1 = default(TCustomForm.__CreateNewMarker))
			{
				return new TXMLStyleForm(AOwner, Dummy, Dummy1);
			}
		}
		#endregion __Fields
	}
}
