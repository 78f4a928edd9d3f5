namespace TemplateCashFlowVisualRows.Units
{
		using Borland.Delphi.Units;
	using RowUnit.Units;
	using CustomDataRows.Units;
	using CustomVisualRows.Units;
	using CustomTemplateVisualRows.Units;
	using CustomTemplateRows.Units;
	using AccountRowManagerTypes.Units;
	using Borland.Vcl.Units;
	using TemplateCashFlowRows.Units;
	using RowFrameFactoryUnit.Units;
	using CashFlowRows.Units;
	using CashFlowVisualHeaderRowFrameUnit.Units;
	using CashFlowVisualHeaderSumRowFrameUnit.Units;
	using CashFlowVisualManualEntryRowFrameUnit.Units;
	using CashFlowVisualChangeRowFrameUnit.Units;
	using CashFlowVisualAccountsRowFrameUnit.Units;
	using CashFlowVisualAdditionalRowFrameUnit.Units;
	using System;
	using CashFlowVisualRows.Units;

#if ROW_UNIT_REPEAT // repeats (empty shells) of the row classes built from their own files
		/// <summary>
	/// Абстрактный класс для визуальных строк шаблона ДДС.
	/// </summary>
	[Serializable()]
	public abstract partial class TTemplateCashFlowVisualRow : TCustomTemplateVisualDataRow
	{
	}
	/// <summary>
	/// Класс ряда шапки таблицы для визуальных строк шаблона ДДС.
	/// </summary>
	[Serializable()]
	public partial class TTemplateCashFlowVisualHeaderRow : TTemplateCashFlowVisualRow
	{
	}
	/// <summary>
	/// Класс ряда сальдо на конец/ начало периода для визуальных строк шаблона ДДС.
	/// </summary>
	[Serializable()]
	public partial class TTemplateCashFlowVisualHeaderSumRow : TTemplateCashFlowVisualRow
	{
	}
	/// <summary>
	/// Класс ряда таблицы DataSet для визуальных строк шаблона ДДС.
	/// </summary>
	[Serializable()]
	public partial class TTemplateCashFlowVisualContentRow : TTemplateCashFlowVisualRow
	{
	}
	/// <summary>
	/// Класс ряда ручного ввода значений для визуальных строк шаблона ДДС.
	/// </summary>
	[Serializable()]
	public partial class TTemplateCashFlowVisualManualEntryRow : TTemplateCashFlowVisualRow
	{
	}
	/// <summary>
	/// Класс ряда изменений разделов дохода и расхода для визуальных строк шаблона ДДС.
	/// </summary>
	[Serializable()]
	public partial class TTemplateCashFlowVisualChangeRow : TTemplateCashFlowVisualRow
	{
	}
	/// <summary>
	/// Класс ряда банковских счетов текущего периода для визуальных строк шаблона ДДС.
	/// </summary>
	[Serializable()]
	public partial class TTemplateCashFlowVisualAccountsRow : TTemplateCashFlowVisualRow
	{
	}
	/// <summary>
	/// Класс ряда дополнительных данных для визуальных строк шаблона ДДС.
	/// </summary>
	[Serializable()]
	public partial class TTemplateCashFlowVisualAdditionalRow : TTemplateCashFlowVisualRow
	{
	}
	/// <summary>
	/// Класс менеджера визуальных строк шаблона.
	/// </summary>
	[Serializable()]
	public partial class TTemplateCashFlowVisualRowManager : TCustomTemplateVisualRowManager
	{
	}
#endif
	sealed public class TemplateCashFlowVisualRows
	{
		/// <summary>
		/// The finalization handler is added before Initialization runs, so the unregister pass is
		/// queued at unit shutdown whenever registration takes place.
		/// </summary>
		static TemplateCashFlowVisualRows()
		{
			Borland.Delphi.Units.System.AddFinalization(new Borland.Delphi._FinalizeHandler(Finalization));
			Initialization();
		}
		/// <summary>
		/// Removes every frame binding made by Initialization, under the same factory kind and row
		/// types. Header, header-sum, manual-entry, change, accounts and additional rows are
		/// covered: six entries, matching the six registrations. The content row is neither
		/// registered nor unregistered here. A row type added to Initialization needs a matching
		/// line here, or its binding stays in the factory after shutdown.
		/// </summary>
		public static void Finalization()
		{
			global::RowFrameFactoryUnit.TRowFrameFactory.UnregisterFrame(global::RowFrameFactoryUnit.TRowFrameFactory.r.oc, TTemplateCashFlowVisualHeaderRow.TTemplateCashFlowVisualHeaderRowMeta.sk);
			global::RowFrameFactoryUnit.TRowFrameFactory.UnregisterFrame(global::RowFrameFactoryUnit.TRowFrameFactory.r.oc, TTemplateCashFlowVisualHeaderSumRow.TTemplateCashFlowVisualHeaderSumRowMeta.sl);
			global::RowFrameFactoryUnit.TRowFrameFactory.UnregisterFrame(global::RowFrameFactoryUnit.TRowFrameFactory.r.oc, TTemplateCashFlowVisualManualEntryRow.TTemplateCashFlowVisualManualEntryRowMeta.so);
			global::RowFrameFactoryUnit.TRowFrameFactory.UnregisterFrame(global::RowFrameFactoryUnit.TRowFrameFactory.r.oc, TTemplateCashFlowVisualChangeRow.TTemplateCashFlowVisualChangeRowMeta.sp);
			global::RowFrameFactoryUnit.TRowFrameFactory.UnregisterFrame(global::RowFrameFactoryUnit.TRowFrameFactory.r.oc, TTemplateCashFlowVisualAccountsRow.TTemplateCashFlowVisualAccountsRowMeta.sq);
			global::RowFrameFactoryUnit.TRowFrameFactory.UnregisterFrame(global::RowFrameFactoryUnit.TRowFrameFactory.r.oc, TTemplateCashFlowVisualAdditionalRow.TTemplateCashFlowVisualAdditionalRowMeta.sr);
		}
		/// <summary>
		/// Binds each template cash-flow row type to the frame class that draws it, under the
		/// rfCTTemplateVisual factory kind. Each row type maps to exactly one frame, for example
		/// the header-sum row to TCashFlowVisualHeaderSumRowFrame. The content row has no frame
		/// bound here. Each line here must be paired with an UnregisterFrame call in Finalization.
		/// </summary>
		public static void Initialization()
		{
			// Both arguments are metaclass instances, not objects, so the factory can create the
			// frame for a row of this type later.
			global::RowFrameFactoryUnit.TRowFrameFactory.RegisterFrame(global::RowFrameFactoryUnit.TRowFrameFactory.r.oc, TTemplateCashFlowVisualHeaderRow.TTemplateCashFlowVisualHeaderRowMeta.sk, global::CashFlowVisualHeaderRowFrameUnit.TCashFlowVisualHeaderRowFrame.ej.ss);
			global::RowFrameFactoryUnit.TRowFrameFactory.RegisterFrame(global::RowFrameFactoryUnit.TRowFrameFactory.r.oc, TTemplateCashFlowVisualHeaderSumRow.TTemplateCashFlowVisualHeaderSumRowMeta.sl, global::CashFlowVisualHeaderSumRowFrameUnit.TCashFlowVisualHeaderSumRowFrame.ek.st);
			global::RowFrameFactoryUnit.TRowFrameFactory.RegisterFrame(global::RowFrameFactoryUnit.TRowFrameFactory.r.oc, TTemplateCashFlowVisualManualEntryRow.TTemplateCashFlowVisualManualEntryRowMeta.so, global::CashFlowVisualManualEntryRowFrameUnit.TCashFlowVisualManualEntryRowFrame.el.su);
			global::RowFrameFactoryUnit.TRowFrameFactory.RegisterFrame(global::RowFrameFactoryUnit.TRowFrameFactory.r.oc, TTemplateCashFlowVisualChangeRow.TTemplateCashFlowVisualChangeRowMeta.sp, global::CashFlowVisualChangeRowFrameUnit.TCashFlowVisualChangeRowFrame.em.sv);
			global::RowFrameFactoryUnit.TRowFrameFactory.RegisterFrame(global::RowFrameFactoryUnit.TRowFrameFactory.r.oc, TTemplateCashFlowVisualAccountsRow.TTemplateCashFlowVisualAccountsRowMeta.sq, global::CashFlowVisualAccountsRowFrameUnit.TCashFlowVisualAccountsRowFrame.en.sw);
			global::RowFrameFactoryUnit.TRowFrameFactory.RegisterFrame(global::RowFrameFactoryUnit.TRowFrameFactory.r.oc, TTemplateCashFlowVisualAdditionalRow.TTemplateCashFlowVisualAdditionalRowMeta.sr, global::CashFlowVisualAdditionalRowFrameUnit.TCashFlowVisualAdditionalRowFrame.eo.sx);
		}
	}
}
