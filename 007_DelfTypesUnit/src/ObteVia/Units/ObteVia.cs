using System;
using Borland.Delphi.Units;
using Borland.Vcl.Units;

namespace ObteVia.Units
{
	/// <summary>
	/// Математические функции.
	/// </summary>
	public sealed class ObteVia
	{
		/// <summary>
		/// максимальное кол-во цифр после запятой
		/// в типе extended
		/// </summary>
		public const System.Byte EpsilonDigits = 14;

        #region Nested type: TCyveviaMath

        /// <summary>
        /// Базовый класс для математических операций.
        /// Предоставляет ряд функций, которые используются в Delf
        /// </summary>
        public abstract class TCyveviaMath
        {
			#region protected section

			#endregion protected section
        }
        #endregion
	}
}
