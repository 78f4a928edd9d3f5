/*
 * Provides the factory for TWpToolOCXFrame, a TIdBaseFrame subclass implementing IWpToolNodeFrame;
 * its static instance constructs real frames for an owner.
 */
#pragma warning disable 1591

namespace WpToolOCXFrameUnit
{
	using Borland.Delphi;
	using Borland.Vcl;
	using DgdFrameFactoryUnit;
	using IdBaseFrameUnit;
	using System;
	using System.ComponentModel;
	using System.Runtime.InteropServices;
	
	
	#region TWpToolOCXFrame
	[TUnitNameAttribute("WpToolOCXFrameUnit")]
	public partial class TWpToolOCXFrame : IdBaseFrameUnit.TIdBaseFrame, DgdFrameFactoryUnit.IWpToolNodeFrame
	{
		
		#region TWpToolOCXFrameFactory
		[ComVisibleAttribute(false)]
		[CLSCompliant(false)]
		public class TWpToolOCXFrameFactory : IdBaseFrameUnit.TIdBaseFrame.TIdBaseFrameFactory
		{
			
			/// <summary>
			/// Hides the base Instance with new, so TIdBaseFrameFactory.Instance and this field are
			/// two separate statics.
			/// </summary>
			public static new TWpToolOCXFrameFactory Instance;
			
			public TWpToolOCXFrameFactory() : 
					base()
			{
				// The base constructor has already set both fields for TIdBaseFrame; these
				// overwrite them. Reading TIdBaseFrameFactory.Instance runs that factory's static
				// constructor first if it has not run yet.
				this.FInstanceTypeHandle = typeof(TWpToolOCXFrame).TypeHandle;
				this.FClassParent = IdBaseFrameUnit.TIdBaseFrame.TIdBaseFrameFactory.Instance;
			}
			
			static TWpToolOCXFrameFactory()
			{
				global::WpToolOCXFrameUnit.TWpToolOCXFrame.TWpToolOCXFrameFactory.Instance = new global::WpToolOCXFrameUnit.TWpToolOCXFrame.TWpToolOCXFrameFactory();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TWpToolOCXFrame).TypeHandle);
			}
			
			public override object __n44d8890f883820620ec58307(Component AOwner)
			{
				return new global::WpToolOCXFrameUnit.TWpToolOCXFrame(AOwner);
			}
		}
		#endregion
	}
	#endregion
}
