/*
 * Runs, on first use and in the listed order, the static constructors of the VCL form and control
 * units, the Mv view, model, endless-control and model-view-control units, Grids, the row
 * attribute unit, CustomVisualRows and StrUtils. It then calls yc, whose body is empty.
 */
using System.Runtime.CompilerServices;
using Borland.Delphi;
using Borland.Delphi.Units;
using Borland.Vcl.Units;
using MvViewUnit.Units;
using MvModelUnit.Units;
using MvEndlessControlUnit.Units;
using RowAttributeUnit.Units;
using MvModelViewControlsUnit.Units;
using CustomVisualRows.Units;
namespace RowAttributesFrameUnit.Units
{
	public sealed class RowAttributesFrameUnit
	{
		static RowAttributesFrameUnit()
		{
			// Naming its own type returns immediately, because this initializer is already running
			// on the current thread.
			RuntimeHelpers.RunClassConstructor(typeof(RowAttributesFrameUnit).TypeHandle);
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
			// VisualAccountRowFrameUnit and VisualDataRowFrameUnit both list this unit. Whichever
			// of them initializes first triggers these Mv and attribute units through this class,
			// and the other finds them already done.
			RuntimeHelpers.RunClassConstructor(typeof(MvViewUnit.Units.MvViewUnit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(MvModelUnit.Units.MvModelUnit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Grids).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(MvEndlessControlUnit.Units.MvEndlessControlUnit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(RowAttributeUnit.Units.RowAttributeUnit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.StdCtrls).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(MvModelViewControlsUnit.Units.MvModelViewControlsUnit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(CustomVisualRows.Units.CustomVisualRows).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.StrUtils).TypeHandle);
			RowAttributesFrameUnit.yc();
		}
		
		public static void yc()
		{
		}
		
		/// <summary>
		/// Private and static, so the typed field below is reachable only from inside this class.
		/// </summary>
		private static class UnitTypes
		{
			private static TRowAttributesFrame TRowAttributesFrame;
		}
	}
}
