/*
 * Empty holder class that declares no members for the import log form.
 */
namespace FileImportLogFormUnit.Units
{
	#region Units

	public sealed class FileImportLogFormUnit
	{
	}

	#endregion
}
