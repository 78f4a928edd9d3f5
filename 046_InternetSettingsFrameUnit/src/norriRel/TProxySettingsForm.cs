/*
 * Class record h for TProxySettingsForm derives from the TForm record class; it stores the form's
 * type handle, runs the form's class constructor on first use, and overrides both inherited
 * factory methods so each builds a TProxySettingsForm.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Borland.Delphi;
using Borland.Vcl.Units;
using Borland.Vcl;

namespace norriRel
{
	/// <summary>
	/// Summary description for jalmeRioSettingsForm.
	/// </summary>
	[TUnitNameAttribute("norriRel")]
	public partial class TProxySettingsForm : Borland.Vcl.TForm
	{
		[System.Runtime.InteropServices.ComVisible(false)]
		[System.CLSCompliant(false)]
		public partial class h : Borland.Vcl.TForm.__n5b1e0a34e8ae09a62a0eb5a3
		{	
			public h() 
			{	FInstanceTypeHandle = typeof(TProxySettingsForm).TypeHandle;
				FClassParent = Borland.Vcl.TForm.__n5b1e0a34e8ae09a62a0eb5a3.__nb235c1e93c71e7796b98d39c;
			}
			
			static h()
			{
				z = new TProxySettingsForm.h();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TProxySettingsForm).TypeHandle);
			}

			public override object __n44d8890f883820620ec58307(System.ComponentModel.Component AOwner)
			{	// Creates basic old constructor
				return new TProxySettingsForm(AOwner);
			}
			
			// OOP Trick, I did not get another working solution.
			public override object __n031d950c2947446590b0e203(System.ComponentModel.Component AOwner,
				int Dummy = 0, TCustomForm.__n0be0df517a220723ab663310 _System_CreateNew = 0)
			{	// Creates overloaded constructor
				// Dummy and _System_CreateNew default to 0 and are handed unchanged to the
				// matching three-argument constructor, so callers through the TForm record get
				// this form type on either creation path.
				return new TProxySettingsForm(AOwner, Dummy, _System_CreateNew);
			}
		}
	}
}
