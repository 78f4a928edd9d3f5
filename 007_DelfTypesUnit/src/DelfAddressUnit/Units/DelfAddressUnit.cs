using Borland.Delphi.Units;
using Borland.Vcl.Units;
using DelfTypesUnit.Units;

namespace DelfAddressUnit.Units
{
	/// <summary>
	/// Основной интерфейс адреса.
	/// </summary>
	public sealed class DelfAddressUnit
	{
        #region Nested type: IDelfAddress

        /// <summary>
        /// Интерфейс адреса.
        /// </summary>
        public interface IDelfAddress
        {
        }
        #endregion

        #region Nested type: TDelfAddressFactory

        /// <summary>
        /// Фабрика создания объекта адреса.
        /// </summary>
        public sealed class TDelfAddressFactory
        {
			#region private section

			#endregion private section
        }
        #endregion
	}
}
