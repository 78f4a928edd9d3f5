/*
 * Nested class y, derived from a form base type, is tied to TTrackingConfirmationForm and creates
 * that form for an owner. Its constructor records the form's type handle and sets FClassParent
 * from the base type. Its static constructor stores one y instance in bj and then runs the form's
 * static constructor. The tracking manager hands out that stored instance when it opens the
 * confirmation dialog.
 */
using System;
using Borland.Delphi.System;
using Borland.Delphi;
using Borland.Vcl.Forms;
using System.Runtime.InteropServices.Expando;
using Borland.Delphi.Classes;
using Borland.Delphi.SysUtils;
using Borland.Vcl.Graphics;
using Borland.Vcl.StdCtrls;
using Borland.Vcl.ExtCtrls;
using System.ComponentModel;
using Borland.Vcl;
using Borland.Vcl.Controls;
using Borland.Vcl.SysUtils;
using System.Runtime.InteropServices;
namespace TrackingConfirmationFormUnit
{
	[TUnitName("TrackingConfirmationFormUnit")]
	public partial class TTrackingConfirmationForm : TForm {
		[System.Runtime.InteropServices.ComVisible(false)]
		[System.CLSCompliant(false)]
		public partial class y : Borland.Vcl.TForm.__n5b1e0a34e8ae09a62a0eb5a3 {
			public y() {
				FInstanceTypeHandle = typeof(TTrackingConfirmationForm).TypeHandle;
				FClassParent = Borland.Vcl.TForm.__n5b1e0a34e8ae09a62a0eb5a3.__nb235c1e93c71e7796b98d39c;
			}
			static y() {
				bj = new TTrackingConfirmationForm.y();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor( typeof( TTrackingConfirmationForm ).TypeHandle );
			}
			public override Object __n44d8890f883820620ec58307(System.ComponentModel.Component AOwner) {
				return new TTrackingConfirmationForm(AOwner);
			}
			/// <summary>
			/// The second creation path forwards the owner, Dummy and e unchanged to the form's
			/// three-argument constructor; Dummy and e default to zero.
			/// </summary>
			public override Object __n031d950c2947446590b0e203(System.ComponentModel.Component AOwner, [System.Runtime.InteropServices.DefaultParameterValue(0)] int Dummy, [System.Runtime.InteropServices.DefaultParameterValue(((TCustomForm.__n0be0df517a220723ab663310)0)), System.Runtime.InteropServices.In] TCustomForm.__n0be0df517a220723ab663310 e) {
				return new TTrackingConfirmationForm(AOwner, Dummy, e);
			}
		}
	}
}
