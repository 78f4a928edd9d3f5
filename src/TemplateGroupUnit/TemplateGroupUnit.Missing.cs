// 072: the members of a template group that TemplateGroup.cs calls and does not declare: a language looked up by
// its id, a language's file metadata by file name, and the group's metadata.xml (the group's metadata and each
// language with its template files), which TTemplateFileBase.WriteMetadata stores in the archive.
using Borland.Vcl;
using TemplateXml;
namespace TemplateGroupUnit
{
  public partial class TLanguage
  {
    public TFileMetadata FindFileMetadata(string Filename)
    {
      for (int i = 0; i < FFileList.Count; i++)
        if (Borland.Vcl.Units.SysUtils.SameText(((TFileMetadata)FFileList[i]).Filename, Filename)) return (TFileMetadata)FFileList[i];
      return null;
    }
    internal void Write(IXMLLanguageType XmlData)
    {
      XmlData.Lang = FId; XmlData.Text = FText;
      for (int i = 0; i < FFileList.Count; i++) ((TFileMetadata)FFileList[i]).Write(XmlData.Templates.Add());
    }
  }
  public partial class TTemplateGroup
  {
    internal TLanguage GetLanguage(string Language)
    {
      for (int i = 0; i < FLanguageList.Count; i++)
        if (Borland.Vcl.Units.SysUtils.SameText(GetLanguage(i).Id, Language)) return GetLanguage(i);
      return null;
    }
    internal TFileMetadata GetFileMetadata(string Language, int Index) { return GetLanguage(Language)[Index]; }
    public override void ExportMetadata(TStream Stream)
    {
      IXMLGroupTemplateType GroupTemplate = TemplateXml.Units.TemplateXml.NewGroupTemplate();
      Metadata.Write(GroupTemplate.Metadata);
      for (int i = 0; i < FLanguageList.Count; i++) GetLanguage(i).Write(GroupTemplate.Languages.Add());
      GroupTemplate.GetOwnerDocument().SaveToStream(Stream);
    }
  }
}
namespace TemplateFileBaseUnit
{
  public abstract partial class TTemplateFileBase { public void Free() { Borland.Delphi.TObjectHelper.Free(this); } }
}
