/*
 * Defines the abstract frame base TIdBaseFrame, which implements IDgdNodeFrame, and its factory;
 * the WpTool and XML table OCX frame factories use this factory's Instance as their FClassParent.
 */
#pragma warning disable 1591

namespace IdBaseFrameUnit
{
	using Borland.Delphi;
	using Borland.Vcl;
	using DgdFrameFactoryUnit;
	using System;
	using System.ComponentModel;
	using System.Runtime.InteropServices;
	
	
	#region TIdBaseFrame
	[TUnitNameAttribute("IdBaseFrameUnit")]
	public abstract partial class TIdBaseFrame : Borland.Vcl.TFrame, DgdFrameFactoryUnit.IDgdNodeFrame
	{
		
		#region TIdBaseFrameFactory
		[ComVisibleAttribute(false)]
		[CLSCompliant(false)]
		public class TIdBaseFrameFactory : Borland.Vcl.TFrame.__nfdc455896f880c51fe8dffc6
		{
			
			public static TIdBaseFrameFactory Instance;
			
			public TIdBaseFrameFactory() : 
					base()
			{
				this.FInstanceTypeHandle = typeof(TIdBaseFrame).TypeHandle;
				this.FClassParent = Borland.Vcl.TFrame.__nfdc455896f880c51fe8dffc6.__nb235c1e93c71e7796b98d39c;
			}
			
			static TIdBaseFrameFactory()
			{
				global::IdBaseFrameUnit.TIdBaseFrame.TIdBaseFrameFactory.Instance = new global::IdBaseFrameUnit.TIdBaseFrame.TIdBaseFrameFactory();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TIdBaseFrame).TypeHandle);
			}
			
			public override object __n44d8890f883820620ec58307(Component AOwner)
			{
				// TIdBaseFrame is abstract and cannot be constructed, so this factory returns null
				// rather than an instance; the OCX frame factories derived from it override this
				// method with their own constructor call.
				return null;
			}
		}
		#endregion
	}
	#endregion
}
