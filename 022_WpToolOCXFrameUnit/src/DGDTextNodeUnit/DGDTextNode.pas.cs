/*
 * Gives the TDGDTextNode control a nested factory whose one static instance carries the control's
 * type handle and constructs it for an owner.
 */
#pragma warning disable 1591

namespace DGDTextNodeUnit
{
	using Borland.Delphi;
	using Borland.Vcl;
	using System;
	using System.ComponentModel;
	using System.Runtime.InteropServices;
	
	
	#region TDGDTextNode
	[TUnitNameAttribute("DGDTextNodeUnit")]
	public partial class TDGDTextNode : Borland.Vcl.TWinControl
	{
		
		#region TDGDTextNodeFactory
		[ComVisibleAttribute(false)]
		[CLSCompliant(false)]
		public class TDGDTextNodeFactory : Borland.Vcl.TWinControl.__n5ba6374a88a2a02f3be7817a
		{
			
			/// <summary>
			/// Read by DocumentGeneratorRegisterComponentsUI.Register; that read first runs the
			/// static constructor below, which assigns it.
			/// </summary>
			public static TDGDTextNodeFactory Instance;
			
			public TDGDTextNodeFactory() : 
					base()
			{
				this.FInstanceTypeHandle = typeof(TDGDTextNode).TypeHandle;
				this.FClassParent = Borland.Vcl.TWinControl.__n5ba6374a88a2a02f3be7817a.__nb235c1e93c71e7796b98d39c;
			}
			
			static TDGDTextNodeFactory()
			{
				// Assigned ahead of the forced TDGDTextNode class constructor.
				global::DGDTextNodeUnit.TDGDTextNode.TDGDTextNodeFactory.Instance = new global::DGDTextNodeUnit.TDGDTextNode.TDGDTextNodeFactory();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TDGDTextNode).TypeHandle);
			}
			
			/// <summary>
			/// Builds a new TDGDTextNode owned by aOwner.
			/// </summary>
			public override object __n44d8890f883820620ec58307(Component aOwner)
			{
				return new global::DGDTextNodeUnit.TDGDTextNode(aOwner);
			}
		}
		#endregion
	}
	#endregion
}
