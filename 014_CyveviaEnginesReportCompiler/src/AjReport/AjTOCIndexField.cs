namespace Cyvevia.Engines.ReportCompiler.AjReport
{
    /// <summary>
    /// Stores a service documents index field in memory as it's own class with an own clone function.
    /// </summary>
    public class AjTOCIndexField : AjText
    {
        // OpenOffice text
        public string textEntry;

        // level
        public int level;

        // Constructor:
        public AjTOCIndexField(AjParagraph parent, string aTextEntry, int aLevel):base(parent, aTextEntry)
        {
            // The text is kept here as well as in the base text object, so the table of contents
            // reads it from textEntry.
            textEntry = aTextEntry;
            level = aLevel;
        }// constructor

        // unique clone function.
        public object clone()
        {
            AjTOCIndexField text = new AjTOCIndexField(parentParagraph, textEntry, level);
            return text;
        }// clone
    }// AjTOCIndexField
}
