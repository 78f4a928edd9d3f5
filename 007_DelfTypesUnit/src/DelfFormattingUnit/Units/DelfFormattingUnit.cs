using System;
using Borland.Delphi.Units;
using System;
using Borland.Vcl.Units;
using DelfAttributesUnit.Units;

namespace DelfFormattingUnit.Units
{
	/// <summary>
	/// Преобразовывает строковое значение аттрибута в соответствии
	/// с его типом.
	/// </summary>
	public sealed class DelfFormattingUnit
	{
		/// <summary>
		/// The first touch of this class subscribes the release to ProcessExit before resetting the
		/// singleton. The release therefore runs once at shutdown, never earlier.
		/// </summary>
		static DelfFormattingUnit()
		{
			// The handler is attached only here, so a singleton created before this class is first
			// used is still released at exit.
			AppDomain.CurrentDomain.ProcessExit += delegate { Finalization(); };
			Initialization();
		}

		/// <summary>
		/// Освобождает настройки форматирования.
		/// </summary>
		public static void Finalization()
		{
			// FreeAndNil takes a ref object, so the typed field is copied to a local, freed, and
			// then written back. Assigning through "as" keeps the field typed; after the free it
			// holds null.
			object singleton = TDelfFormatSettings.FSingleton;
			SysUtils.FreeAndNil(ref singleton);
			TDelfFormatSettings.FSingleton = singleton as TDelfFormatSettings;
		}

		/// <summary>
		/// Сбрасывает настройки форматирования.
		/// </summary>
		public static void Initialization()
		{
			// The singleton starts as null. Whatever creates it later must store it here so that
			// Finalization releases it.
			TDelfFormatSettings.FSingleton = null;
		}

        #region Nested type: TDelfFormatSettings

        /// <summary>
        /// Настойки форматирования.
        /// </summary>
        public sealed class TDelfFormatSettings
        {
			internal static TDelfFormatSettings FSingleton;

			#region Nested type: TCharCaseOption

			/// <summary>
			/// Варианты преобразований регистра символа.
			/// 	UpperCase - в верхний регистр.
			/// 	LowerCase - в нижний регистр.
			/// 	Capitalize - первый символ в верхний регистр.
			/// 	IgnoreCase - не преобразуется.
			/// </summary>
			public enum TCharCaseOption
			{
				/// <summary>
				/// The order gives the numeric values 0 to 3. Inserting a member in the middle
				/// shifts any value that was stored as a number.
				/// </summary>
				UpperCase,
				LowerCase,
				Capitalize,
				IgnoreCase
			}
			#endregion
        }
        #endregion

        #region Nested type: TDelfFormatting

        public sealed class TDelfFormatting
        {
        }
        #endregion
	}
}
