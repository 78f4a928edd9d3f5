namespace CustomTemplateVisualRows.Units
{
		using Borland.Delphi.Units;
	using CustomVisualRows.Units;
	using System;
	using CustomTemplateRows.Units;
	using CustomDataRows.Units;
	using RowUnit.Units;

#if ROW_UNIT_REPEAT // repeats (empty shells) of the row classes built from their own files
		/// <summary>
	/// Абстрактный класс для визуальных строк шаблона.
	/// </summary>
	[Serializable()]
	public abstract partial class TCustomTemplateVisualDataRow : TCustomVisualRow
	{
	}
	/// <summary>
	/// Абстрактный класс менеджера визуальных строк шаблона.
	/// </summary>
	[Serializable()]
	public abstract partial class TCustomTemplateVisualRowManager : TCustomVisualRowManager
	{
	}
#endif
	/// <summary>
	/// Holder for this file's unit-level setup; the static constructor runs Initialization once,
	/// before first use of the type.
	/// </summary>
	sealed public class CustomTemplateVisualRows
	{
		static CustomTemplateVisualRows()
		{
			Initialization();
		}
		/// <summary>
		/// Empty; the abstract row and manager types need no registration of their own.
		/// </summary>
		public static void Initialization()
		{
		}
	}
}
