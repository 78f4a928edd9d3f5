namespace Cyvevia.Engines.ReportCompiler.AjReport
{
    /// <summary>
    /// Entry of a section in Table Of content view, contains level, title and bookmark.
    /// </summary>
    public class AjTableOfContentEntry
    {
        // Outline level
        public int level;

        // Title
        public string text;

        // Page number or page label
        public AjBookmark bookmark;
    }// AjTableOfContentEntry
}
