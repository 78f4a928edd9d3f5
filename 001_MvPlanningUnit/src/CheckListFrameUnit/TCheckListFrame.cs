/*
 * Gives the TCheckListFrame frame a metaobject, rw, that records the frame's type handle and the
 * TFrame parent metaobject, and builds a new frame for a given owner component, so code that holds
 * only the metaobject can create the frame.
 */
using System;
using Borland.Delphi;
using Borland.Vcl;

namespace CheckListFrameUnit
{
	[Borland.Delphi.TUnitName("CheckListFrameUnit")]
	public partial class TCheckListFrame : TFrame
	{
		#region rw
		[System.Runtime.InteropServices.ComVisible(false)]
		[System.CLSCompliant(false)]
		public new partial class rw : __nfdc455896f880c51fe8dffc6
		{
			static rw()
			{
				byu = new rw();
				// Runs TCheckListFrame's static constructor only after byu is assigned, so any
				// static setup in the frame already finds this metaobject in place.
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TCheckListFrame).TypeHandle);
			}
			public rw()
			{
				FInstanceTypeHandle = typeof(TCheckListFrame).TypeHandle;
				FClassParent = TFrame.__nfdc455896f880c51fe8dffc6.__nb235c1e93c71e7796b98d39c;
			}
			public override object __n44d8890f883820620ec58307(System.ComponentModel.Component aOwner)
			{
				return new TCheckListFrame(aOwner);
			}
		}
		#endregion
	}
}
