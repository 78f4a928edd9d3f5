/*
 * Supplies the TDgdWinFormContainer control with a nested factory: one static instance, built in
 * the factory's static constructor, holds the control's type handle and creates containers for an
 * owner.
 */
#pragma warning disable 1591

namespace DgdWinFormContainer
{
	using Borland.Delphi;
	using Borland.Vcl;
	using System;
	using System.ComponentModel;
	using System.Runtime.InteropServices;
	
	
	#region TDgdWinFormContainer
	[TUnitNameAttribute("DgdWinFormContainer")]
	public partial class TDgdWinFormContainer : Borland.Vcl.TWinControl
	{
		
		#region TDgdWinFormContainerFactory
		[ComVisibleAttribute(false)]
		[CLSCompliant(false)]
		public class TDgdWinFormContainerFactory : Borland.Vcl.TWinControl.__n5ba6374a88a2a02f3be7817a
		{
			
			public static TDgdWinFormContainerFactory Instance;
			
			public TDgdWinFormContainerFactory() : 
					base()
			{
				// Ties the factory to TDgdWinFormContainer; FClassParent is set to the value of
				// the TWinControl factory type's static __nb235c1e93c71e7796b98d39c.
				this.FInstanceTypeHandle = typeof(TDgdWinFormContainer).TypeHandle;
				this.FClassParent = Borland.Vcl.TWinControl.__n5ba6374a88a2a02f3be7817a.__nb235c1e93c71e7796b98d39c;
			}
			
			static TDgdWinFormContainerFactory()
			{
				global::DgdWinFormContainer.TDgdWinFormContainer.TDgdWinFormContainerFactory.Instance = new global::DgdWinFormContainer.TDgdWinFormContainer.TDgdWinFormContainerFactory();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TDgdWinFormContainer).TypeHandle);
			}
			
			/// <summary>
			/// Constructs a TDgdWinFormContainer with AOwner and returns it as object.
			/// </summary>
			public override object __n44d8890f883820620ec58307(Component AOwner)
			{
				return new global::DgdWinFormContainer.TDgdWinFormContainer(AOwner);
			}
		}
		#endregion
	}
	#endregion
}
