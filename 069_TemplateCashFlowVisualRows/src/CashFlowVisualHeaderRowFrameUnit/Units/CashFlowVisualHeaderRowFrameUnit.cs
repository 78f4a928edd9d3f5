/*
 * Prepares the cash-flow visual header row frame unit on first use. The static constructor forces
 * the static constructors of the VCL units and of the visual-row, row-frame-factory, cash-flow and
 * data-row units, in the listed order, then calls yj. yj has an empty body, so unlike
 * AccountRowModelManagerUnit this class makes no registration of its own.
 */
using System.Runtime.CompilerServices;
using Borland.Delphi;
using Borland.Delphi.Units;
using Borland.Vcl.Units;
using CustomVisualRows.Units;
using RowFrameFactoryUnit.Units;
using CashFlowVisualRows.Units;
using CashFlowRows.Units;
using CustomDataRows.Units;
namespace CashFlowVisualHeaderRowFrameUnit.Units
{
	public sealed class CashFlowVisualHeaderRowFrameUnit
	{
		static CashFlowVisualHeaderRowFrameUnit()
		{
			RuntimeHelpers.RunClassConstructor(typeof(CashFlowVisualHeaderRowFrameUnit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
			// A unit already initialized elsewhere is skipped here, so this order matters only for
			// units this call is the first to touch.
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Windows).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Messages).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Variants).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Graphics).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Controls).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Forms).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Dialogs).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(CustomVisualRows.Units.CustomVisualRows).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(RowFrameFactoryUnit.Units.RowFrameFactoryUnit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(CashFlowVisualRows.Units.CashFlowVisualRows).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(CashFlowRows.Units.CashFlowRows).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.StdCtrls).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(CustomDataRows.Units.CustomDataRows).TypeHandle);
			CashFlowVisualHeaderRowFrameUnit.yj();
		}

		public static void yj()
		{
		}

		/// <summary>
		/// Private and static, so the typed field below is reachable only from inside this class.
		/// </summary>
		private static class UnitTypes
		{
			private static TCashFlowVisualHeaderRowFrame TCashFlowVisualHeaderRowFrame;
		}
	}
}
