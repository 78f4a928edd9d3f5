/*
 * Provides the class-reference object for TOwnReportOptions: a shared fn instance in bmt and a
 * parameterless factory returning new options as object.
 */
namespace ReTypes
{
	using System;
	using System.Runtime.InteropServices;
	using Borland.Vcl;
	using Borland.Delphi;




	[Borland.Delphi.TUnitNameAttribute("ReTypes")]
	public partial class TOwnReportOptions
	{
		[System.CLSCompliant(false)]
		[System.Runtime.InteropServices.ComVisible(false)]
		public new partial class fn : Borland.Delphi.__na21253d601aa31a4612b438b
		{
			public fn()
			{
				// Records TOwnReportOptions' TypeHandle; no parent metaclass is set.
				this.FInstanceTypeHandle = typeof(TOwnReportOptions).TypeHandle;

			}
			static fn()
			{
				// Creates bmt before forcing TOwnReportOptions' static constructor.
				TOwnReportOptions.fn.bmt = new TOwnReportOptions.fn();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TOwnReportOptions).TypeHandle);
			}
			public virtual object __n44d8890f883820620ec58307()
			{
				return new TOwnReportOptions();
			}
		}
	}
}
