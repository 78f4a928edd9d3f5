/*
 * Gives TMvIncommingBalanceFrame, a TFrame implementing IAuditViewGui, a metaobject rr that
 * records the frame's type handle and TFrame parent and builds the frame for an owner component.
 */
using System;
using Borland.Delphi;
using Borland.Vcl;
using AuditMvViewUnit;

namespace MvIncommingBalanceViewUnit
{
	[Borland.Delphi.TUnitName("MvIncommingBalanceViewUnit")]
	public partial class TMvIncommingBalanceFrame : TFrame, IAuditViewGui
	{
		#region rr
		[System.CLSCompliant(false)]
		[System.Runtime.InteropServices.ComVisible(false)]
		public new partial class rr : __nfdc455896f880c51fe8dffc6
		{
			static rr()
			{
				byp = new rr();
				// byp is set before the frame's static constructor is forced, so that static code
				// can use the metaobject.
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TMvIncommingBalanceFrame).TypeHandle);
			}
			public rr()
			{
				FInstanceTypeHandle = typeof(TMvIncommingBalanceFrame).TypeHandle;
				FClassParent = TFrame.__nfdc455896f880c51fe8dffc6.__nb235c1e93c71e7796b98d39c;
			}
			/// <summary>
			/// The frame comes back typed as object, so callers cast it to use it as a frame or as
			/// IAuditViewGui.
			/// </summary>
			public override object __n44d8890f883820620ec58307(System.ComponentModel.Component AOwner)
			{
				return new TMvIncommingBalanceFrame(AOwner);
			}
		}
		#endregion
	}
}
