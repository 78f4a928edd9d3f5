/*
 * Provides the class object for the cell style form: a singleton __Fields that records the form's
 * type handle, links to TForm's class object, and overrides both TForm creators. Code holding the
 * base form class object can therefore create this form.
 */
using Borland.Vcl;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Windows.Forms;
using Borland.VclRtl;
using Borland.VclXmlRtl;

namespace NjXMLCellStyleFormUnit 
{
	using System;
	using System.Runtime.CompilerServices;
	using System.Runtime.InteropServices;
	using Borland.Delphi;
	using NjXMLStyleManagerUnit;
	using TorvaVio;

	[TUnitName("NjXMLCellStyleFormUnit")]
	public partial class TNjXMLCellStyleForm : TForm
	{
		#region __Fields
		[CLSCompliant(false), ComVisible(false)]
		public new partial class __Fields : TForm.__Fields
		{
			public __Fields()
				: base()
			{
				FInstanceTypeHandle = typeof(TNjXMLCellStyleForm).TypeHandle;
				FClassParent = TForm.__Fields.__Instance;
			}
			static __Fields()
			{
				__Instance = new __Fields();
				RuntimeHelpers.RunClassConstructor(typeof(TNjXMLCellStyleForm).TypeHandle);
			}
			public override object __Create(Component AOwner)
			{
				return new TNjXMLCellStyleForm(AOwner);
			}
			/// <summary>
			/// Both extra parameters only pass through to the matching constructor. Because they
			/// have defaults, __Create(owner) still binds to the one-argument overload above. This
			/// overload is reached only when the int is given, as in __Create(owner, 0).
			/// </summary>
			public override object __Create(Component AOwner, int Dummy = 0, TCustomForm.__CreateNewMarker Dummy1 = default(TCustomForm.__CreateNewMarker))
			{
				return new TNjXMLCellStyleForm(AOwner, Dummy, Dummy1);
			}
		}
		#endregion __Fields
	}
}
