using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Borland.Vcl;
using Borland.Delphi;
using PrintTreeUnit;

namespace PrintTreeFrameUnit
{
	/// <summary>
	/// Wrapper class for unit PrintTreeFrameUnit
	/// </summary>
	[TUnitNameAttribute("PrintTreeFrameUnit")]
	public partial class TPrintTreeFrame : TFrame
	{
		#if !NO_CLI_SUPPORT
		[ComVisible(false)]
		[CLSCompliant(false)]
		public partial class gx : TFrame.__nfdc455896f880c51fe8dffc6
		{
			public gx()
			{
				FInstanceTypeHandle = typeof(TPrintTreeFrame).TypeHandle;
				FClassParent = __nfdc455896f880c51fe8dffc6.__nb235c1e93c71e7796b98d39c;
			}

			static gx()
			{
				ui = new gx();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TPrintTreeFrame).TypeHandle);
			}

			public override object __n44d8890f883820620ec58307(Component AOwner)
			{
				return new TPrintTreeFrame(AOwner);
			}

		}

		#endif
	}

	/// <summary>
	/// Wrapper class for unit PrintTreeFrameUnit
	/// </summary>
	[TUnitNameAttribute("PrintTreeFrameUnit")]
	public partial class TPrintTreeFrameComponent : TWinControl
	{
		#if !NO_CLI_SUPPORT
		[ComVisible(false)]
		[CLSCompliant(false)]
		public partial class gy : TWinControl.__n5ba6374a88a2a02f3be7817a
		{
			public gy()
			{
				FInstanceTypeHandle = typeof(TPrintTreeFrameComponent).TypeHandle;
				FClassParent = __n5ba6374a88a2a02f3be7817a.__nb235c1e93c71e7796b98d39c;
			}

			static gy()
			{
				uj = new gy();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TPrintTreeFrameComponent).TypeHandle);
			}

			public override object __n44d8890f883820620ec58307(Component aOwner)
			{
				return new TPrintTreeFrameComponent(aOwner);
			}

		}

		#endif
	}
}
