// Unit class of the system resource strings, which the first commit uses and does not declare; a
// string not in the repository is its key.
namespace CyveviaSystemStrings.Units
{
    public class CyveviaSystemStrings
    {
        public static readonly string InvalidSSNStr = "CyveviaSystemStrings:InvalidSSNStr";
        public static readonly string ChooseFolderStr = "CyveviaSystemStrings:ChooseFolderStr";
    }
}
