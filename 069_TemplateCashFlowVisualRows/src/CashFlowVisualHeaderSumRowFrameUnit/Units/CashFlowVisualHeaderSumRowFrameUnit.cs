namespace CashFlowVisualHeaderSumRowFrameUnit.Units
{
		using Borland.Delphi.Units;
	using Borland.Vcl.Units;
	using CustomVisualRows.Units;
	using RowFrameFactoryUnit.Units;
	using CashFlowVisualRows.Units;
	using CashFlowRows.Units;
	using System;
	using Borland.Delphi;
	using Borland.Vcl;
	using Borland.Vcl.Design.DesignIntf;
	using Borland.Vcl.Design.DesignEditors;
	using AccountRowManagerTypes.Units;

#if ROW_UNIT_REPEAT // repeat (empty shell) of the frame class built from its own file
		/// <summary>
	/// Компонент фрейм для строки сальдо.
	/// </summary>
	[Serializable()]
	public partial class TCashFlowVisualHeaderSumRowFrame : TRowFrame
	{
	}
#endif
	/// <summary>
	/// Holder for this file's unit-level setup; the static constructor runs Initialization once,
	/// before first use of the type.
	/// </summary>
	sealed public class CashFlowVisualHeaderSumRowFrameUnit
	{
		static CashFlowVisualHeaderSumRowFrameUnit()
		{
			Initialization();
		}
		/// <summary>
		/// Empty, so loading this file registers nothing; the frame is hooked to its row type
		/// elsewhere.
		/// </summary>
		public static void Initialization()
		{
		}
	}
}
