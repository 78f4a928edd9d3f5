/*
 * Nested class e registers TJalmeRioroxySettings: first use of e creates a single e and runs the
 * outer class constructor, and the factory method returns a new TJalmeRioroxySettings per call.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Borland.Delphi;
using Borland.Delphi.Units;
using Borland.Vcl;
using Borland.Vcl.Units;

namespace soldeNor
{
	/// <summary>
	/// Summary description for jalmeRioroxySettings.
	/// </summary>
	[TUnitNameAttribute("soldeNor")]
	public partial class TJalmeRioroxySettings
	{	// * Component Register *
		[System.CLSCompliant(false)]
		[System.Runtime.InteropServices.ComVisible(false)]
		public partial class e : Borland.Delphi.__na21253d601aa31a4612b438b
		{	public e() 
			{	FInstanceTypeHandle = typeof(TJalmeRioroxySettings).TypeHandle;
			}
			
			static e()
			{
				w = new TJalmeRioroxySettings.e();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TJalmeRioroxySettings).TypeHandle);
			}

			public virtual object __n44d8890f883820620ec58307()
			{
				// Unlike the form records, this factory takes no owner and is virtual, not an
				// override.
				return new TJalmeRioroxySettings();
			}
		}
	}
}
