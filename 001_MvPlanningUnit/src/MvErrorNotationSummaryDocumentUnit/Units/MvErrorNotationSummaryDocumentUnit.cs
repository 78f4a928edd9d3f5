/*
 * Defines string constants: the error-notation base name and seven entry names for a caption, help
 * text, description, note and three conclusion entries.
 */
namespace MvErrorNotationSummaryDocumentUnit.Units
{
    public sealed class MvErrorNotationSummaryDocumentUnit
    {
        public const string CErrorBaseModel = "error-notation";

        public const string CCaption_label = "caption-label";
        public const string CHelptext_memo = "helptext-memo";
        public const string CDescriptiontext_memo = "descriptiontext-memo";
        /// <summary>
        /// Its value is note, without the -memo suffix that the other memo names carry.
        /// </summary>
        public const string CNote_memo = "note";
        public const string CAdd_to_pm_conclusion = "add-to-pm-conclusion";
        public const string CAdd_to_letter_conclusion = "add-to-letter-conclusion";
        public const string CAdd_to_modified_conclusion = "add-to-modified-conclusion";
    }
}
