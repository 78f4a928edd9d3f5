// MvCompanyDescriptionUnit (001): the shared instances that the class references' class constructors set and other units name.
namespace MvCompanyDescriptionUnit { partial class TCustomerKnowledgeDescriptionModel { partial class ja { internal static ja bqc; } } }
namespace MvCompanyDescriptionUnit { partial class TInformationSystemCompanyDescriptionModel { partial class iv { internal static iv bpx; } } }
namespace MvCompanyDescriptionUnit { partial class TMvCompanyDescriptionModel { partial class MetaTMvCompanyDescriptionModel { internal static MetaTMvCompanyDescriptionModel bpj; } } }
