/*
 * Sets up the wait-form unit in four parts. A static class has a constructor that makes the
 * runtime and VCL units it uses initialize in a fixed order, plus a helper that formats an int
 * with or without digit grouping depending on SysUtils.ThousandSeparator. The file also declares
 * the TSTAMStep enum and a class factory that creates TSTAMWaitForm instances. The factory's
 * static constructor builds its single StaticInstance and then initializes TSTAMWaitForm, so the
 * form type is ready before the factory hands out forms.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Delphi.System;
using Borland.Delphi.Units;
using Borland.Vcl;
using Borland.Vcl.Design;
using Borland.Vcl.Design.DesignIntf;
using Borland.Vcl.Design.DesignEditors;
using Borland.Vcl.Design.VCLDesignEditors;
using Borland.Vcl.Units;
using STAMWaitFormUnit.Units;

namespace STAMWaitFormUnit.Units
{
	public sealed class STAMWaitFormUnit
	{
		/// <summary>
		/// As a public const, this text is copied into every assembly that references it, so
		/// changing it means rebuilding those callers.
		/// </summary>
		[TResourceKeyStringAttribute]
		public const string SecondAsTextResourceKey = "STAMWaitFormUnit:TSTAMWaitForm.UpdateStepJournalEntries$FormatTime:SecondAsText";
		[TResourceKeyStringAttribute]
		public const string SecondsAsTextResourceKey = "STAMWaitFormUnit:TSTAMWaitForm.UpdateStepJournalEntries$FormatTime:SecondsAsText";

		#region Life and death

		static STAMWaitFormUnit()
		{
			// RunClassConstructor on the type whose static constructor is already running returns
			// at once. Each later call runs that unit's initializer at most once, in the order
			// listed, before InitializeWaitFormUnit.
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(STAMWaitFormUnit).TypeHandle);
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
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.ExtCtrls).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.StdCtrls).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.ComCtrls).TypeHandle);
			InitializeWaitFormUnit();
		}
		public static void InitializeWaitFormUnit()
		{
		}
		#endregion

		internal static string NumberFormatWithThousandSeparatorsIfNotSpace(int ANumber)
		{
			string result;
			// Both checks must return nonzero to take the grouped branch, so a plain space or a
			// no-break space (U+00A0) as separator gives plain digits. For 1234567, the first
			// branch gives grouped digits such as 1,234,567 with a comma separator and the second
			// gives 1234567. Precision 15 with 0 decimals holds every int without rounding.
			if (Borland.Delphi.Units.System.__n5c13c701d68c16d38d30a747(SysUtils.ThousandSeparator, " ") != 0
				&& Borland.Delphi.Units.System.__n5c13c701d68c16d38d30a747(SysUtils.ThousandSeparator, "\u00A0") != 0)
				result = SysUtils.FloatToStrF(ANumber, TFloatFormat.ffNumber, 15, 0);
			else
				result = SysUtils.IntToStr(ANumber);
			return result;
		}
	}
}

namespace STAMWaitFormUnit
{
	/// <summary>
	/// Step type.
	/// </summary>
	[TUnitNameAttribute("STAMWaitFormUnit")]
	public enum TSTAMStep : byte
	{
		/// <summary>
		/// Byte-backed, so the members are 0, 1 and 2 in declaration order, and reordering them
		/// changes their numeric values.
		/// </summary>
		stamsMiscellaneous,
		stamsJournalEntries,
		stamsBalances,
	}
	/// <summary>
	/// Waiting dialog used by the importing of SIE file as AccountsManager file.
	/// </summary>
	[TUnitNameAttribute("STAMWaitFormUnit")]
	public partial class TSTAMWaitForm : TForm
	{
		#region Nested Types
		[System.CLSCompliant(false)]
	[ComVisible(false)]
		public partial class TSTAMWaitFormClassFactory : TForm.__n5b1e0a34e8ae09a62a0eb5a3
		{
			public TSTAMWaitFormClassFactory() : base()
			{
				// Records TSTAMWaitForm as the type this factory creates and takes FClassParent
				// from the static member __nb235c1e93c71e7796b98d39c of the TForm factory base.
				FInstanceTypeHandle = typeof(TSTAMWaitForm).TypeHandle;
				FClassParent = TForm.__n5b1e0a34e8ae09a62a0eb5a3.__nb235c1e93c71e7796b98d39c;
			}
			static TSTAMWaitFormClassFactory()
			{
				StaticInstance = new TSTAMWaitForm.TSTAMWaitFormClassFactory();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TSTAMWaitForm).TypeHandle);			}
			/// <summary>
			/// Each call creates a new form owned by AOwner, and the second overload passes Dummy
			/// and ADesigned on unchanged.
			/// </summary>
			public override object CreateInstance(System.ComponentModel.Component AOwner)
			{
				return new TSTAMWaitForm(AOwner);
			}
			public override object CreateInstance(System.ComponentModel.Component AOwner, [DefaultParameterValue(0)] int Dummy, [In][DefaultParameterValue(default(TCustomForm.__n0be0df517a220723ab663310))] TCustomForm.__n0be0df517a220723ab663310 ADesigned)
			{
				return new TSTAMWaitForm(AOwner, Dummy, ADesigned);
			}
		}
		#endregion

	}
}
