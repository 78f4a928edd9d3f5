using System;
using Borland.Delphi.Units;
using System;
using Borland.Vcl;
using Borland.Vcl.Units;
using DelfTypesUnit.Units;
using CYVEVIAMessagesUnit.Units;

namespace DelfExternalFunctionUnit.Units
{
	/// <summary>
	/// Внешние Delf функции.
	/// </summary>
	public sealed class DelfExternalFunctionUnit
	{
		static DelfExternalFunctionUnit()
		{
			// Exit cleanup is subscribed before the manager field is reset. Both happen once, on
			// first use of this class.
			AppDomain.CurrentDomain.ProcessExit += delegate { Finalization(); };
			Initialization();
		}

		/// <summary>
		/// Освобождает менеджер внешних функций.
		/// </summary>
		public static void Finalization()
		{
			// The manager is copied to an object local because FreeAndNil needs a ref object. The
			// cast back stores the result, null after freeing.
			object manager = TDelfExternalFunctionManager.FManager;
			SysUtils.FreeAndNil(ref manager);
			TDelfExternalFunctionManager.FManager = manager as TDelfExternalFunctionManager;
		}

		/// <summary>
		/// Сбрасывает менеджер внешних функций.
		/// </summary>
		public static void Initialization()
		{
			// The manager starts as null and is released at process exit only if something has
			// assigned it by then.
			TDelfExternalFunctionManager.FManager = null;
		}

        #region Nested type: IArrayBuilder

        /// <summary>
        /// Массивы.
        /// </summary>
        public interface IArrayBuilder
        {
            /// <summary>
            /// Размер массива.
            /// </summary>
            int Count { get; }

            /// <summary>
            /// Элемент массива.
            /// </summary>
            /// <param name="aI"></param>
            /// <returns></returns>
            string GetTupleValue(int aI);

            /// <summary>
            /// Добавляет элемент массива.
            /// </summary>
            /// <param name="aValue"></param>
            void AddTupleValue(string aValue);

            /// <summary>
            /// Вставляет значение элемента в указанный индекс.
            /// </summary>
            /// <param name="aIndex"></param>
            /// <param name="aValue"></param>
            void InsertTupleValue(int aIndex, string aValue);

            /// <summary>
            /// Удаляет элемент массива.
            /// </summary>
            /// <param name="aValue"></param>
            void DeleteTupleValue(string aValue);
        }
        #endregion

        #region Nested type: TArrayBuilderFactory

        /// <summary>
        /// Создает объект массива.
        /// </summary>
        public sealed class TArrayBuilderFactory
        {
			#region private section

			#endregion private section
        }
        #endregion

        #region Nested type: ITupleBuilder

        /// <summary>
        /// Кортежи.
        /// </summary>
        public interface ITupleBuilder
        {
            /// <summary>
            /// Each tuple builder exposes an array builder. The tuple's values are read and changed
            /// through its Count, Get, Add, Insert and Delete members.
            /// </summary>
            IArrayBuilder ArrayBuilder { get; }
        }
        #endregion

        #region Nested type: TupleBuilderFactory

        /// <summary>
        /// Создает объект кортежа.
        /// </summary>
        public sealed class TupleBuilderFactory
        {
			#region private section

			#endregion private section
        }
        #endregion

        #region Nested type: TDelfExternalParamAndResult

        /// <summary>
        /// Тип значения внешнего параметра и результата внешней функции.
        /// </summary>
        public enum TDelfExternalParamAndResult
        {
			/// <summary>
			/// The members take implicit values from 0 in this order. Adding one anywhere but the
			/// end changes the numbers of the members after it.
			/// </summary>
			AtOpNotLowerCase,
			AtOpNotLowerCaseFI,
			AtOpNotLowerCaseFL,
			AtOpAge,
			AtOpComparePersonalIDs,
			AtOpCheckParameters,
			AtOpCheckSiblings,
			AtOpGetPersonalID,
			AtOpValidateAddress,
			AtOpValidateName,
			AtOpValidateOrgNbr,
			AtOpCheckNameSpecialities,
			AtOpCheckNameSpecialities2,
			AtOpCheckPostalCode
        }
        #endregion

        #region Nested type: TDelfExternalFunction

        /// <summary>
        /// Внешняя функция.
        /// </summary>
        public sealed class TDelfExternalFunction
        {
			#region private section

			#endregion private section
        }
        #endregion

        #region Nested type: TDelfExternalFunctionEvent

        /// <summary>
        /// Обработчик события внешней функции.
        /// </summary>
        public delegate string TDelfExternalFunctionEvent(Object aSender, DelfExternalFunctionUnit.TDelfExternalFunction aFunction);


        /// <summary>
        /// Событие передачи отладочных данных внешней функции.
        /// </summary>
        public delegate string TDelfExternalFunctionDispatchDebugEvent(Object aSender, DelfExternalFunctionUnit.TDelfExternalFunction aFunction, string aDebugData);
        #endregion

        #region Nested type: TDelfExternalFunctionManager

        /// <summary>
        /// Управляет внешними Delf функциями.
        /// </summary>
        public sealed class TDelfExternalFunctionManager
        {
			#region private section

			/// <summary>
			/// This is a single shared manager per process, held in a static field and released by
			/// the unit's Finalization.
			/// </summary>
			internal static TDelfExternalFunctionManager FManager;

			#endregion private section
        }
        #endregion
	}
}
