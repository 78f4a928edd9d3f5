// MvCompanyDescriptionUnit: the class references in the other names callers give them (X.MetaTX, X.TMetaClass, X.MetaClass), each the class's own metaclass.
namespace MvCompanyDescriptionUnit
{
  partial class TMvCompanyDescriptionModel { public new class TMetaClass : global::MvCompanyDescriptionUnit.TMvCompanyDescriptionModel.ie { public static readonly new TMetaClass Instance = new TMetaClass(); } }
  partial class TInregularityAndErrorsCompanyDescriptionModel { public new class TMetaClass : global::MvCompanyDescriptionUnit.TInregularityAndErrorsCompanyDescriptionModel.kr { public static readonly new TMetaClass Instance = new TMetaClass(); } }
  partial class TBookkeepingPrinciplesCompanyDescriptionModel { public new class TMetaClass : global::MvCompanyDescriptionUnit.TBookkeepingPrinciplesCompanyDescriptionModel.ku { public static readonly new TMetaClass Instance = new TMetaClass(); } }
}
