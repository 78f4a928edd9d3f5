// CYVEVIAParserUnit.TTagParser: splits one settings line of the form <Name attr="...">Text</Name> into its tag
// name and its text (the word-processor defaults hold their values as such lines).
using System.Text.RegularExpressions;

namespace CYVEVIAParserUnit
{
    public class TTagParser
    {
        static readonly Regex Tag = new Regex(@"^\s*<(\w+)[^>]*?(/>|>(.*?)</\1>)\s*$", RegexOptions.Singleline);
        public string Name = "", Text = "";

        /// <summary>A line that is no tag gives an empty Name (callers then match no setting).</summary>
        public void ParseLine(string Line)
        {
            Match m = Tag.Match(Line ?? "");
            Name = m.Success ? m.Groups[1].Value : "";
            Text = m.Success ? m.Groups[3].Value : "";
        }

        public void Free() { }
    }
}

// The unit class of CYVEVIAParserUnit that its users' static constructors run (nothing to initialise).
namespace CYVEVIAParserUnit.Units { public sealed class CYVEVIAParserUnit { } }
