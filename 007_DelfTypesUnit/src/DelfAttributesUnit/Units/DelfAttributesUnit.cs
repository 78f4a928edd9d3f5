using Borland.Delphi.Units;
using Borland.Vcl.Units;
using DelfTypesUnit.Units;

namespace DelfAttributesUnit.Units
{
	/// <summary>
	/// Аттрибуты в Delf.
	/// </summary>
	public sealed class DelfAttributesUnit
	{
        #region Nested type: TDelfAttributeKind

        /// <summary>
        /// Типы аттрибутов.
        /// </summary>
        public enum TDelfAttributeKind
        {
			/// <summary>
			/// Произвольное значение аттрибута.
			/// </summary>
			AttrKindText,

			/// <summary>
			/// Аттрибут цвета.
			/// </summary>
			AttrKindColor,

			/// <summary>
			/// Аттрибут подсказки.
			/// </summary>
			AttrKindTooltip,

			/// <summary>
			/// Аттрибут навигации.
			/// </summary>
			AttrKindNavigation,

			/// <summary>
			/// Аттрибут выбора текста. Значение выбирается из списка.
			/// </summary>
			AttrKindBoolText,

			/// <summary>
			/// Аттрибут-распознователь ключевой операции.
			/// </summary>
			AttrKindKeyOperation,

			/// <summary>
			/// Аттрибут-фильтр.
			/// </summary>
			AttrKindFilter
        }

        #endregion

        #region Nested type: TDelfAttributes

        /// <summary>
        /// Хранилище аттрибутов.
        /// </summary>
        public sealed class TDelfAttributes
        {
			#region protected section

			#endregion protected section

			#region public section

			#endregion public section
        }
        #endregion
	}
}
