using System;
using Borland.Delphi.Units;
using Borland.Vcl.Units;
using DelfTypesUnit.Units;

namespace DelfEncodedUnit.Units
{
	/// <summary>
	/// Парсит и собирает строку DelfEncode.
	/// </summary>
	public sealed class DelfEncodedUnit
	{
        #region Nested type: TEncodedParser

        /// <summary>
        /// Парсит строки типа DelfEncodedString.
        /// </summary>
        public sealed class TEncodedParser
        {
			#region public section

			//	true - продолжать получать список, false - прерывать опустошать
			/// <summary>
			/// Обработчик функции.
			/// </summary>
			/// <param name="aAttrKind"></param>
			/// <param name="aAttrName"></param>
			/// <param name="aAttrValue"></param>
			public delegate Boolean TSimpleListHandler(System.Char aAttrKind, string aAttrName, string aAttrValue);

			#endregion public section
        }
        #endregion

        #region Nested type: TEncodedStringBuilder

        /// <summary>
        /// Собирает строку DelfEncoded.
        /// </summary>
        public sealed class TEncodedStringBuilder
        {
			#region private section

			#endregion private section
        }
        #endregion
	}
}
