// 050's class references (metaclass instances) that the first commit's *.2.cs halves assign and use but declare nowhere,
// and the CreateNew constructor that TLicenseExpiredExceptionForm's class reference calls.
namespace CaseLimiterDeleteFormUnit { public partial class TCaseLimiterDeleteForm { public static TCaseLimiterDeleteFormClass aj = new TCaseLimiterDeleteFormClass(); } }
namespace CaseLimiterFormUnit { public partial class TCaseLimiterForm { public static TCaseLimiterFormClass al = new TCaseLimiterFormClass(); } }
namespace CaseLimiterUnit { public partial class TCaseLimiter { public static TCaseLimiterClass ak = new TCaseLimiterClass(); } }
namespace CertificateModuleInfoUnit { public partial class TCertificateModuleInfo { public static TCertificateModuleInfoClass ag = new TCertificateModuleInfoClass(); } }
namespace CustomerInfo2011Unit { public abstract partial class TCustomerInfo2011 { public static TCustomerInfo2011Class an = new TCustomerInfo2011Class(); } }
namespace CustomerInfoFormUnit { public partial class TCustomerInfoForm { public static TCustomerInfoFormClass am = new TCustomerInfoFormClass(); } }
namespace DemoInfoFormUnit { public partial class TDemoInfoForm { public static TDemoInfoFormClass ap = new TDemoInfoFormClass(); } }
namespace LicenseExpiredExceptionFormUnit { public partial class TLicenseExpiredExceptionForm { public static TLicenseExpiredExceptionFormClass ar = new TLicenseExpiredExceptionFormClass();
	public TLicenseExpiredExceptionForm(System.ComponentModel.Component AOwner, int Dummy, Borland.Vcl.TCustomForm.__n0be0df517a220723ab663310 Env) : base(AOwner, Dummy, Env) { } } }
namespace LicenseExpiredFormUnit { public partial class TLicenseExpiredForm { public static TLicenseExpiredFormClass aq = new TLicenseExpiredFormClass(); } }
namespace LicenseInformationFormUnit { public partial class TLicenseInformationForm { public static TLicenseInformationFormClass ao = new TLicenseInformationFormClass(); } }
namespace CaseLimiterXmlUnit { public partial class TXMLCasesType { public static TXMLCasesTypeClass ah = new TXMLCasesTypeClass(); } }
namespace CaseLimiterXmlUnit { public partial class TXMLCaseType { public static TXMLCaseTypeClass ai = new TXMLCaseTypeClass(); } }
namespace CertificateRightsXml { public partial class TXMLAppRestrictionsType { public static TXMLAppRestrictionsTypeClass ae = new TXMLAppRestrictionsTypeClass(); } }
namespace CertificateRightsXml { public partial class TXMLModuleRestrictionsType { public static TXMLModuleRestrictionsTypeClass af = new TXMLModuleRestrictionsTypeClass(); } }
