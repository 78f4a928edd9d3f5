// MvCompanyDescriptionUnit (001): MetaTMvCompanyDescriptionModel.Instance as the planning frame passes it to the company
// description model's class methods (which take the class reference ie).
namespace MvCompanyDescriptionUnit
{
  partial class TMvCompanyDescriptionModel { partial class MetaTMvCompanyDescriptionModel { public static new ie Instance => ie.bpj; } }
}
