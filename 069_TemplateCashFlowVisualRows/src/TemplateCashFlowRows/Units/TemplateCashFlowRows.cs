namespace TemplateCashFlowRows.Units
{
		using Borland.Delphi.Units;
	using Borland.Vcl.Units;
	using RowUnit.Units;
	using System;
	using CustomTemplateRows.Units;
	using CustomDataRows.Units;
	using CashFlowRows.Units;
	using AccountRowManagerTypes.Units;
	using AccountRowManagerXml.Units;
	using AccountIntervalUnit.Units;
	using CashFlowVisualRows.Units;
	using CashFlowAddRowFormUnit.Units;

#if ROW_UNIT_REPEAT // repeats (empty shells) of the row classes built from their own files
	/// <summary>
	/// Класс для изменений остатков при дополнительной строке банковских счетов.
	/// </summary>
	[Serializable()]
	public partial class TCFTemplateChangeData
	{
	}
	/// <summary>
	/// Класс для банковских счетов при дополнительной строке банковских счетов.
	/// </summary>
	[Serializable()]
	public partial class TCFTemplateAccountsData
	{
	}
	/// <summary>
	/// Класс для строк шаблона ДДС.
	/// </summary>
	[Serializable()]
	public partial class TTemplateCashFlowRow : TCustomTemplateRow
	{
	}
	/// <summary>
	/// Класс для менеджера строк шаблона ДДС.
	/// </summary>
	[Serializable()]
	public partial class TTemplateCashFlowRowManager : TCustomTemplateRowManager
	{
	}
#endif
	/// <summary>
	/// Holder for this file's unit-level setup; the static constructor calls Initialization once,
	/// on first access to the type.
	/// </summary>
	sealed public class TemplateCashFlowRows
	{
		static TemplateCashFlowRows()
		{
			Initialization();
		}
		/// <summary>
		/// Empty; the template row and manager types, and the change and accounts data holders,
		/// need no registration at load. Frames for the visual rows are bound in the template
		/// visual rows file, not here.
		/// </summary>
		public static void Initialization()
		{
		}
	}
}
