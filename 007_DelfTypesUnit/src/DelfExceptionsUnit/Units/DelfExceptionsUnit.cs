using System;
using Borland.Delphi.Units;
using Borland.Vcl.Units;
using DelfTypesUnit.Units;

namespace DelfExceptionsUnit.Units
{
	/// <summary>
	/// Все исключения выдаваемые Delf.
	/// </summary>
	public sealed class DelfExceptionsUnit
	{
        #region Nested type: EDelfException

        /// <summary>
        /// Базовый класс для исключения в Delf.
        /// </summary>
        public class EDelfException : Exception
        {
			#region protected section

			#endregion protected section

			#region public section

			#endregion public section
        }
        #endregion

        #region Nested type: EDelfUnknownException

        /// <summary>
        /// Неизвестное исключение в Delf.
        /// </summary>
        public class EDelfUnknownException : EDelfException
        {
			#region public section

			#endregion public section
        }
        #endregion

        #region Nested type: EDelfGetDataException

        /// <summary>
        /// Исключение получения данных из Delf.
        /// </summary>
        public sealed class EDelfGetDataException : EDelfException
        {
			#region public section

			#endregion public section
        }
        #endregion

        #region Nested type: EDelfSetDataException

        /// <summary>
        /// Исключение записи данных в Delf.
        /// </summary>
        public sealed class EDelfSetDataException : EDelfException
        {
			#region public section

			#endregion public section
        }
        #endregion
	}
}
