namespace CashFlowVisualAccountsRowFrameUnit.Units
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
	using MvViewUnit.Units;
	using MvModelUnit.Units;
	using MvModelViewControlsUnit.Units;
	using AccountIntervalUnit.Units;

#if ROW_UNIT_REPEAT // repeat (empty shell) of the frame class built from its own file
		/// <summary>
	/// Компонент фрейм для строки банковских счетов теущего периода.
	/// </summary>
	[Serializable()]
	public partial class TCashFlowVisualAccountsRowFrame : TRowFrame
	{
	}
#endif
	/// <summary>
	/// Holder for this file's unit-level setup; the static constructor calls Initialization once,
	/// on first access to the type.
	/// </summary>
	sealed public class CashFlowVisualAccountsRowFrameUnit
	{
		static CashFlowVisualAccountsRowFrameUnit()
		{
			Initialization();
		}
		/// <summary>
		/// Empty, so this file does no registration; the frame is tied to its row type elsewhere,
		/// in the template rows file.
		/// </summary>
		public static void Initialization()
		{
		}
	}
}
