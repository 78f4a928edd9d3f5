/*
 * Gives TMvClosingAuditHeadFrame, a TFrame that also implements IAuditViewGui, a metaobject rv. rv
 * records the frame's type handle and the TFrame parent metaobject and creates the frame for a
 * given owner component.
 */
using System;
using Borland.Delphi;
using Borland.Vcl;
using AuditMvViewUnit;
using Borland.Delphi.System;
using MvClosingAuditCheckListUnit;
using MvNavigationTreeUnit;

namespace MvClosingAuditHeadFrameUnit
{
	#region TMvClosingAuditHeadFrame
	[Borland.Delphi.TUnitName("MvClosingAuditHeadFrameUnit")]
	public partial class TMvClosingAuditHeadFrame : TFrame, IAuditViewGui
	{
		#region rv
		[System.CLSCompliant(false)]
		[System.Runtime.InteropServices.ComVisible(false)]
		public new partial class rv : __nfdc455896f880c51fe8dffc6
		{
			static rv()
			{
				byt = new rv();
				// byt is assigned first, so the frame's static constructor, which this call
				// forces, can already reach this metaobject.
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TMvClosingAuditHeadFrame).TypeHandle);
			}
			public rv()
			{
				FInstanceTypeHandle = typeof(TMvClosingAuditHeadFrame).TypeHandle;
				FClassParent = TFrame.__nfdc455896f880c51fe8dffc6.__nb235c1e93c71e7796b98d39c;
			}
			/// <summary>
			/// The result is typed as object, so a caller that needs the frame or its IAuditViewGui
			/// interface must cast it.
			/// </summary>
			public override object __n44d8890f883820620ec58307(System.ComponentModel.Component AOwner)
			{
				return new TMvClosingAuditHeadFrame(AOwner);
			}
		}
		#endregion
	}
	#endregion
}
