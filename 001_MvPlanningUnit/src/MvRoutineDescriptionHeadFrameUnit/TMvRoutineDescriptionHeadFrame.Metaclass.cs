/*
 * Gives TMvRoutineDescriptionHeadFrame, a TFrame implementing IAuditViewGui, a metaobject rl. rl
 * records the frame's type handle and TFrame parent and creates the frame for a given owner
 * component.
 */
using System;
using Borland.Delphi;
using Borland.Vcl;
using AuditMvViewUnit;
using Borland.Delphi.System;
using MvClosingAuditCheckListUnit;
using MvNavigationTreeUnit;

namespace MvRoutineDescriptionHeadFrameUnit
{
	#region TMvRoutineDescriptionHeadFrame
	[Borland.Delphi.TUnitName("MvRoutineDescriptionHeadFrameUnit")]
	public partial class TMvRoutineDescriptionHeadFrame : TFrame, IAuditViewGui
	{
		#region rl
		[System.CLSCompliant(false)]
		[System.Runtime.InteropServices.ComVisible(false)]
		public new partial class rl : __nfdc455896f880c51fe8dffc6
		{
			static rl()
			{
				byj = new rl();
				// byj holds the metaobject before TMvRoutineDescriptionHeadFrame's static
				// constructor is forced, so that static code can reach it.
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TMvRoutineDescriptionHeadFrame).TypeHandle);
			}
			public rl()
			{
				FInstanceTypeHandle = typeof(TMvRoutineDescriptionHeadFrame).TypeHandle;
				FClassParent = TFrame.__nfdc455896f880c51fe8dffc6.__nb235c1e93c71e7796b98d39c;
			}
			/// <summary>
			/// The result is typed as object, so a caller has to cast it before using it as a frame
			/// or as IAuditViewGui.
			/// </summary>
			public override object __n44d8890f883820620ec58307(System.ComponentModel.Component AOwner)
			{
				return new TMvRoutineDescriptionHeadFrame(AOwner);
			}
		}
		#endregion
	}
	#endregion
}
