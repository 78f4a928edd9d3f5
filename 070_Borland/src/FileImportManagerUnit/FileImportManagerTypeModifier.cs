/*
 * Declares an empty TUniqueTypeModifier subclass inside the FileImportManagerUnit namespace.
 */
namespace FileImportManagerUnit
{
    public class FileImportManagerTypeModifier : Borland.Delphi.TUniqueTypeModifier
    {
    }
}
