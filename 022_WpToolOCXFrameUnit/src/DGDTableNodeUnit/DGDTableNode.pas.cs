/*
 * Gives the TDGDTableNode control a nested factory whose single static instance records the
 * control's type handle and creates controls for an owner;
 * DocumentGeneratorRegisterComponentsUI.Register passes that instance to RegisterComponents.
 */
#pragma warning disable 1591

namespace DGDTableNodeUnit
{
	using Borland.Delphi;
	using Borland.Vcl;
	using System;
	using System.ComponentModel;
	using System.Runtime.InteropServices;
	
	
	#region TDGDTableNode
	[TUnitNameAttribute("DGDTableNodeUnit")]
	public partial class TDGDTableNode : Borland.Vcl.TWinControl
	{
		
		#region TDGDTableNodeFactory
		[ComVisibleAttribute(false)]
		[CLSCompliant(false)]
		public class TDGDTableNodeFactory : Borland.Vcl.TWinControl.__n5ba6374a88a2a02f3be7817a
		{
			
			public static TDGDTableNodeFactory Instance;
			
			public TDGDTableNodeFactory() : 
					base()
			{
				this.FInstanceTypeHandle = typeof(TDGDTableNode).TypeHandle;
				this.FClassParent = Borland.Vcl.TWinControl.__n5ba6374a88a2a02f3be7817a.__nb235c1e93c71e7796b98d39c;
			}
			
			static TDGDTableNodeFactory()
			{
				// Instance is set before the control's static constructor is forced on the next
				// line, so that constructor can already read it.
				global::DGDTableNodeUnit.TDGDTableNode.TDGDTableNodeFactory.Instance = new global::DGDTableNodeUnit.TDGDTableNode.TDGDTableNodeFactory();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TDGDTableNode).TypeHandle);
			}
			
			/// <summary>
			/// Returns a new TDGDTableNode built with aOwner, typed as object.
			/// </summary>
			public override object __n44d8890f883820620ec58307(Component aOwner)
			{
				return new global::DGDTableNodeUnit.TDGDTableNode(aOwner);
			}
		}
		#endregion
	}
	#endregion
}
