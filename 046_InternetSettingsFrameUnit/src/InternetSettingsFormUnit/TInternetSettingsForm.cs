using System;
using System.ComponentModel;
using System.Windows.Forms;
using Borland.Delphi;
using Borland.Vcl.Units;
using Borland.Vcl;

namespace InternetSettingsFormUnit
{
	/// <summary>
	/// Summary description for InternetSettingsForm.
	/// </summary>
	///	This class is a liitle spezial,
	///	The ancestor has no protected constructor to get overriden, but a real public 
	///	constructor, so we have to break the class rule a little, below is an 
	///	OOP workaround
	[TUnitNameAttribute("InternetSettingsFormUnit")]
	public partial class TInternetSettingsForm : Borland.Vcl.TForm
	{
		[System.Runtime.InteropServices.ComVisible(false)]
		[System.CLSCompliant(false)]
		public partial class d : Borland.Vcl.TForm.__n5b1e0a34e8ae09a62a0eb5a3
		{	
			public d() 
			{	FInstanceTypeHandle = typeof(TInternetSettingsForm).TypeHandle;
				FClassParent        = Borland.Vcl.TForm.__n5b1e0a34e8ae09a62a0eb5a3.__nb235c1e93c71e7796b98d39c;
			}
			
			/// <summary>
			/// The static constructor creates the class record and runs the form's class
			/// constructor.
			/// </summary>
			static d()
			{
				v = new TInternetSettingsForm.d();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TInternetSettingsForm).TypeHandle);
			}
			/// <summary>
			/// The plain owner constructor is used when the form is created normally.
			/// </summary>
			public override object __n44d8890f883820620ec58307(System.ComponentModel.Component AOwner)
			{	// Creates basic old constructor
				return new TInternetSettingsForm(AOwner);
			}
			
			// OOP Trick, I did not get another working solution.
			public override object __n031d950c2947446590b0e203(System.ComponentModel.Component AOwner,
				int Dummy = 0, TCustomForm.__n0be0df517a220723ab663310 _System_CreateNew = 0)
			{	// Creates overloaded constructor
				return new TInternetSettingsForm(AOwner, Dummy, _System_CreateNew);
			}
		}
	}
}
