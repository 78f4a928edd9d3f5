/*
 * Provides the factory for TXmlTableOCXFrame, a TIdBaseFrame subclass implementing
 * IXmlTableNodeFrame; its static instance builds real frames, unlike the abstract base's factory,
 * which returns null.
 */
#pragma warning disable 1591

namespace XmlTableOCXFrameUnit
{
	using Borland.Delphi;
	using Borland.Vcl;
	using DgdFrameFactoryUnit;
	using IdBaseFrameUnit;
	using System;
	using System.ComponentModel;
	using System.Runtime.InteropServices;
	
	
	#region TXmlTableOCXFrame
	[TUnitNameAttribute("XmlTableOCXFrameUnit")]
	public partial class TXmlTableOCXFrame : IdBaseFrameUnit.TIdBaseFrame, DgdFrameFactoryUnit.IXmlTableNodeFrame
	{
		
		#region TXmlTableOCXFrameFactory
		[ComVisibleAttribute(false)]
		[CLSCompliant(false)]
		public class TXmlTableOCXFrameFactory : IdBaseFrameUnit.TIdBaseFrame.TIdBaseFrameFactory
		{
			
			/// <summary>
			/// new hides TIdBaseFrameFactory.Instance, so this type and its base keep separate
			/// static instances.
			/// </summary>
			public static new TXmlTableOCXFrameFactory Instance;
			
			public TXmlTableOCXFrameFactory() : 
					base()
			{
				// Both fields were already set by the base constructor for TIdBaseFrame; these
				// lines overwrite them, pointing the parent at the base factory's Instance.
				this.FInstanceTypeHandle = typeof(TXmlTableOCXFrame).TypeHandle;
				this.FClassParent = IdBaseFrameUnit.TIdBaseFrame.TIdBaseFrameFactory.Instance;
			}
			
			static TXmlTableOCXFrameFactory()
			{
				global::XmlTableOCXFrameUnit.TXmlTableOCXFrame.TXmlTableOCXFrameFactory.Instance = new global::XmlTableOCXFrameUnit.TXmlTableOCXFrame.TXmlTableOCXFrameFactory();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TXmlTableOCXFrame).TypeHandle);
			}
			
			public override object __n44d8890f883820620ec58307(Component AOwner)
			{
				return new global::XmlTableOCXFrameUnit.TXmlTableOCXFrame(AOwner);
			}
		}
		#endregion
	}
	#endregion
}
