/*
 * Class descriptor for TQueryGuideManagerViewComponent, a TWinControl descendant. Its constructor
 * records the type handle and links to the parent descriptor held by a static member of the
 * TWinControl descriptor type. Its static constructor publishes ClassObject and runs the
 * component's type initializer.
 */
using System;
using System.ComponentModel;
using Borland.Vcl;
using Borland.Delphi;
using QueryGuideManagerViewUnit;

namespace QueryGuideManagerViewComponentUnit
{
	[Borland.Delphi.TUnitNameAttribute("QueryGuideManagerViewComponentUnit")]
	public partial class TQueryGuideManagerViewComponent : Borland.Vcl.TWinControl
	{
		[System.Runtime.InteropServices.ComVisible(false)]
		[System.CLSCompliant(false)]
		public partial class ManagerViewComponentClass : Borland.Vcl.TWinControl.__n5ba6374a88a2a02f3be7817a
		{
			public ManagerViewComponentClass()
			{
				FInstanceTypeHandle = typeof(TQueryGuideManagerViewComponent).TypeHandle;
				FClassParent = Borland.Vcl.TWinControl.__n5ba6374a88a2a02f3be7817a.__nb235c1e93c71e7796b98d39c;
			}

			static ManagerViewComponentClass()
			{
				ClassObject = new TQueryGuideManagerViewComponent.ManagerViewComponentClass();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TQueryGuideManagerViewComponent).TypeHandle);
			}

			/// <summary>
			/// Overrides the base descriptor's factory, so creating through this descriptor with an
			/// owner yields the view component rather than a plain TWinControl.
			/// </summary>
			public override object CreateInstance(System.ComponentModel.Component AOwner)
			{
				return new TQueryGuideManagerViewComponent(AOwner);
			}
		}
	}
}
