// 050's class references (metaclass instances) that the first commit's *.2.cs halves assign and use but declare nowhere,
// and the CreateNew constructor that TLicenseExpiredExceptionForm's class reference calls.
namespace CaseLimiterDeleteFormUnit { public partial class TCaseLimiterDeleteForm { public static TCaseLimiterDeleteFormClass aj; } }
namespace CaseLimiterFormUnit { public partial class TCaseLimiterForm { public static TCaseLimiterFormClass al; } }
namespace CaseLimiterUnit { public partial class TCaseLimiter { public static TCaseLimiterClass ak; } }
namespace CertificateModuleInfoUnit { public partial class TCertificateModuleInfo { public static TCertificateModuleInfoClass ag; } }
namespace CustomerInfo2011Unit { public abstract partial class TCustomerInfo2011 { public static TCustomerInfo2011Class an; } }
namespace CustomerInfoFormUnit { public partial class TCustomerInfoForm { public static TCustomerInfoFormClass am; } }
namespace DemoInfoFormUnit { public partial class TDemoInfoForm { public static TDemoInfoFormClass ap; } }
namespace LicenseExpiredExceptionFormUnit { public partial class TLicenseExpiredExceptionForm { public static TLicenseExpiredExceptionFormClass ar;
	public TLicenseExpiredExceptionForm(System.ComponentModel.Component AOwner, int Dummy, Borland.Vcl.TCustomForm.__n0be0df517a220723ab663310 Env) : base(AOwner, Dummy, Env) { } } }
namespace LicenseExpiredFormUnit { public partial class TLicenseExpiredForm { public static TLicenseExpiredFormClass aq; } }
namespace LicenseInformationFormUnit { public partial class TLicenseInformationForm { public static TLicenseInformationFormClass ao; } }
namespace CaseLimiterXmlUnit { public partial class TXMLCasesType { public static TXMLCasesTypeClass ah; } }
namespace CaseLimiterXmlUnit { public partial class TXMLCaseType { public static TXMLCaseTypeClass ai; } }
namespace CertificateRightsXml { public partial class TXMLAppRestrictionsType { public static TXMLAppRestrictionsTypeClass ae; } }
namespace CertificateRightsXml { public partial class TXMLModuleRestrictionsType { public static TXMLModuleRestrictionsTypeClass af; } }
