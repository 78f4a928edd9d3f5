/*
 * Gives TAuditStepFrame a nested descriptor tt. The descriptor records the frame's type handle and
 * a parent link, stores one instance in car when first initialized, and forces the frame class's
 * static setup afterwards.
 */
namespace MvAuditStepViewUnit
{
	using System;
	
	using Borland.Vcl;
	using Borland.Delphi;
	using DataModelTypes;

    [TUnitNameAttribute("MvAuditStepViewUnit")]
    public partial class TAuditStepFrame : TFrame, IMEPView, IMEPModelNotification
    {
        [CLSCompliant(false), System.Runtime.InteropServices.ComVisible(false)]
        public partial class tt : __nfdc455896f880c51fe8dffc6
        {
            public tt()
            {
                this.FInstanceTypeHandle = typeof(TAuditStepFrame).TypeHandle;
                this.FClassParent = TFrame.__nfdc455896f880c51fe8dffc6.__nb235c1e93c71e7796b98d39c;
            }
            
            static tt()
            {
                TAuditStepFrame.tt.car = new TAuditStepFrame.tt();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TAuditStepFrame).TypeHandle);
            }
            
            /// <summary>
            /// Builds a new TAuditStepFrame for the given owner on each call.
            /// </summary>
            public override object __n44d8890f883820620ec58307(System.ComponentModel.Component AOwner)
            {
                return new TAuditStepFrame(AOwner);
            }
        }
    }
}
