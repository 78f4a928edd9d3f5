/*
 * Gives TMvPlanning_InstructionsFrame, a TFrame implementing IAuditViewGui, a metaobject rg that
 * stores its type handle and TFrame parent and builds the frame for an owner component.
 */
using System;
using Borland.Delphi;
using Borland.Vcl;
using AuditMvViewUnit;

namespace MvPlanning_InstructionsViewUnit
{
	[Borland.Delphi.TUnitName("MvPlanning_InstructionsViewUnit")]
	public partial class TMvPlanning_InstructionsFrame : TFrame, IAuditViewGui
	{
		#region rg
		[System.CLSCompliant(false)]
		[System.Runtime.InteropServices.ComVisible(false)]
		public new partial class rg : __nfdc455896f880c51fe8dffc6
		{
			static rg()
			{
				bye = new rg();
				// bye is assigned before the frame's static constructor is forced to run.
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TMvPlanning_InstructionsFrame).TypeHandle);
			}
			public rg()
			{
				FInstanceTypeHandle = typeof(TMvPlanning_InstructionsFrame).TypeHandle;
				FClassParent = TFrame.__nfdc455896f880c51fe8dffc6.__nb235c1e93c71e7796b98d39c;
			}
			/// <summary>
			/// The owner goes straight to the frame's constructor, and the new frame comes back
			/// typed as object.
			/// </summary>
			public override object __n44d8890f883820620ec58307(System.ComponentModel.Component AOwner)
			{
				return new TMvPlanning_InstructionsFrame(AOwner);
			}
		}
		#endregion
	}
}
