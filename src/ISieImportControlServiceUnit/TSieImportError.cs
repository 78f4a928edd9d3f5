// TSieImportError.ClassType as 073's import-info view compares it: with a System.Type, exact class only.
namespace ISieImportControlServiceUnit
{
	partial class TSieImportError
	{
		public System.Type ClassType() => GetType();
	}
}
