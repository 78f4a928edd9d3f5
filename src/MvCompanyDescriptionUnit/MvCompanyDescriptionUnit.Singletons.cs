// MvCompanyDescriptionUnit (001): the shared instances that the class references' class constructors set and other units name.
namespace MvCompanyDescriptionUnit { partial class TMvCompanyDescriptionModel { partial class MetaTMvCompanyDescriptionModel { internal static MetaTMvCompanyDescriptionModel bpj; } } }
