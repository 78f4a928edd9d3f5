using Borland.Delphi;
using Borland.Delphi.Units;

namespace DelfResourceStringsUnit.Units
{
	/// <summary>
	/// Файл ресурсов, где хранятся строки
	/// представленные в виде констант
	/// </summary>
	public sealed class DelfResourceStringsUnit
	{
		/// <summary>
		/// Неизвестная ошибка в Delf.
		/// </summary>
		[TResourceKeyString] public const string DelfUnknownError = "DelfResourceStringsUnit:DelfUnknownError";

		/// <summary>
		/// Неподдерживаемые внешние Delf функции.
		/// </summary>
		[TResourceKeyString] public const string ExternalDelfFunctionNotSupported = "DelfResourceStringsUnit:ExternalDelfFunctionNotSupported";

		/// <summary>
		/// Ошибка получения данных.
		/// </summary>
		[TResourceKeyString] public const string DelfGetXField_DataException = "DelfResourceStringsUnit:DelfGetXField_DataException";

		/// <summary>
		/// Ошибка записи данных.
		/// </summary>
		[TResourceKeyString] public const string DelfSetXField_DataException = "DelfResourceStringsUnit:DelfSetXField_DataException";

		/// <summary>
		/// Неправильный путь.
		/// </summary>
		[TResourceKeyString] public const string InvalidPath_Exception = "DelfResourceStringsUnit:InvalidPath_Exception";

		/// <summary>
		/// Ошибка вызова "RegisterNatives".
		/// </summary>
		[TResourceKeyString] public const string sJniRegisterNativesFailure = "DelfResourceStringsUnit:sJniRegisterNativesFailure";

		/// <summary>
		/// Ошибка регистрации корневого пакета "mkroot".
		/// </summary>
		[TResourceKeyString] public const string sJniMkRootFailure = "DelfResourceStringsUnit:sJniMkRootFailure";

		/// <summary>
		/// Отсутствующий архив "Java".
		/// </summary>
		[TResourceKeyString] public const string sJavaArchiveMissing = "DelfResourceStringsUnit:sJavaArchiveMissing";

		/// <summary>
		/// Ошибка сохранения данных.
		/// </summary>
		[TResourceKeyString] public const string ErrorSavingDelfData = "DelfResourceStringsUnit:ErrorSavingDelfData";
	}
}
