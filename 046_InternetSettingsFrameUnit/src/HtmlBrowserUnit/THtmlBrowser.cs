/*
 * Nested class c ties THtmlBrowser to its type handle, and creating it the first time also runs
 * the THtmlBrowser class constructor.
 */
using System;
using System.Windows.Forms;
using Borland.Delphi; 
using Borland.Delphi.Units;
using Borland.Vcl;
using Borland.Vcl.Units;


namespace HtmlBrowserUnit
{
	/// <summary>
	/// Summary description for HtmlBrowser.
	/// </summary>
	[TUnitNameAttribute("HtmlBrowserUnit")]
	public partial class THtmlBrowser
	{	
		[System.Runtime.InteropServices.ComVisible(false)]
		[System.CLSCompliant(false)]
		public partial class c : Borland.Delphi.__na21253d601aa31a4612b438b
		{
			public c() 
			{	FInstanceTypeHandle = typeof(THtmlBrowser).TypeHandle;
			}
			
			static c()
			{
				u = new THtmlBrowser.c();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(THtmlBrowser).TypeHandle);
			}

			public virtual object __n44d8890f883820620ec58307()
			{
				// No arguments are taken, so each call yields a fresh THtmlBrowser built by its
				// parameterless constructor.
				return new THtmlBrowser();
			}
		}
	}
}
