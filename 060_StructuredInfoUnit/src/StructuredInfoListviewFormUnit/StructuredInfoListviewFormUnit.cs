/*
 * Its static constructor forces the static constructors of the listed Borland.Delphi, Borland.Vcl
 * and StructuredInfo units, Math, CommCtrl and HelpSystemUnit to run in the listed order, then
 * calls the empty Initialize. Any first touch of this class, including a call to Initialize,
 * therefore starts every listed dependency before the class is used.
 */
#pragma warning disable 1591

namespace StructuredInfoListviewFormUnit
{
	using System;
	using Borland.Delphi;
	using Borland.Vcl;
}
namespace StructuredInfoListviewFormUnit.Units
{
	using System;
	using System.Runtime.CompilerServices;
	using Borland.Delphi;
	using Borland.Vcl;
	using StructuredInfoUnit;
	using StructuredInfoListviewFrameUnit;
	using StructuredInfoSearchListviewFrameUnit;
	using StructuredInfoMisc;
	using HelpSystemUnit;
	public sealed class StructuredInfoListviewFormUnit
	{
		/// <summary>
		/// The body is empty; a call still matters because it is an access that makes the runtime
		/// run the static constructor below, once, if it has not run yet.
		/// </summary>
		public static void Initialize()
		{
		}

		/// <summary>
		/// RuntimeHelpers.RunClassConstructor runs a type's static constructor only if it has not
		/// already run, so units started elsewhere are not run a second time and this list may
		/// overlap with other units' lists.
		/// </summary>
		static StructuredInfoListviewFormUnit()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Windows).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Messages).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Variants).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Graphics).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Controls).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Forms).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Dialogs).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.StdCtrls).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.ExtCtrls).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.ComCtrls).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.AppEvnts).TypeHandle);
			// The project's own units come after the library units above, and Math, CommCtrl and
			// HelpSystemUnit follow them; moving a line changes which static constructor runs
			// first.
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(StructuredInfoUnit.Units.StructuredInfoUnit).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(StructuredInfoListviewFrameUnit.Units.StructuredInfoListviewFrameUnit).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(StructuredInfoSearchListviewFrameUnit.Units.StructuredInfoSearchListviewFrameUnit).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Math).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.CommCtrl).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(HelpSystemUnit.Units.HelpSystemUnit).TypeHandle);
			// Runs after every listed dependency has been started, so code added to Initialize may
			// rely on them.
			Initialize();
		}

		#region __records__
		/// <summary>
		/// Private holder with one field typed TStructuredInfoForm and named the same as its type;
		/// it declares nothing else.
		/// </summary>
		private class Records
		{
			private TStructuredInfoForm TStructuredInfoForm;
		}
		#endregion
	}
}
