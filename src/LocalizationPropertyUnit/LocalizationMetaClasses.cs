// 043: the metaclasses (class references) that the localization units name and do not declare: TXliffData.v,
// TLocalizationProperty.MetaClass / u (with its virtual constructor FromXML and singleton bk),
// TLocalizationPropertyList.w, TUpdateFromDictionaryForm.MetaClass.
using Borland.Delphi;
namespace LocalizationPropertyUnit
{
  public partial class TXliffData { public class v : __na21253d601aa31a4612b438b { public v() : base(typeof(TXliffData)) { } } }
  public partial class TLocalizationProperty
  {
    public class MetaClass : __na21253d601aa31a4612b438b
    {
      public MetaClass() : base(typeof(TLocalizationProperty)) { }
      /// <summary>Virtual constructor: a property read from a trans-unit.</summary>
      public virtual object FromXML(XLIFF_XML.IXMLTransUnitType TransUnit) { return new TLocalizationProperty(TransUnit); }
    }
    public class u : MetaClass { public static readonly u bk = new u(); }
  }
  public partial class TLocalizationPropertyList { public class w : __na21253d601aa31a4612b438b { public w() : base(typeof(TLocalizationPropertyList)) { } } }
}
namespace UpdateFromDictionaryFormUnit
{
  public partial class TUpdateFromDictionaryForm
  {
    public class MetaClass : __na21253d601aa31a4612b438b { public static new readonly MetaClass Instance = new MetaClass(); public MetaClass() : base(typeof(TUpdateFromDictionaryForm)) { } }
  }
}
