// 043: TDictionaryElement, one dictionary entry (a source text and its translations, Values: language=target),
// read from and written to a TMX translation unit (one tuv per language); and TLocalizationDictionary's metaclass.
// LocalizationDictionaryUnit uses both and does not declare them.
using Borland.Delphi;
using Borland.Vcl;
namespace LocalizationDictionaryUnit
{
  public class TDictionaryElement
  {
    public string Source = "";
    public TStringList Translations = new TStringList();
    public TDictionaryElement() { }
    /// <summary>Reads a tu: the source-language tuv is the source, each other one a translation; new languages go to TargetLanguages.</summary>
    public TDictionaryElement(TMX_XML.IXMLTuType Tu, string SourceLanguage, TStrings TargetLanguages)
    {
      for (int I = 0; I < Tu.GetCount(); I++)
      {
        var Tuv = Tu[I];
        if (Tuv.Lang == SourceLanguage) { Source = Tuv.Seg; continue; }
        Translations.set_Values(Tuv.Lang, Tuv.Seg);
        if (TargetLanguages.IndexOf(Tuv.Lang) < 0) TargetLanguages.Add(Tuv.Lang);
      }
    }
    public void Save(TMX_XML.IXMLTuType Tu, string SourceLanguage)
    {
      var Tuv = Tu.Add(); Tuv.Lang = SourceLanguage; Tuv.Seg = Source;
      for (int I = 0; I < Translations.Count; I++)
      {
        Tuv = Tu.Add(); Tuv.Lang = Translations.get_Names(I); Tuv.Seg = Translations.get_ValueFromIndex(I);
      }
    }
    public void Free() { Translations.Free(); }
  }
  public partial class TLocalizationDictionary { public class MetaClass : __na21253d601aa31a4612b438b { public MetaClass() : base(typeof(TLocalizationDictionary)) { } } }
}
