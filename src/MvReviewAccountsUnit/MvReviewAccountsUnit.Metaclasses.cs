// MvReviewAccountsUnit (001): the review-accounts models name their class references X.MetaClass (Instance, and
// the class methods' Self, which the views pass as th); each is the class's own metaclass (th, tg, ti, tj).
namespace MvReviewAccountsUnit
{
  partial class TMvReviewAccountsModel
  {
    public new class MetaClass : th { public static readonly MetaClass Instance = new MetaClass(); }
    public static void LoadTemplateFile(th Self, string TemplateName, MvModelUnit.TMd FormMd) => LoadTemplateFile(MetaClass.Instance, TemplateName, FormMd);
    public static TMvReviewAccountsModel GetReviewAccountsModel(th Self, BaseAppStorageUnit.TBaseAppStorageUnit AppStorageUnit, string aYear, string FormId) => GetReviewAccountsModel(MetaClass.Instance, AppStorageUnit, aYear, FormId);
  }
  partial class TMvReviewAccountsHeadModel { public new class MetaClass : tg { public static readonly new MetaClass Instance = new MetaClass(); } }
  partial class TMvReviewAccountsMModel { public new class MetaClass : ti { public static readonly new MetaClass Instance = new MetaClass(); } }
  partial class TMvReviewAccounts_Model { public new class MetaClass : tj { public static readonly new MetaClass Instance = new MetaClass(); } }
}
