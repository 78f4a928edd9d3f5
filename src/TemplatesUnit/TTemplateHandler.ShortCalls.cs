// TemplatesUnit: TTemplateHandler's class methods called without the class reference (001's template forms call them so).
namespace TemplatesUnit
{
  partial class TTemplateHandler
  {
    public static string GetStandardTemplateFile(BaseAppStorageUnit.TBaseAppStorageUnit AppStorageUnit, TTemplate Template) => GetStandardTemplateFile(hj.bop, AppStorageUnit, Template);
    public static string GetTextOnSaveTemplateDlg(TTemplate Template) => GetTextOnSaveTemplateDlg(hj.bop, Template);
    public static string GetLawOfTemplate(BaseAppStorageUnit.TBaseAppStorageUnit AppStorageUnit, TTemplate Template) => GetLawOfTemplate(hj.bop, AppStorageUnit, Template);
    public static Borland.Vcl.TObjectList GetTemplateList(TTemplate TemplateType, string LawOfTemplate) => GetTemplateList(hj.bop, TemplateType, LawOfTemplate);
    public static bool GetMetaDataFromFile(string FileName, ref TTemplateMetaDataRec MetaData) => GetMetaDataFromFile(hj.bop, FileName, ref MetaData);
  }
}
