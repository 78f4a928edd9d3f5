/*
 * Supplies TSelectAuditStepPrintoutOptions with a nested descriptor ua. The descriptor records the
 * form type and a parent link, and it builds forms through two overridden factory methods that
 * mirror the form's two constructors. Its static constructor stores one ua in cay and only then
 * forces the form class's static initialization.
 */
namespace SelectAuditStepPrintoutOptionsFormUnit
{
	using System;
	
	using Borland.Vcl;
	using Borland.Delphi;

    
    /// <summary>
    /// Form for selecting the audit step printout options.
    /// </summary>
	[TUnitNameAttribute("SelectAuditStepPrintoutOptionsFormUnit")]
	public partial class TSelectAuditStepPrintoutOptions : TForm
	{
        [CLSCompliant(false), System.Runtime.InteropServices.ComVisible(false)]
        public partial class ua : __n5b1e0a34e8ae09a62a0eb5a3
        {
            public ua()
            {
                this.FInstanceTypeHandle = typeof(TSelectAuditStepPrintoutOptions).TypeHandle;
                this.FClassParent = TForm.__n5b1e0a34e8ae09a62a0eb5a3.__nb235c1e93c71e7796b98d39c;
            }
            
            static ua()
            {
                TSelectAuditStepPrintoutOptions.ua.cay = new TSelectAuditStepPrintoutOptions.ua();
                // Runs after cay is set, so the form's static setup can read the descriptor
                // without finding null.
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TSelectAuditStepPrintoutOptions).TypeHandle);
            }
            
            /// <summary>
            /// Returns a new options form for the given owner on each call.
            /// </summary>
            public override object __n44d8890f883820620ec58307(System.ComponentModel.Component AOwner)
            {
                return new TSelectAuditStepPrintoutOptions(AOwner);
            }
            
            /// <summary>
            /// Owner, Dummy and Marker reach the three-argument constructor unchanged. The
            /// attributes record 0 as the default for both extra parameters.
            /// </summary>
            public override object __n031d950c2947446590b0e203(System.ComponentModel.Component AOwner, [System.Runtime.InteropServices.DefaultParameterValue(0)] int Dummy, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.DefaultParameterValue((TCustomForm.__n0be0df517a220723ab663310)0)] TCustomForm.__n0be0df517a220723ab663310 Marker)
            {
                return new TSelectAuditStepPrintoutOptions(AOwner, Dummy, Marker);
            }
        }
	}
}
