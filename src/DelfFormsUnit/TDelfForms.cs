// DelfFormsUnit.TDelfForms.CreateRequiredForms: after a form instance is created, creates the forms that its
// "Requires" attribute lists (TRequiredFormList: groups that must each hold one existing form), leaving out
// the excluded forms; a group with none of its forms present gets its first form.
using DelfTypesUnit;

namespace DelfFormsUnit
{
  public partial class TDelfForms
  {
    public static bool CreateRequiredForms(string Package, int Root, string Form, int Instance, string ExcludedForms)
    {
      var L = new TRequiredFormList(GetRequiredForms(Package, Root, Form, Instance));
      try
      {
        L.RemoveExcludedForms(ExcludedForms);
        bool Result = true;
        for (int I = 0; Result && I < L.ANDListCount; I++)
          if (L.get_ORListCount(I) > 0 && !L.AtLeastOneORFormExists(Package, Root, I))
            Result = CreateForm(Package, Root, L[I, 0], NextFreeInstance(Package, Root, L[I, 0]));
        return Result;
      }
      finally { L.Free(); }
    }
  }
}
