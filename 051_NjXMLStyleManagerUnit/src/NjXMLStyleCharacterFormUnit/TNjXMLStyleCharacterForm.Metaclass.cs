/*
 * Provides the class object for the character style form. Its __Fields singleton links to TForm's
 * class object and overrides both TForm creators, so a generic form class object pointed here
 * yields a TNjXMLStyleCharacterForm.
 */
using Borland.Vcl;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Windows.Forms;
using Borland.VclRtl;
using Borland.VclXmlRtl;

namespace NjXMLStyleCharacterFormUnit 
{
	using System;
	using System.Runtime.CompilerServices;
	using System.Runtime.InteropServices;
	using Borland.Delphi;
	using NjXMLStyleManagerUnit;
	using TorvaVio;

	[TUnitName("NjXMLStyleCharacterFormUnit")]
	public partial class TNjXMLStyleCharacterForm : TForm
	{
		#region __Fields
		[CLSCompliant(false), ComVisible(false)]
		public new partial class __Fields : TForm.__Fields
		{
			public __Fields()
				: base()
			{
				FInstanceTypeHandle = typeof(TNjXMLStyleCharacterForm).TypeHandle;
				FClassParent = TForm.__Fields.__Instance;
			}
			static __Fields()
			{
				__Instance = new __Fields();
				RuntimeHelpers.RunClassConstructor(typeof(TNjXMLStyleCharacterForm).TypeHandle);
			}
			public override object __Create(Component AOwner)
			{
				return new TNjXMLStyleCharacterForm(AOwner);
			}
			/// <summary>
			/// The defaults do not make this the target of a one-argument call: C# prefers the
			/// overload that needs no default values. Supply Dummy explicitly to pick it, and both
			/// values then reach the constructor unchanged.
			/// </summary>
			public override object __Create(Component AOwner, int Dummy = 0, TCustomForm.__CreateNewMarker Dummy1 = default(TCustomForm.__CreateNewMarker))
			{
				return new TNjXMLStyleCharacterForm(AOwner, Dummy, Dummy1);
			}
		}
		#endregion __Fields
	}
}
