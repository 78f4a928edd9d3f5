// MvCompanyDescriptionUnit (001): the information-system model's class reference (iv.bpx) under the name that the
// routine description's application manager passes as Self to ApplicationGridFactory/GetApplicationGrid.
namespace MvCompanyDescriptionUnit
{
  partial class TInformationSystemCompanyDescriptionModel { public static class TApplicationGridMap { public static iv agmApplications => iv.bpx; } }
}
