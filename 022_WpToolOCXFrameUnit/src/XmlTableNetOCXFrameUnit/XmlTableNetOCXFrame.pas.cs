/*
 * Pairs TXmlTableNetOCXFrame, which derives straight from TFrame, with a nested factory whose
 * static instance stores the frame's type handle and builds frames on request for an owner.
 */
#pragma warning disable 1591

namespace XmlTableNetOCXFrameUnit
{
	using Borland.Delphi;
	using Borland.Vcl;
	using System;
	using System.ComponentModel;
	using System.Runtime.InteropServices;
	
	
	#region TXmlTableNetOCXFrame
	[TUnitNameAttribute("XmlTableNetOCXFrameUnit")]
	public partial class TXmlTableNetOCXFrame : Borland.Vcl.TFrame
	{
		
		#region TXmlTableNetOCXFrameFactory
		[ComVisibleAttribute(false)]
		[CLSCompliant(false)]
		public class TXmlTableNetOCXFrameFactory : Borland.Vcl.TFrame.__nfdc455896f880c51fe8dffc6
		{
			
			public static TXmlTableNetOCXFrameFactory Instance;
			
			public TXmlTableNetOCXFrameFactory() : 
					base()
			{
				this.FInstanceTypeHandle = typeof(TXmlTableNetOCXFrame).TypeHandle;
				// Unlike TXmlTableOCXFrame's factory, the parent here comes from the TFrame
				// factory type rather than TIdBaseFrameFactory.Instance.
				this.FClassParent = Borland.Vcl.TFrame.__nfdc455896f880c51fe8dffc6.__nb235c1e93c71e7796b98d39c;
			}
			
			static TXmlTableNetOCXFrameFactory()
			{
				// Instance is assigned before the frame's class constructor is forced below.
				global::XmlTableNetOCXFrameUnit.TXmlTableNetOCXFrame.TXmlTableNetOCXFrameFactory.Instance = new global::XmlTableNetOCXFrameUnit.TXmlTableNetOCXFrame.TXmlTableNetOCXFrameFactory();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TXmlTableNetOCXFrame).TypeHandle);
			}
			
			/// <summary>
			/// Creates a new TXmlTableNetOCXFrame owned by AOwner.
			/// </summary>
			public override object __n44d8890f883820620ec58307(Component AOwner)
			{
				return new global::XmlTableNetOCXFrameUnit.TXmlTableNetOCXFrame(AOwner);
			}
		}
		#endregion
	}
	#endregion
}
