/*
 * Provides a class-level descriptor for the TMvGeneralActionsTopFrame frame. Its static instance,
 * stored in bze, records the frame's type handle and parent value and creates frames for an owner
 * component.
 */
using System;
using System.Runtime.InteropServices;

namespace MvGeneralActionsTopFrameUnit
{
  public partial class TMvGeneralActionsTopFrame : Borland.Vcl.TFrame, AuditMvViewUnit.IAuditViewGui
  {

    #region fm
		[CLSCompliant(false), ComVisible(false)]
		public partial class sg : Borland.Vcl.TFrame.__nfdc455896f880c51fe8dffc6
		{
			public sg() : base()
			{
				FInstanceTypeHandle=typeof(TMvGeneralActionsTopFrame).TypeHandle;
				FClassParent=Borland.Vcl.TFrame.__nfdc455896f880c51fe8dffc6.__nb235c1e93c71e7796b98d39c;
			}

			static sg()
			{
				bze=new TMvGeneralActionsTopFrame.sg();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TMvGeneralActionsTopFrame).TypeHandle);
			}

			/// <summary>
			/// Creates a TMvGeneralActionsTopFrame owned by AOwner, which is passed on unchanged.
			/// </summary>
			public override object __n44d8890f883820620ec58307(System.ComponentModel.Component AOwner) { return new TMvGeneralActionsTopFrame(AOwner); }
		}
    #endregion
  }
}
