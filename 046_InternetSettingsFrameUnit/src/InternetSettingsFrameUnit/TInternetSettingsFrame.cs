/*
 * Class record b for TInternetSettingsFrame stores the frame's type handle and a value copied from
 * TFrame's record class, runs the frame's class constructor on first use, and creates owned frame
 * instances.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Borland.Delphi; 
using Borland.Vcl.Units;
using Borland.Delphi.Units;
using Borland.Vcl;

namespace InternetSettingsFrameUnit
{
	/// <summary>
	/// Summary description for InternetSettingsFrame.
	/// </summary>
	[TUnitNameAttribute("InternetSettingsFrameUnit")]
	public partial class TInternetSettingsFrame : Borland.Vcl.TFrame
	{
		[System.CLSCompliant(false)]
		[System.Runtime.InteropServices.ComVisible(false)]
		public partial class b : Borland.Vcl.TFrame.__nfdc455896f880c51fe8dffc6
		{	
			public b() 
			{	
				FInstanceTypeHandle = typeof(TInternetSettingsFrame).TypeHandle;
				FClassParent        = Borland.Vcl.TFrame.__nfdc455896f880c51fe8dffc6.__nb235c1e93c71e7796b98d39c;
			}

			static b()
			{
				t = new TInternetSettingsFrame.b();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TInternetSettingsFrame).TypeHandle);
			}

			public override object __n44d8890f883820620ec58307(System.ComponentModel.Component AOwner)
			{
				// Because this overrides the inherited factory, a caller holding the record as its
				// TFrame base type still gets a TInternetSettingsFrame with the given owner.
				return new TInternetSettingsFrame(AOwner);
			}
		}
	}
}
