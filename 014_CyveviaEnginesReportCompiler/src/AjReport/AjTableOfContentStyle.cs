using System;

namespace Cyvevia.Engines.ReportCompiler.AjReport
{
    /// <summary>
    /// Contains a style name, the outline level it is matched to and an optional style to apply.
    /// </summary>
    public class AjTableOfContentStyle
    {
        public string name = "";

        // Outline level
        public int level;

        // OPTIONAL. Present in formatStyles list, and contains a new style to apply.
        public AjBaseTemplate style = null;

        public virtual bool Valid
        {
            get
            {
                // An empty name never matches, so a style without a name cannot pull any paragraph
                // into the table of contents.
                return name.Length > 0;
            }
        }


        /// <summary>
        /// Goes through the FontTemplate's inheritance to see if any matches this instance's style.
        /// Returns true if stylename match, or stylename match any of parents names.
        /// </summary>
        /// <param name="pt"></param>
        /// <returns></returns>
        public virtual bool paragraphStyleIsSimular(AjFontTemplate pt)
        {
            if (Valid)
            {
                // The template chain is walked upward until it runs out, so a style also matches
                // all paragraph styles derived from it.
                while (pt != null)
                {
                    if (name.Equals(pt.Name))
                        return true;
                    pt = pt.parentTemplate;
                }// while
            }
            return false;
        }// paragraphStyleIsSimular
    }// AjTableOfContentStyle
}
