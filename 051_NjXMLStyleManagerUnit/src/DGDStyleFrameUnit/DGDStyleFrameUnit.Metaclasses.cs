/*
 * Provides class objects for the style selector control and the style frame. Each is a singleton
 * __Fields that records its type handle, links to its VCL base's class object, and builds an
 * instance from an owner component.
 */
using Borland.Vcl;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Windows.Forms;
using Borland.VclRtl;
using Borland.VclXmlRtl;


namespace DGDStyleFrameUnit 
{
	using System;
	using System.Runtime.CompilerServices;
	using System.Runtime.InteropServices;
	using Borland.Delphi;
	using System.ComponentModel;
	using NjXMLStyleManagerUnit;
	using TorvaVio;

	[TUnitName("DGDStyleFrameUnit")]
	public partial class TSelectDGDStyle : TWinControl
	{
		[CLSCompliant(false), ComVisible(false)]
		public new partial class __Fields : TWinControl.__Fields
		{
			public __Fields()
			{
				FInstanceTypeHandle = typeof(TSelectDGDStyle).TypeHandle;
				FClassParent = TWinControl.__Fields.__Instance;
			}
			static __Fields()
			{
				__Instance = new __Fields();
				RuntimeHelpers.RunClassConstructor(typeof(TSelectDGDStyle).TypeHandle);
			}
			/// <summary>
			/// Overrides the owner-taking creator of TWinControl's class object. Code holding that
			/// base class object, pointed at this instance, therefore creates a TSelectDGDStyle.
			/// </summary>
			public override object __Create(Component aOwner)
			{
				return new TSelectDGDStyle(aOwner);
			}
		}
	}

	[TUnitName("DGDStyleFrameUnit")]
	public partial class TDGDStyleFrame : TFrame
	{
		#region __Fields
		[CLSCompliant(false), ComVisible(false)]
		public new partial class __Fields : TFrame.__Fields
		{
			/// <summary>
			/// The explicit base() call changes nothing: the base constructor runs before the two
			/// assignments either way.
			/// </summary>
			public __Fields()
				: base()
			{
				FInstanceTypeHandle = typeof(TDGDStyleFrame).TypeHandle;
				FClassParent = TFrame.__Fields.__Instance;
			}
			static __Fields()
			{
				__Instance = new __Fields();
				RuntimeHelpers.RunClassConstructor(typeof(TDGDStyleFrame).TypeHandle);
			}
			public override object __Create(Component AOwner)
			{
				// The owner is passed straight to the frame's constructor, with no check here.
				return new TDGDStyleFrame(AOwner);
			}
		}
		#endregion __Fields
	}
}
