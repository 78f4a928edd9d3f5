/*
 * Gives TMvPlanning_EngagementLetterFrame, a TFrame implementing IAuditViewGui, a metaobject re
 * that records its type handle and TFrame parent and creates the frame for an owner component.
 */
using System;
using Borland.Delphi;
using Borland.Vcl;
using AuditMvViewUnit;

namespace MvPlanning_EngagementLetterViewUnit
{
	[Borland.Delphi.TUnitName("MvPlanning_EngagementLetterViewUnit")]
	public partial class TMvPlanning_EngagementLetterFrame : TFrame, IAuditViewGui
	{
		#region re
		[System.CLSCompliant(false)]
		[System.Runtime.InteropServices.ComVisible(false)]
		public new partial class re : __nfdc455896f880c51fe8dffc6
		{
			static re()
			{
				byc = new re();
				// byc is set first, so the frame's static constructor, which this call forces,
				// already finds the metaobject.
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TMvPlanning_EngagementLetterFrame).TypeHandle);
			}
			public re()
			{
				FInstanceTypeHandle = typeof(TMvPlanning_EngagementLetterFrame).TypeHandle;
				FClassParent = TFrame.__nfdc455896f880c51fe8dffc6.__nb235c1e93c71e7796b98d39c;
			}
			/// <summary>
			/// The result is typed as object, so a caller must cast it to use it as a frame or as
			/// IAuditViewGui.
			/// </summary>
			public override object __n44d8890f883820620ec58307(System.ComponentModel.Component AOwner)
			{
				return new TMvPlanning_EngagementLetterFrame(AOwner);
			}
		}
		#endregion
	}
}
