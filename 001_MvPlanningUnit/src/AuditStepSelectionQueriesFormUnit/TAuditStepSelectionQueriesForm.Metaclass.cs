/*
 * Supplies TAuditStepSelectionQueriesForm with a nested descriptor tx. The descriptor records the
 * form's type handle and a parent link, and offers two overridden factory methods that match the
 * form's two constructors. Its static constructor stores one tx in cav and then forces the form
 * class's static initialization, in that order.
 */
namespace AuditStepSelectionQueriesFormUnit
{
	using System;
	
	using Borland.Vcl;
	using Borland.Delphi;
	
	[TUnitNameAttribute("AuditStepSelectionQueriesFormUnit")]
	public partial class TAuditStepSelectionQueriesForm : TForm
	{
        [CLSCompliant(false), System.Runtime.InteropServices.ComVisible(false)]
        public partial class tx : __n5b1e0a34e8ae09a62a0eb5a3
        {
            public tx()
            {
                this.FInstanceTypeHandle = typeof(TAuditStepSelectionQueriesForm).TypeHandle;
                this.FClassParent = TForm.__n5b1e0a34e8ae09a62a0eb5a3.__nb235c1e93c71e7796b98d39c;
            }
            
            static tx()
            {
                TAuditStepSelectionQueriesForm.tx.cav = new TAuditStepSelectionQueriesForm.tx();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TAuditStepSelectionQueriesForm).TypeHandle);
            }
            
            /// <summary>
            /// Builds a new form owned by AOwner each time it is called.
            /// </summary>
            public override object __n44d8890f883820620ec58307(System.ComponentModel.Component AOwner)
            {
                return new TAuditStepSelectionQueriesForm(AOwner);
            }
            
            /// <summary>
            /// Forwards owner, Dummy and Marker unchanged to the three-argument form constructor.
            /// The attributes record 0 as the default value for both extra parameters.
            /// </summary>
            public override object __n031d950c2947446590b0e203(System.ComponentModel.Component AOwner, [System.Runtime.InteropServices.DefaultParameterValue(0)] int Dummy, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.DefaultParameterValue((TCustomForm.__n0be0df517a220723ab663310)0)] TCustomForm.__n0be0df517a220723ab663310 Marker)
            {
                return new TAuditStepSelectionQueriesForm(AOwner, Dummy, Marker);
            }
        }
	}
}
