// 015 MvDataProviderItemUnit: TMvDataProviderItem's field (named, not declared, in the first commit).
namespace MvDataProviderItemUnit
{
  public partial class TMvDataProviderItem { internal MvModelUnit.TModelManager FModelManager; }
}
