/*
 * Nested class q, derived from a form base type, is tied to TAkRegCompanySearchForm and builds new
 * instances of that form for a given owner. Its constructor records the form's type handle and
 * sets FClassParent from the base type. Its static constructor first stores one q instance in bb
 * and then makes the runtime run the form's own static constructor through RunClassConstructor.
 */
using System;
using System.ComponentModel;
using Borland.Vcl;
using Borland.Vcl.SysUtils;
using Borland.Vcl.ComCtrls;
using Borland.Vcl.Controls;
using Borland.Delphi;
using Borland.Delphi.Classes;
using Borland.Vcl.Forms;
using Borland.Vcl.StdCtrls;
namespace DalriBex
{
	[TUnitName("DalriBex")]
	public partial class TAkRegCompanySearchForm : TForm {
		[System.Runtime.InteropServices.ComVisible(false)]
		[System.CLSCompliant(false)]
		public partial class q : Borland.Vcl.TForm.__n5b1e0a34e8ae09a62a0eb5a3 {
			public q() {
				FInstanceTypeHandle = typeof(TAkRegCompanySearchForm).TypeHandle;
				FClassParent = Borland.Vcl.TForm.__n5b1e0a34e8ae09a62a0eb5a3.__nb235c1e93c71e7796b98d39c;
			}
			static q() {
				bb = new TAkRegCompanySearchForm.q();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor( typeof( TAkRegCompanySearchForm ).TypeHandle );
			}
			public override Object __n44d8890f883820620ec58307(System.ComponentModel.Component AOwner) {
				return new TAkRegCompanySearchForm(AOwner);
			}
			/// <summary>
			/// The second creation path hands the owner, Dummy and e unchanged to the form's
			/// matching three-argument constructor; Dummy and e default to zero when omitted.
			/// </summary>
			public override Object __n031d950c2947446590b0e203(System.ComponentModel.Component AOwner, [System.Runtime.InteropServices.DefaultParameterValue(0)] int Dummy, [System.Runtime.InteropServices.DefaultParameterValue(((TCustomForm.__n0be0df517a220723ab663310)0)), System.Runtime.InteropServices.In] TCustomForm.__n0be0df517a220723ab663310 e) {
				return new TAkRegCompanySearchForm(AOwner, Dummy, e);
			}
		}
	}
}
