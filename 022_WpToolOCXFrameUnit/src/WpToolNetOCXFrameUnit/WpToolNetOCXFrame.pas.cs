/*
 * Gives TWpToolNetOCXFrame, a plain TFrame subclass, a nested factory with one static instance
 * that holds the frame's type handle and creates frames for an owner.
 */
#pragma warning disable 1591

namespace WpToolNetOCXFrameUnit
{
	using Borland.Delphi;
	using Borland.Vcl;
	using System;
	using System.ComponentModel;
	using System.Runtime.InteropServices;
	
	
	#region TWpToolNetOCXFrame
	[TUnitNameAttribute("WpToolNetOCXFrameUnit")]
	public partial class TWpToolNetOCXFrame : Borland.Vcl.TFrame
	{
		
		#region TWpToolNetOCXFrameFactory
		[ComVisibleAttribute(false)]
		[CLSCompliant(false)]
		public class TWpToolNetOCXFrameFactory : Borland.Vcl.TFrame.__nfdc455896f880c51fe8dffc6
		{
			
			public static TWpToolNetOCXFrameFactory Instance;
			
			public TWpToolNetOCXFrameFactory() : 
					base()
			{
				this.FInstanceTypeHandle = typeof(TWpToolNetOCXFrame).TypeHandle;
				// Parent is taken from the TFrame factory type, not from TIdBaseFrame's factory as
				// for TWpToolOCXFrame.
				this.FClassParent = Borland.Vcl.TFrame.__nfdc455896f880c51fe8dffc6.__nb235c1e93c71e7796b98d39c;
			}
			
			static TWpToolNetOCXFrameFactory()
			{
				global::WpToolNetOCXFrameUnit.TWpToolNetOCXFrame.TWpToolNetOCXFrameFactory.Instance = new global::WpToolNetOCXFrameUnit.TWpToolNetOCXFrame.TWpToolNetOCXFrameFactory();
				// Runs after Instance is assigned, so the frame's static constructor can already
				// read it.
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TWpToolNetOCXFrame).TypeHandle);
			}
			
			public override object __n44d8890f883820620ec58307(Component AOwner)
			{
				return new global::WpToolNetOCXFrameUnit.TWpToolNetOCXFrame(AOwner);
			}
		}
		#endregion
	}
	#endregion
}
