/*
 * Declares a serializable partial form shell and a unit holder whose static constructor runs
 * Initialization once, on first access to the type; Initialization is empty, so loading this file
 * registers nothing.
 */
namespace CashFlowAddRowFormUnit.Units
{
		using Borland.Delphi.Units;
	using Borland.Vcl.Units;
	using CustomVisualRows.Units;
	using System;
	using Borland.Delphi;
	using Borland.Vcl;
	using Borland.Vcl.Design.DesignIntf;
	using Borland.Vcl.Design.DesignEditors;
	using CashFlowVisualHeaderRowFrameUnit.Units;
	using CashFlowVisualHeaderSumRowFrameUnit.Units;
	using CashFlowVisualManualEntryRowFrameUnit.Units;
	using CashFlowVisualChangeRowFrameUnit.Units;
	using CashFlowVisualAccountsRowFrameUnit.Units;
	using CashFlowVisualAdditionalRowFrameUnit.Units;
	using CashFlowRows.Units;
	using CashFlowVisualRows.Units;
	using TemplateCashFlowVisualRows.Units;
	using TemplateCashFlowRows.Units;

		/// <summary>
	/// Класс формы добавления строки выбранного типа.
	/// </summary>
	[Serializable()]
	public partial class TCashFlowAddRowForm : TForm
	{
	}
	sealed public class CashFlowAddRowFormUnit
	{
		/// <summary>
		/// The runtime runs this at most once, before the type is first used.
		/// </summary>
		static CashFlowAddRowFormUnit()
		{
			Initialization();
		}
		/// <summary>
		/// Public but empty, so calling it again has no effect.
		/// </summary>
		public static void Initialization()
		{
		}
	}
}
