using ReportTypesUnit;
using Borland.Vcl;

namespace AuditPrint
{
    /// <summary>
    /// Immutable description of a report attachment; the fields are set once in the constructor and
    /// only read afterwards.
    /// </summary>
    public partial class TAttachment : IAttachment
    {
        internal string FCaption;
        internal string FFilePath;
        internal string FUrl;
        internal TAttachmentType FAttachmentType;

        // function get_Caption(): string;
        public string get_Caption()
        {
            return FCaption;
        }

        // function get_FilePath(): string;
        public string get_FilePath()
        {
            return FFilePath;
        }

        // function get_AttachmentType(): TAttachmentType;
        public TAttachmentType get_AttachmentType()
        {
            return FAttachmentType;
        }

        // function get_UrlPath(): string;
        public string get_UrlPath()
        {
            return FUrl;
        }

        // constructor Create(const Caption: string; const FilePath: string; const Url: string; AttachmentType: TAttachmentType);
        public TAttachment(string Caption, string FilePath, string Url, TAttachmentType AttachmentType)
        {
            FCaption = Caption;
            FFilePath = FilePath;
            FUrl = Url;
            FAttachmentType = AttachmentType;
        }

        // property Url: string read get_UrlPath;
        [System.ComponentModel.Browsable(false)]
        public string Url
        {
            // Url is an alias for get_UrlPath and returns the same stored string.
            get { return get_UrlPath(); }
        }

    }
}
