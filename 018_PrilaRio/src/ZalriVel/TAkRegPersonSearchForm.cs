/*
 * Nested class v, derived from a form base type, is tied to TAkRegPersonSearchForm and creates
 * that form for an owner. Its constructor records the form's type handle and sets FClassParent
 * from the base type. Its static constructor stores one v instance in bg and then runs the form's
 * own static constructor.
 */
using System;
using System.ComponentModel;
using Borland.Vcl.Forms;
using Borland.Vcl.Controls;
using Borland.Vcl;
using Borland.Delphi;
using Borland.Delphi.Classes;
using Borland.Vcl.ComCtrls;
namespace ZalriVel
{
	[TUnitName("ZalriVel")]
	public partial class TAkRegPersonSearchForm : TForm {
		[System.Runtime.InteropServices.ComVisible(false)]
		[System.CLSCompliant(false)]
		public partial class v : Borland.Vcl.TForm.__n5b1e0a34e8ae09a62a0eb5a3 {
			public v() {
				FInstanceTypeHandle = typeof(TAkRegPersonSearchForm).TypeHandle;
				FClassParent = Borland.Vcl.TForm.__n5b1e0a34e8ae09a62a0eb5a3.__nb235c1e93c71e7796b98d39c;
			}
			static v() {
				bg = new TAkRegPersonSearchForm.v();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor( typeof( TAkRegPersonSearchForm ).TypeHandle );
			}
			public override Object __n44d8890f883820620ec58307(System.ComponentModel.Component AOwner) {
				return new TAkRegPersonSearchForm(AOwner);
			}
			/// <summary>
			/// Forwards the owner, Dummy and e unchanged to the form's three-argument constructor;
			/// both extra values default to zero.
			/// </summary>
			public override Object __n031d950c2947446590b0e203(System.ComponentModel.Component AOwner, [System.Runtime.InteropServices.DefaultParameterValue(0)] int Dummy, [System.Runtime.InteropServices.DefaultParameterValue(((TCustomForm.__n0be0df517a220723ab663310)0)), System.Runtime.InteropServices.In] TCustomForm.__n0be0df517a220723ab663310 e) {
				return new TAkRegPersonSearchForm(AOwner, Dummy, e);
			}
		}
	}
}
