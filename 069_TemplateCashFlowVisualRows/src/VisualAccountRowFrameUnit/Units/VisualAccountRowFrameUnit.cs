/*
 * Initializes, on first use, the units the visual account row frame relies on. These are the VCL
 * form and control units, the row attributes frame, the row frame factory, the visual-row,
 * account-row, interval, row and runtime visual-row units, and the row account unit. They run in
 * the listed order, and then yg, whose body is empty, is called.
 */
using System.Runtime.CompilerServices;
using Borland.Delphi;
using Borland.Delphi.Units;
using Borland.Vcl.Units;
using RowUnit.Units;
using RowAttributeUnit.Units;
using RowAttributesFrameUnit.Units;
using CustomVisualRows.Units;
using RowFrameFactoryUnit.Units;
using AccountRowIntervalUnit.Units;
using AccountRows.Units;
using AccountVisualRows.Units;
using AccountIntervalUnit.Units;
using RowAccountUnit.Units;
using CustomRuntimeVisualRows.Units;
namespace VisualAccountRowFrameUnit.Units
{
	public sealed class VisualAccountRowFrameUnit
	{
		static VisualAccountRowFrameUnit()
		{
			RuntimeHelpers.RunClassConstructor(typeof(VisualAccountRowFrameUnit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Windows).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Messages).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Variants).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Graphics).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Controls).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Forms).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Dialogs).TypeHandle);
			// RowAttributesFrameUnit is started before the frame factory and the account-row
			// units, so its own Mv and attribute dependencies are in place before those run. Later
			// entries that it already initialized, such as RowAttributeUnit and CustomVisualRows,
			// do nothing.
			RuntimeHelpers.RunClassConstructor(typeof(RowAttributesFrameUnit.Units.RowAttributesFrameUnit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.StdCtrls).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(RowFrameFactoryUnit.Units.RowFrameFactoryUnit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(CustomVisualRows.Units.CustomVisualRows).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(RowAttributeUnit.Units.RowAttributeUnit).TypeHandle);
			// AccountRows and AccountVisualRows are also listed by AccountRowModelManagerUnit.
			// Each one runs at most once, whichever of the two classes reaches it first.
			RuntimeHelpers.RunClassConstructor(typeof(AccountRows.Units.AccountRows).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(AccountVisualRows.Units.AccountVisualRows).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(AccountRowIntervalUnit.Units.AccountRowIntervalUnit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(RowUnit.Units.RowUnit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(CustomRuntimeVisualRows.Units.CustomRuntimeVisualRows).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(RowAccountUnit.Units.RowAccountUnit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(AccountIntervalUnit.Units.AccountIntervalUnit).TypeHandle);
			VisualAccountRowFrameUnit.yg();
		}

		public static void yg()
		{
		}

		/// <summary>
		/// Private and static, so the typed field below is reachable only from inside this class.
		/// </summary>
		private static class UnitTypes
		{
			private static TVisualAccountRowFrame TVisualAccountRowFrame;
		}
	}
}
