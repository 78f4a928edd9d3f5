// MvNavigationTreeUnit (001): the word-processor item's constructors from a document or a document template, which its class
// reference (restated in ReportNameFormUnit.Metaclasses.cs) calls. The item keeps what GetModels reads back: a document's identifier
// (wmtWp) or a template's TemplateDocIdGuid (wmtWpDocTemplate).
namespace MvNavigationTreeUnit
{
  partial class TWpItemMd
  {
    public TWpItemMd(WordProcessorModelUnit.TWordProcessorModel WpModel) : this()
    {
      FWpId = Borland.Vcl.Units.SysUtils.IntToStr(WpModel.Identifier); FWpMdType = TWpMdType.wmtWp;
    }
    public TWpItemMd(DocumentGeneratorModelUnit.TDocumentGeneratorModel DgdModel) : this()
    {
      FWpId = AuditWpRoutinesUnit.TWpRoutines.GetWpTemplateAttribute(DgdModel).TemplateDocIdGuid; FWpMdType = TWpMdType.wmtWpDocTemplate;
    }
  }
}
