/*
 * Has no registrations of its own: its static constructor only forces the class constructors of
 * the VCL, row, frame-factory and cash-flow units it depends on, and then calls an empty
 * Initialization. It forces CashFlowVisualRows, and that unit's constructor forces this one back.
 * The two start in whichever order they are first touched, and the nested call into the one
 * already running returns at once on the same thread.
 */
using Borland.Vcl;
using CustomVisualRows.Units;
using RowAccountUnit.Units;
using RowFrameFactoryUnit.Units;
using Borland.Vcl.Units;
using RowUnit.Units;
using StorageTypes.Units;
using CustomRuntimeVisualRows.Units;
using Borland.Delphi;
using CustomDataRows.Units;
using CashFlowVisualRows.Units;
using CashFlowRows.Units;
using StorageEntryFactoryUnit.Units;
using AccountRowManagerXml.Units;
using DataModelTypes.Units;
using AccountRowModelManagerUnit.Units;
using AccountRowManagerTypes.Units;

namespace CashFlowVisualAdditionalRowFrameUnit.Units
{
		public sealed class CashFlowVisualAdditionalRowFrameUnit
			{
			static CashFlowVisualAdditionalRowFrameUnit()
				{
				// Its own constructor is already running here, so this call returns without
				// rerunning it.
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(CashFlowVisualAdditionalRowFrameUnit).TypeHandle);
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
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(CustomVisualRows.Units.CustomVisualRows).TypeHandle);
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(RowFrameFactoryUnit.Units.RowFrameFactoryUnit).TypeHandle);
				// If CashFlowVisualRows is the unit that triggered this constructor, this call
				// returns immediately. Its frame registrations then happen only after this
				// constructor has finished and control returns to it.
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(CashFlowVisualRows.Units.CashFlowVisualRows).TypeHandle);
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(CashFlowRows.Units.CashFlowRows).TypeHandle);
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.StdCtrls).TypeHandle);
				// These three units are named in full because no using directive here covers them.
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(MvModelViewControlsUnit.Units.MvModelViewControlsUnit).TypeHandle);
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(MvViewUnit.Units.MvViewUnit).TypeHandle);
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(MvModelUnit.Units.MvModelUnit).TypeHandle);
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TemplateCashFlowRows.Units.TemplateCashFlowRows).TypeHandle);
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(CustomDataRows.Units.CustomDataRows).TypeHandle);
				// Initialization is empty, so the only effect of this constructor is the
				// dependency setup done above.
				Initialization();
				}
			public static void Initialization()
				{
				}
			}
}
