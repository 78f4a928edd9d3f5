// AuditPrint (001): TAttachment reads its fields through get_ methods (the Delphi accessors); 040's IAttachment
// names them as properties, which these explicit members map onto the accessors.
namespace AuditPrint
{
  partial class TAttachment
  {
    string ReportTypesUnit.IAttachment.Caption => get_Caption();
    string ReportTypesUnit.IAttachment.FilePath => get_FilePath();
    ReportTypesUnit.TAttachmentType ReportTypesUnit.IAttachment.AttachmentType => get_AttachmentType();
  }
}
