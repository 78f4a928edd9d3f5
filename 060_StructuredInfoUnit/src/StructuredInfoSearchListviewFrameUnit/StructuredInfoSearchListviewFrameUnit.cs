/*
 * Declares a second TInitSiModel delegate, this one taking a TStructuredInfoSearchListviewFrame,
 * and a unit class whose static constructor forces the static constructors of the listed library
 * units, StructuredInfoUnit, Math and StructuredInfoListviewPrintUnit in order before calling the
 * empty Initialize. Touching the unit class first therefore starts those units. Its private
 * Records class names the frame type and this namespace's delegate.
 */
#pragma warning disable 1591

namespace StructuredInfoSearchListviewFrameUnit
{
	using System;
	using Borland.Delphi;
	using Borland.Vcl;
	using StructuredInfoMisc;
	using StructuredInfoUnit;
	using StructuredInfoListviewFrameUnit;

	/// <summary>
	/// Shares its name with the delegate in StructuredInfoListviewFrameUnit but is a separate type
	/// in another namespace; the two are not interchangeable, since their frame parameters differ.
	/// </summary>
	[Borland.Delphi.TUnitNameAttribute("StructuredInfoSearchListviewFrameUnit")]
	public delegate bool TInitSiModel(TStructuredInfoSearchListviewFrame Frame, string ModelName, Borland.Vcl.TWinControl Parent);
}
namespace StructuredInfoSearchListviewFrameUnit.Units
{
	using System;
	using System.Runtime.CompilerServices;
	using System.Security;
	using Borland.Delphi;
	using Borland.Vcl;
	using StructuredInfoUnit;
	using StructuredInfoMisc;
	using StructuredInfoListviewPrintUnit;

	public sealed class StructuredInfoSearchListviewFrameUnit
	{
		/// <summary>
		/// Empty; calling it only guarantees that the static constructor below has run.
		/// </summary>
		public static void Initialize()
		{
		}

		/// <summary>
		/// RunClassConstructor does nothing for a type whose static constructor has already run, so
		/// overlap with other units' lists causes no second run.
		/// </summary>
		static StructuredInfoSearchListviewFrameUnit()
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
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.ComCtrls).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.StdCtrls).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.ExtCtrls).TypeHandle);
			// Types, Contnrs and Buttons are started here; they do not appear in the form unit's
			// list.
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Types).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Contnrs).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Buttons).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(StructuredInfoUnit.Units.StructuredInfoUnit).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Math).TypeHandle);
			// The print unit is started last, just before Initialize.
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(StructuredInfoListviewPrintUnit.Units.StructuredInfoListviewPrintUnit).TypeHandle);
			Initialize();
		}

		#region __records__
		private class Records
		{
			/// <summary>
			/// The field type is the TInitSiModel of this namespace, not the one in
			/// StructuredInfoListviewFrameUnit.
			/// </summary>
			private TStructuredInfoSearchListviewFrame TStructuredInfoSearchListviewFrame;
			private TInitSiModel TInitSiModel;
		}
		#endregion
	}
}
