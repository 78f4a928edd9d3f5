/*
 * Registers TCyveviaSMTPSettings through nested class i, whose static constructor creates one i
 * and forces the outer class initializer, and whose factory method returns a new
 * TCyveviaSMTPSettings on each call.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Borland.Delphi;
using Borland.Delphi.Units;
using Borland.Vcl;
using Borland.Vcl.Units;

namespace AlneTor
{
	/// <summary>
	/// Summary description for CyveviaSMTPSettings.
	/// </summary>
	[TUnitNameAttribute("AlneTor")]
	public partial class TCyveviaSMTPSettings
	{	// * Component Register *
		[System.Runtime.InteropServices.ComVisible(false)]
		[System.CLSCompliant(false)]
		public partial class i : Borland.Delphi.__na21253d601aa31a4612b438b
		{	public i() 
			{	FInstanceTypeHandle = typeof(TCyveviaSMTPSettings).TypeHandle;
			}
			
			static i()
			{
				aa = new TCyveviaSMTPSettings.i();
				// RunClassConstructor runs the outer static initializer now, after aa is assigned,
				// and does nothing if it already ran.
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TCyveviaSMTPSettings).TypeHandle);
			}

			public virtual object __n44d8890f883820620ec58307()
			{
				return new TCyveviaSMTPSettings();
			}
		}
	}
}
