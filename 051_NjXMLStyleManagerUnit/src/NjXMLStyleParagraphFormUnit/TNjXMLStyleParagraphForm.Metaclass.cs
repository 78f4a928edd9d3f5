/*
 * Provides the class object for the paragraph style form. Its __Fields singleton stores the form's
 * type handle, links to TForm's class object, and overrides both TForm creators so it can stand in
 * wherever a form class object is expected.
 */
using Borland.Vcl;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Windows.Forms;
using Borland.VclRtl;
using Borland.VclXmlRtl;

namespace NjXMLStyleParagraphFormUnit 
{
	using System;
	using System.Runtime.CompilerServices;
	using System.Runtime.InteropServices;
	using Borland.Delphi;
	using NjXMLStyleManagerUnit;
	using TorvaVio;

	[TUnitName("NjXMLStyleParagraphFormUnit")]
	public partial class TNjXMLStyleParagraphForm : TForm
	{
		#region __Fields
		[CLSCompliant(false), ComVisible(false)]
		public new partial class __Fields : TForm.__Fields
		{
			public __Fields()
				: base()
			{
				FInstanceTypeHandle = typeof(TNjXMLStyleParagraphForm).TypeHandle;
				FClassParent = TForm.__Fields.__Instance;
			}
			static __Fields()
			{
				__Instance = new __Fields();
				RuntimeHelpers.RunClassConstructor(typeof(TNjXMLStyleParagraphForm).TypeHandle);
			}
			public override object __Create(Component AOwner)
			{
				return new TNjXMLStyleParagraphForm(AOwner);
			}
			/// <summary>
			/// A call with only an owner goes to the overload above, because C# ranks candidates
			/// that need no defaults higher. This one runs when a Dummy argument is passed, and it
			/// forwards both extra values as given.
			/// </summary>
			public override object __Create(Component AOwner, int Dummy = 0, TCustomForm.__CreateNewMarker Dummy1 = default(TCustomForm.__CreateNewMarker))
			{
				return new TNjXMLStyleParagraphForm(AOwner, Dummy, Dummy1);
			}
		}
		#endregion __Fields
	}
}
