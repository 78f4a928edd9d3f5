/*
 * Holds no state: its static constructor initializes the VCL form units, RowAttributesFrameUnit,
 * RowFrameFactoryUnit and the row units, then calls an empty Initialization. It forms a cycle with
 * SplitAccountRowAttributeUnit, whose Initialization registers the split-account frame with
 * TRowFrameFactory.
 */
namespace SplitAccountRowFrameUnit.Units
{


	public sealed class SplitAccountRowFrameUnit
	{
		/// <summary>
		/// Empty; the split-account frame is registered by SplitAccountRowAttributeUnit, not here.
		/// </summary>
		public static void Initialization()
		{
		}

		static SplitAccountRowFrameUnit()
		{
			// Returns immediately, since this type's initializer is already running on this
			// thread.
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(SplitAccountRowFrameUnit).TypeHandle);
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Windows).TypeHandle);
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Messages).TypeHandle);
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Variants).TypeHandle);
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Graphics).TypeHandle);
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Controls).TypeHandle);
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Forms).TypeHandle);
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Dialogs).TypeHandle);
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(RowAttributesFrameUnit.Units.RowAttributesFrameUnit).TypeHandle);
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.StdCtrls).TypeHandle);
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(RowFrameFactoryUnit.Units.RowFrameFactoryUnit).TypeHandle);
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(CustomVisualRows.Units.CustomVisualRows).TypeHandle);
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(RowAttributeUnit.Units.RowAttributeUnit).TypeHandle);
			// If SplitAccountRowAttributeUnit started the chain, this call returns without running
			// its Initialization, so the split-account frame and attribute are not yet registered
			// when this constructor finishes. Otherwise that type registers both before this line
			// returns.
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(SplitAccountRowAttributeUnit.Units.SplitAccountRowAttributeUnit).TypeHandle);
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(AccountRows.Units.AccountRows).TypeHandle);
			// SplitAccountRowAttributeUnit runs CustomDataRows from its own dependency list, so by
			// this point CustomDataRows has already been initialized or is in progress on this
			// thread.
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(CustomDataRows.Units.CustomDataRows).TypeHandle);
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(RowUnit.Units.RowUnit).TypeHandle);
			SplitAccountRowFrameUnit.Initialization();
		}

	}
}
