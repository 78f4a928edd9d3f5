/*
 * Declares an empty TUniqueTypeModifier subclass inside the FileImportLogFormUnit namespace.
 */
namespace FileImportLogFormUnit
{
    public class FileImportLogFormTypeModifier : Borland.Delphi.TUniqueTypeModifier
    {
    }
}
